// Stand-in for Outlook (Microsoft.Office.Interop.Outlook.Application) with one mail open in its inspector, read from a
// real file as the stand-in mail item writes it (a MIME message: subject and body). Saving the mail (SaveAs) and
// displaying new mails are the stand-in mail item's and ApplicationClass's own work (stubs/Office).
using System;
using System.IO;
using System.Text;
using Microsoft.Office.Interop.Outlook;
using StandIn.Office;

namespace StandIn.OfficeHosts
{
    public sealed class OutlookApplication : ApplicationClass
    {
        private readonly MailInspector _inspector;

        public OutlookApplication(string path)
        {
            OutlookMailItem item = new OutlookMailItem(this);
            item.Subject = System.IO.Path.GetFileNameWithoutExtension(path);
            Read(item, File.ReadAllText(path));
            _inspector = new MailInspector(item);
        }

        public OutlookMailItem OpenItem
        {
            get { return (OutlookMailItem)_inspector.CurrentItem; }
        }

        public override Inspector ActiveInspector()
        {
            return _inspector;
        }

        /// <summary>Takes the subject and the first body part of a MIME message; other text is left as the file name subject.</summary>
        private static void Read(OutlookMailItem item, string text)
        {
            string[] sections = text.Replace("\r\n", "\n").Split(new[] { "\n\n" }, StringSplitOptions.None);
            foreach (string line in sections[0].Split('\n'))
            {
                if (line.StartsWith("Subject:", StringComparison.OrdinalIgnoreCase))
                {
                    item.Subject = Decode(line.Substring(8).Trim());
                }
            }

            // sections: [0] message headers, [1] first part's boundary and headers, [2] first part's base64 body.
            if (sections.Length > 2 && sections[1].IndexOf("Content-Transfer-Encoding: base64", StringComparison.OrdinalIgnoreCase) >= 0)
            {
                string body = sections[2].Split(new[] { "\n--" }, StringSplitOptions.None)[0];
                item.HTMLBody = Encoding.UTF8.GetString(Convert.FromBase64String(body.Replace("\n", string.Empty)));
                if (sections[1].IndexOf("text/html", StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    item.BodyFormat = OlBodyFormat.olFormatHTML;
                }
            }
        }

        private static string Decode(string value)
        {
            const string prefix = "=?utf-8?B?";
            if (value.StartsWith(prefix, StringComparison.OrdinalIgnoreCase) && value.EndsWith("?="))
            {
                return Encoding.UTF8.GetString(Convert.FromBase64String(value.Substring(prefix.Length, value.Length - prefix.Length - 2)));
            }

            return value;
        }

        private sealed class MailInspector : Inspector
        {
            public MailInspector(object item)
            {
                CurrentItem = item;
            }

            public object CurrentItem { get; private set; }
        }
    }
}
