// STAND-IN, not the real services. One small HTTP server on 127.0.0.1 that stands in for the
// outside services NotifyMe calls and that can't be had here:
//   /cloud/config, /cloud/data  the loggers' cloud data service (devices from data/devices.xml)
//   /twitter/1.1/statuses/update.json  Twitter's status update (accounts from data/twitter.xml)
//   /update                      the update check (newest versions from data/updates.txt)
// The protocol of the cloud service is this project's own: plain HTTP answering XML.
// Usage: mono Stubs.exe PORT DATA_FOLDER   (posted statuses are printed and appended to
// DATA_FOLDER/statuses.txt)
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Web;
using System.Xml;

namespace Stubs
{
    static class Program
    {
        static string DataFolder;

        static void Main(string[] Args)
        {
            DataFolder = Args[1];
            HttpListener Listener = new HttpListener();
            Listener.Prefixes.Add("http://127.0.0.1:" + Args[0] + "/");
            Listener.Start();
            Console.WriteLine("stand-ins listening on http://127.0.0.1:" + Args[0] + "/ with data from " + DataFolder);
            while (true)
            {
                HttpListenerContext Context = Listener.GetContext();
                int Status = 200;
                string Answer;
                try
                {
                    string Path = Context.Request.Url.AbsolutePath;
                    var Query = HttpUtility.ParseQueryString(Context.Request.Url.Query);
                    if (Path.StartsWith("/cloud/"))
                        Answer = Cloud(Path.Substring(7), Query, out Status);
                    else if (Path == "/twitter/1.1/statuses/update.json")
                        Answer = Twitter(Context.Request, out Status);
                    else if (Path == "/update")
                        Answer = Update(Query["project"], out Status);
                    else
                    {
                        Status = 404;
                        Answer = "no such service";
                    }
                }
                catch (Exception Ex)
                {
                    Status = 400;
                    Answer = Ex.Message;
                }
                byte[] Body = Encoding.UTF8.GetBytes(Answer);
                Context.Response.StatusCode = Status;
                Context.Response.OutputStream.Write(Body, 0, Body.Length);
                Context.Response.Close();
            }
        }

        static string Cloud(string Call, System.Collections.Specialized.NameValueCollection Query, out int Status)
        {
            XmlDocument Devices = new XmlDocument();
            Devices.Load(Path.Combine(DataFolder, "devices.xml"));
            XmlElement Device = Devices.DocumentElement.SelectNodes("Device").Cast<XmlElement>()
                .FirstOrDefault(d => d.GetAttribute("SerialNumber") == Query["serial"]);
            if (Device == null) { Status = 404; return "unknown serial number"; }
            if (Device.GetAttribute("ApiKey") != Query["apikey"]) { Status = 403; return "API key refused"; }

            TimeZoneInfo Zone = TimeZoneInfo.FindSystemTimeZoneById(Device.GetAttribute("TimeZoneID"));
            Status = 200;
            StringBuilder Xml = new StringBuilder();
            if (Call == "config")
            {
                Xml.AppendFormat("<Device TimeZoneID=\"{0}\" TimeZoneOffsetInMilliSecond=\"{1}\">", Zone.Id, (long)Zone.BaseUtcOffset.TotalMilliseconds);
                foreach (XmlElement Channel in Device.SelectNodes("Channel"))
                    Xml.AppendFormat("<Channel Number=\"{0}\" Name=\"{1}\" Alias=\"{2}\" Unit=\"{3}\" DataType=\"{4}\" />", Channel.GetAttribute("Number"),
                        Channel.GetAttribute("Name"), Channel.GetAttribute("Alias"), Channel.GetAttribute("Unit"), Channel.GetAttribute("DataType"));
                return Xml.Append("</Device>").ToString();
            }

            // A channel's records fall on every multiple of its interval since 1970 up to now; the
            // value of the k-th record is the k-th of its Values, round and round.
            long Now = (long)(DateTime.UtcNow - new DateTime(1970, 1, 1)).TotalMilliseconds;
            long Start = long.Parse(Query["start"]), End = Math.Min(long.Parse(Query["end"]), Now);
            string[] Asked = (Query["channels"] ?? string.Empty).Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            Xml.Append("<Data>");
            foreach (XmlElement Channel in Device.SelectNodes("Channel"))
            {
                if (Asked.Length > 0 && !Asked.Contains(Channel.GetAttribute("Name")))
                    continue;
                Xml.AppendFormat("<Field Id=\"{0}\" Name=\"{1}\">", Channel.GetAttribute("Name"), Channel.GetAttribute("Alias"));
                long Interval = long.Parse(Channel.GetAttribute("IntervalMinutes")) * 60000;
                string[] Values = Channel.GetAttribute("Values").Split(' ');
                for (long k = (Start + Interval - 1) / Interval; k * Interval <= End; k++)
                {
                    DateTime Local = TimeZoneInfo.ConvertTimeFromUtc(new DateTime(1970, 1, 1).AddMilliseconds(k * Interval), Zone);
                    Xml.AppendFormat("<Record EpochMilli=\"{0}\" LocalTime=\"{1:s}\" Value=\"{2}\" />", k * Interval, Local, Values[k % Values.Length]);
                }
                Xml.Append("</Field>");
            }
            return Xml.Append("</Data>").ToString();
        }

        static string Enc(string Text) { return Uri.EscapeDataString(Text); }

        /// <summary>Takes a status update whose OAuth 1.0a HMAC-SHA1 signature checks out with the secrets of data/twitter.xml.</summary>
        static string Twitter(HttpListenerRequest Request, out int Status)
        {
            string Form = new StreamReader(Request.InputStream).ReadToEnd();
            var Params = new SortedDictionary<string, string>(StringComparer.Ordinal);
            foreach (string Pair in Form.Split('&'))
                Params[Uri.UnescapeDataString(Pair.Split('=')[0])] = Uri.UnescapeDataString(Pair.Split('=')[1].Replace('+', ' '));
            string Header = Request.Headers["Authorization"] ?? string.Empty;
            // Only the signature and the keys are checked here; real Twitter also refuses an
            // oauth_timestamp far from its clock and a nonce it has already seen.
            var OAuth = Header.StartsWith("OAuth ") ? Header.Substring(6).Split(',').Select(p => p.Trim().Split(new[] { '=' }, 2))
                .ToDictionary(p => Uri.UnescapeDataString(p[0]), p => Uri.UnescapeDataString(p[1].Trim('"'))) : new Dictionary<string, string>();
            string Signature;
            if (!OAuth.TryGetValue("oauth_signature", out Signature)) { Status = 401; return "not signed"; }
            foreach (var Pair in OAuth.Where(p => p.Key != "oauth_signature"))
                Params[Pair.Key] = Pair.Value;

            XmlDocument Accounts = new XmlDocument();
            Accounts.Load(Path.Combine(DataFolder, "twitter.xml"));
            XmlElement Consumer = Accounts.DocumentElement.SelectNodes("Consumer").Cast<XmlElement>().FirstOrDefault(c => c.GetAttribute("Key") == Params["oauth_consumer_key"]);
            XmlElement Token = Accounts.DocumentElement.SelectNodes("Token").Cast<XmlElement>().FirstOrDefault(t => t.GetAttribute("Key") == Params["oauth_token"]);
            if (Consumer == null || Token == null) { Status = 401; return "unknown consumer key or token"; }

            // Only the path enters the signature base and query-string parameters are ignored,
            // whereas OAuth 1.0a and Twitter count them among the signed parameters.
            string Url = Request.Url.GetLeftPart(UriPartial.Path);
            string Base = "POST&" + Enc(Url) + "&" + Enc(string.Join("&", Params.Select(p => Enc(p.Key) + "=" + Enc(p.Value))));
            using (HMACSHA1 Hmac = new HMACSHA1(Encoding.ASCII.GetBytes(Enc(Consumer.GetAttribute("Secret")) + "&" + Enc(Token.GetAttribute("Secret")))))
            {
                if (Convert.ToBase64String(Hmac.ComputeHash(Encoding.ASCII.GetBytes(Base))) != Signature) { Status = 401; return "bad signature"; }
            }
            // Every correctly signed status is taken, whether repeated or of any length; real
            // Twitter refuses a duplicate status and one over its character limit.
            string Line = DateTime.Now.ToString("s") + " @" + Token.GetAttribute("Key") + ": " + Params["status"];
            Console.WriteLine("status " + Line);
            File.AppendAllText(Path.Combine(DataFolder, "statuses.txt"), Line + Environment.NewLine);
            Status = 200;
            // The answer holds only the text field, where real Twitter returns the whole tweet
            // object with its id, user and creation time.
            return "{\"text\":\"" + Params["status"].Replace("\\", "\\\\").Replace("\"", "\\\"") + "\"}";
        }

        static string Update(string Project, out int Status)
        {
            string Line = File.ReadAllLines(Path.Combine(DataFolder, "updates.txt")).FirstOrDefault(l => l.StartsWith(Project + "="));
            Status = Line == null ? 404 : 200;
            return Line == null ? "unknown project" : Line.Substring(Project.Length + 1);
        }
    }
}
