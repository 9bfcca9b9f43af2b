// Stand-in for an Outlook mail item (Microsoft.Office.Interop.Outlook.MailItem): kept in memory, written as a MIME
// message (RFC 2045) by SaveAs, and by Display into the temp folder as "<subject>.eml", the preview a user would see.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Microsoft.Office.Interop.Outlook;

namespace StandIn.Office
{
    public sealed class OutlookMailItem : MailItem
    {
        private readonly ApplicationClass _application;
        private readonly AttachmentList _attachments = new AttachmentList();

        public OutlookMailItem(ApplicationClass application)
        {
            _application = application;
            BodyFormat = OlBodyFormat.olFormatPlain;
        }

        public string Subject { get; set; }

        public OlBodyFormat BodyFormat { get; set; }

        public string HTMLBody { get; set; }

        public Attachments Attachments
        {
            get { return _attachments; }
        }

        /// <summary>The file Display wrote, or null while the item has not been displayed.</summary>
        public string DisplayedFile { get; private set; }

        /// <summary>
        /// Modal is ignored and no window opens. In Outlook, Display shows an inspector, and true
        /// blocks until that inspector is closed.
        /// </summary>
        public void Display(object Modal)
        {
            string name = string.IsNullOrEmpty(Subject) ? "Untitled" : Subject;
            foreach (char c in Path.GetInvalidFileNameChars())
            {
                name = name.Replace(c, ' ');
            }

            DisplayedFile = Path.Combine(Path.GetTempPath(), name + ".eml");
            SaveAs(DisplayedFile);
            if (_application != null)
            {
                _application.OnDisplay(this);
            }
        }

        /// <summary>
        /// Type is ignored and the file is always MIME text, unlike Outlook, whose SaveAs with no
        /// Type writes the .msg format.
        /// </summary>
        public void SaveAs(string Path, object Type = null)
        {
            string boundary = "----=_Part_" + Guid.NewGuid().ToString("N");
            StringBuilder sb = new StringBuilder();
            sb.Append("MIME-Version: 1.0\r\n");
            sb.Append("Subject: =?utf-8?B?").Append(Convert.ToBase64String(Encoding.UTF8.GetBytes(Subject ?? string.Empty))).Append("?=\r\n");
            sb.Append("Content-Type: multipart/mixed; boundary=\"").Append(boundary).Append("\"\r\n\r\n");
            sb.Append("--").Append(boundary).Append("\r\n");
            sb.Append(BodyFormat == OlBodyFormat.olFormatHTML ? "Content-Type: text/html; charset=utf-8\r\n" : "Content-Type: text/plain; charset=utf-8\r\n");
            sb.Append("Content-Transfer-Encoding: base64\r\n\r\n");
            sb.Append(Convert.ToBase64String(Encoding.UTF8.GetBytes(HTMLBody ?? string.Empty), Base64FormattingOptions.InsertLineBreaks)).Append("\r\n");
            foreach (Attachment attachment in _attachments)
            {
                sb.Append("--").Append(boundary).Append("\r\n");
                sb.Append("Content-Type: application/octet-stream; name=\"").Append(attachment.FileName).Append("\"\r\n");
                sb.Append("Content-Disposition: attachment; filename=\"").Append(attachment.FileName).Append("\"\r\n");
                sb.Append("Content-Transfer-Encoding: base64\r\n\r\n");
                sb.Append(Convert.ToBase64String(((AttachmentItem)attachment).Content, Base64FormattingOptions.InsertLineBreaks)).Append("\r\n");
            }

            sb.Append("--").Append(boundary).Append("--\r\n");
            File.WriteAllText(Path, sb.ToString(), Encoding.ASCII);
        }

        private sealed class AttachmentList : Attachments
        {
            private readonly List<Attachment> _items = new List<Attachment>();

            /// <summary>
            /// Source is taken only as a file path, while Outlook can also attach Outlook items.
            /// Type and Position are ignored.
            /// </summary>
            public Attachment Add(object Source, object Type, object Position, object DisplayName)
            {
                // As in Outlook, the file is copied into the item when it is attached; a missing file throws.
                string path = (string)Source;
                string name = DisplayName as string;
                AttachmentItem item = new AttachmentItem(string.IsNullOrEmpty(name) ? System.IO.Path.GetFileName(path) : name, File.ReadAllBytes(path));
                _items.Add(item);
                return item;
            }

            public IEnumerator GetEnumerator()
            {
                return _items.GetEnumerator();
            }
        }

        private sealed class AttachmentItem : Attachment
        {
            public AttachmentItem(string fileName, byte[] content)
            {
                FileName = fileName;
                Content = content;
            }

            public string FileName { get; private set; }

            public byte[] Content { get; private set; }
        }
    }
}
