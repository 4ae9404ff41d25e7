/*
 * Lists the SMS carriers a recipient can pick from and turns a phone number into the e-mail
 * address of that carrier's gateway. The list is built on the first read of ProviderList from a
 * CSV resource embedded in this assembly, with a "Custom" entry first whose gateway domain is
 * empty.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace ClassLibraryGenericDataBase
{
    /// <summary>A carrier whose e-mail-to-SMS gateway delivers a mail to a phone as a text message.</summary>
    public class SmsProviderCmp
    {
        public string Company { get; private set; }
        public string Description { get; private set; }
        public string GatewayDomain { get; private set; }

        public SmsProviderCmp(string Company, string Description, string GatewayDomain)
        {
            this.Company = Company;
            this.Description = Description;
            this.GatewayDomain = GatewayDomain;
        }

        /// <summary>The gateway address of a phone number: its digits at the carrier's domain; empty without digits.</summary>
        public string GetSmsEmail(string Phone)
        {
            // Keeps only the digits, so separators drop out: "(555) 123-4567" becomes 5551234567.
            // A null phone counts as empty.
            string Digits = new string((Phone ?? string.Empty).Where(char.IsDigit).ToArray());
            return Digits.Length == 0 ? string.Empty : Digits + "@" + GatewayDomain;
        }

        public override string ToString()
        {
            return Company;
        }
    }

    public class SmsProviderDataControl
    {
        private static List<SmsProviderCmp> _ProviderList;

        /// <summary>"Custom" (the SMS address is typed in), then the carriers of SmsProviders.csv.</summary>
        public static List<SmsProviderCmp> ProviderList
        {
            get
            {
                // The list is built once, and later reads return the same list object, so every
                // caller sees any change made to it.
                if (_ProviderList == null)
                {
                    _ProviderList = new List<SmsProviderCmp> { new SmsProviderCmp("Custom", "Type the SMS e-mail address of the phone", string.Empty) };
                    using (Stream Data = typeof(SmsProviderDataControl).Assembly.GetManifestResourceStream("ClassLibraryGenericDataBase.SmsProviders.csv"))
                    using (StreamReader Reader = new StreamReader(Data))
                    {
                        for (string Line = Reader.ReadLine(); Line != null; Line = Reader.ReadLine())
                        {
                            string[] Fields = Line.Split(',');
                            // A line counts only with exactly three comma-separated fields
                            // (company, description, domain) and no leading '#'. A description
                            // that holds a comma makes four fields, so that line is skipped.
                            if (Fields.Length == 3 && !Line.StartsWith("#"))
                                _ProviderList.Add(new SmsProviderCmp(Fields[0], Fields[1], Fields[2]));
                        }
                    }
                }
                return _ProviderList;
            }
        }
    }
}
