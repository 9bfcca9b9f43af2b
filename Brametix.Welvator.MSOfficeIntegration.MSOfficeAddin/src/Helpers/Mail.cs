/*
 * Builds an Outlook HTML mail message with a given subject, body and one attached file, then shows
 * it to the user for editing and sending. It also declares two plain property holders, one for a
 * save target and one for a mail message.
 */
using System;
using Microsoft.Office.Interop.Outlook;

namespace Brametix.Welvator.MSOfficeIntegration.MSOfficeAddin.Helpers
{
    public static class Mail
    {
        public static void PopUpOutlookMailMessage(string subject, string body, string filePath)
        {
            // Gets its own Outlook application object through COM, separate from whatever host the
            // add-in is running in.
            var outlookApp = new Microsoft.Office.Interop.Outlook.ApplicationClass();
            var mailItem = (Microsoft.Office.Interop.Outlook.MailItem)outlookApp.CreateItem(Microsoft.Office.Interop.Outlook.OlItemType.olMailItem);
            mailItem.Subject = subject;
            mailItem.BodyFormat = OlBodyFormat.olFormatHTML;
            mailItem.HTMLBody = body;
            mailItem.Attachments.Add(filePath, Type.Missing, Type.Missing, Type.Missing);
            // Passing false shows the message window without blocking, so this method returns
            // while the message is still open.
            mailItem.Display(false);
        }
    }

    public class SaveToResult
    {
        public int ProjectID { get; set; }
        public int ChildID { get; set; }
        public Brametix.Welvator.Models.Domain.Enums.DocumentType DocType { get; set; }
        public string ServerUrl { get; set; }
    }
    public class MailMessage
    {
        public string Subject { get; set; }

        public string Body { get; set; }

        public string AttachmentPath { get; set; }
    }
}
