using System.Text;

namespace ClassLibraryBase
{
    public class Encrypt
    {
        /// <summary>
        /// Each character XOR the key's character at the same place (the key repeats), so the
        /// same call with the same key turns the result back into the text.
        /// </summary>
        public static string ExecEncrypt(string Text, string Key)
        {
            StringBuilder Result = new StringBuilder(Text.Length);
            for (int i = 0; i < Text.Length; i++)
                Result.Append((char)(Text[i] ^ Key[i % Key.Length]));
            return Result.ToString();
        }
    }

    public class ProjectUserAccountControl
    {
        /// <summary>Each character as four hex digits, so any character can be stored as text.</summary>
        public static string AsciiToPrintableString(string Text)
        {
            StringBuilder Result = new StringBuilder(Text.Length * 4);
            foreach (char Char in Text)
                Result.Append(((int)Char).ToString("X4"));
            return Result.ToString();
        }

        /// <summary>Turns the four-hex-digit groups of AsciiToPrintableString back into characters.</summary>
        public static string PrintableStringToAscii(string Printable)
        {
            StringBuilder Result = new StringBuilder(Printable.Length / 4);
            for (int i = 0; i + 4 <= Printable.Length; i += 4)
                Result.Append((char)int.Parse(Printable.Substring(i, 4), System.Globalization.NumberStyles.HexNumber));
            return Result.ToString();
        }
    }
}
