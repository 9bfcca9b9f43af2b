// Stand-in Office host window: the host's name and open document, a ribbon with the add-in's buttons, and the
// document's custom properties and the macros the host was asked to run (shown again after every command).
using System;
using System.Collections;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using AddinExpress.MSO;
using Microsoft.Office.Core;
using StandIn.Office.Excel;

namespace StandIn.OfficeHosts
{
    public sealed class HostWindow : Form
    {
        private readonly object _host;
        private readonly TextBox _details;

        public HostWindow(object host, ADXAddinModule module)
        {
            _host = host;
            Text = "Stand-in " + HostName(host);
            ClientSize = new Size(640, 360);

            FlowLayoutPanel ribbon = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 40, Name = "ribbon" };
            foreach (ADXRibbonButton adxButton in module.RibbonButtons)
            {
                ADXRibbonButton target = adxButton;
                // Caption and Enabled are read once, when the window is built, so a later change
                // to either on the add-in's button is not shown here, unlike an Office ribbon,
                // which asks the add-in for them again when the ribbon is refreshed.
                Button button = new Button { Text = target.Caption, AutoSize = true, Enabled = target.Enabled };
                button.Click += (sender, e) =>
                {
                    target.Click();
                    ShowDetails();
                };
                ribbon.Controls.Add(button);
            }

            _details = new TextBox { Dock = DockStyle.Fill, Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, Name = "details" };
            Controls.Add(_details);
            Controls.Add(ribbon);
            ShowDetails();
        }

        private void ShowDetails()
        {
            StringBuilder text = new StringBuilder();
            string document = null;
            DocumentProperties properties = null;
            IEnumerable macros = null;
            if (_host is WordApplication)
            {
                document = ((WordApplication)_host).ActiveDocument.FullName;
                properties = (DocumentProperties)((WordApplication)_host).ActiveDocument.CustomDocumentProperties;
                macros = ((WordApplication)_host).MacroCalls;
            }
            else if (_host is ExcelApplication)
            {
                document = ((ExcelApplication)_host).ActiveWorkbook.FullName;
                properties = (DocumentProperties)((ExcelApplication)_host).ActiveWorkbook.CustomDocumentProperties;
                macros = ((ExcelApplication)_host).MacroCalls;
            }
            else if (_host is PowerPointApplication)
            {
                document = ((PowerPointApplication)_host).ActivePresentation.FullName;
                properties = (DocumentProperties)((PowerPointApplication)_host).ActivePresentation.CustomDocumentProperties;
                macros = ((PowerPointApplication)_host).MacroCalls;
            }
            else if (_host is OutlookApplication)
            {
                text.AppendLine("Mail: " + ((OutlookApplication)_host).OpenItem.Subject);
            }

            if (document != null)
            {
                text.AppendLine("Document: " + document);
                text.AppendLine("Custom properties:");
                foreach (DocumentProperty property in properties)
                {
                    text.AppendLine("  " + property.Name + " = " + property.Value);
                }

                text.AppendLine("Macros run:");
                foreach (string macro in macros)
                {
                    text.AppendLine("  " + macro);
                }
            }

            _details.Text = text.ToString();
        }

        private static string HostName(object host)
        {
            if (host is WordApplication) return "Word";
            if (host is ExcelApplication) return "Excel";
            if (host is PowerPointApplication) return "PowerPoint";
            return "Outlook";
        }
    }
}
