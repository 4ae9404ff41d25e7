/*
 * Keeps an INI file as a case-insensitive map of sections, each a case-insensitive map of keys to
 * text. The file constructor parses the text into that map. The typed Push overloads turn values
 * into invariant text, and on a file-backed instance each push rewrites the whole file. The Pop
 * overloads read the text back and return the given default when the key is missing or does not
 * parse. Lines that are neither headers nor key=value records are dropped, so they are not written
 * back.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace ClassLibraryBase
{
    /// <summary>
    /// An INI file of [sections] and key=value lines. One loaded from a file writes every push
    /// back to that file; one started empty is written with SaveToFile.
    /// </summary>
    public class AsciiIniControl
    {
        private readonly Dictionary<string, Dictionary<string, string>> Sections = new Dictionary<string, Dictionary<string, string>>(StringComparer.OrdinalIgnoreCase);
        private readonly string FileName;

        public AsciiIniControl()
        { }

        public AsciiIniControl(string FileName)
        {
            // The name is kept even when the file does not exist yet, so the first push creates
            // it.
            this.FileName = FileName;
            if (!File.Exists(FileName))
                return;

            // Records before the first [section] header have no section to go into and are
            // skipped.
            Dictionary<string, string> Section = null;
            foreach (string RawLine in File.ReadAllLines(FileName))
            {
                string Line = RawLine.Trim();
                if (Line.StartsWith("[") && Line.EndsWith("]"))
                {
                    // A repeated header returns the existing section, so the two sections merge,
                    // and a later duplicate key overwrites the earlier value.
                    Section = GetSection(Line.Substring(1, Line.Length - 2));
                }
                else if (Section != null && Line.IndexOf('=') > 0)
                {
                    // A line starting with '=' would have an empty key, so the condition above
                    // drops it.
                    int Split = Line.IndexOf('=');
                    // Only the key is trimmed. For '  Port = 80 ' the key is 'Port' and the value
                    // ' 80', which the int reader still parses because NumberStyles.Integer allows
                    // surrounding spaces.
                    Section[Line.Substring(0, Split).Trim()] = Line.Substring(Split + 1);
                }
            }
        }

        private Dictionary<string, string> GetSection(string Name)
        {
            if (!Sections.TryGetValue(Name, out Dictionary<string, string> Section))
            {
                Section = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                Sections[Name] = Section;
            }
            return Section;
        }

        public void PushIniRecord(string Section, string Key, string Value)
        {
            // A null value is stored as an empty string, which Pop then returns instead of its
            // default.
            GetSection(Section)[Key] = Value ?? string.Empty;
            if (FileName != null)
                SaveToFile(FileName);
        }

        public void PushIniRecord(string Section, string Key, bool Value)
        {
            PushIniRecord(Section, Key, Value.ToString());
        }

        public void PushIniRecord(string Section, string Key, int Value)
        {
            PushIniRecord(Section, Key, Value.ToString(AccessoryLibrary.CultureInfoCtrl));
        }

        public string PopIniRecord(string Section, string Key, string Default)
        {
            if (Sections.TryGetValue(Section, out Dictionary<string, string> Keys) && Keys.TryGetValue(Key, out string Value))
                return Value;
            return Default;
        }

        public bool PopIniRecord(string Section, string Key, bool Default)
        {
            // A missing key gives null, which fails to parse and yields Default. Parsing ignores
            // case, so the 'True' written by the bool push reads back as true.
            return bool.TryParse(PopIniRecord(Section, Key, null), out bool Value) ? Value : Default;
        }

        public int PopIniRecord(string Section, string Key, int Default)
        {
            return int.TryParse(PopIniRecord(Section, Key, null), System.Globalization.NumberStyles.Integer, AccessoryLibrary.CultureInfoCtrl, out int Value) ? Value : Default;
        }

        public void SaveToFile(string FileName)
        {
            // Overwrites the file with one [section] block per section, each followed by a blank
            // line.
            using (StreamWriter Writer = new StreamWriter(FileName, false))
            {
                foreach (KeyValuePair<string, Dictionary<string, string>> Section in Sections)
                {
                    Writer.WriteLine("[" + Section.Key + "]");
                    foreach (KeyValuePair<string, string> Record in Section.Value)
                        Writer.WriteLine(Record.Key + "=" + Record.Value);
                    Writer.WriteLine();
                }
            }
        }
    }
}
