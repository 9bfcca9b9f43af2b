// Stand-in Office launcher: opens the document named on the command line in the matching stand-in host (Word for
// .docx/.docm, Excel for .xlsx/.xlsm/.xltx/.xltm, PowerPoint for .pptx/.pptm, Outlook for .msg/.eml), loads the 004
// add-in through its AddinModule, as Office loads it, and shows a host window with the add-in's ribbon buttons.
using System;
using System.IO;
using System.Windows.Forms;
using Brametix.Welvator.MSOfficeIntegration.MSOfficeAddin;
using StandIn.Office.Excel;

namespace StandIn.OfficeHosts
{
    public static class Program
    {
        [STAThread]
        public static int Main(string[] args)
        {
            if (args.Length != 1 || !File.Exists(args[0]))
            {
                Console.Error.WriteLine("usage: OfficeHost.exe <document (.docx .docm .xlsx .xlsm .xltx .xltm .pptx .pptm .msg .eml)>");
                return 1;
            }

            Application.EnableVisualStyles();
            object host = Open(args[0]);
            using (AddinModule module = new AddinModule())
            {
                module.ConnectToHost(host);
                Application.Run(new HostWindow(host, module));
                module.DisconnectFromHost();
            }

            return 0;
        }

        /// <summary>The stand-in host application for the document, with the document open and active.</summary>
        public static object Open(string path)
        {
            switch (Path.GetExtension(path).ToLowerInvariant())
            {
                case ".docx":
                case ".docm":
                    return new WordApplication(path);
                case ".xlsx":
                case ".xlsm":
                case ".xltx":
                case ".xltm":
                    ExcelApplication excel = new ExcelApplication();
                    excel.OpenWorkbook(path);
                    return excel;
                case ".pptx":
                case ".pptm":
                    return new PowerPointApplication(path);
                case ".msg":
                case ".eml":
                    return new OutlookApplication(path);
                default:
                    throw new NotSupportedException("No stand-in host opens " + Path.GetFileName(path));
            }
        }
    }
}
