/*
 * Creates five sample files in a folder: an xlsx and an xls workbook with one sheet each, a
 * compound file holding one stream under the .mpp name, and minimal docx and pptx packages. It
 * prints a file type table for a list of names. It then sets and reads back custom properties on
 * three of the files and writes integration properties into the Project file. Finally it opens the
 * workbook, document and presentation with OfficeUtils in two rounds, printing each exception
 * instead of stopping.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Packaging;
using System.Text;

using Brametix.Welvator.Models.Domain.Enums;
using Brametix.Welvator.Office.Utilities;
using NPOI.HSSF.UserModel;
using NPOI.POIFS.FileSystem;
using NPOI.XSSF.UserModel;

namespace OfficeUtilitiesExample
{
    /// <summary>
    /// File type checks and custom properties of OOXML and legacy files through OfficeHelper.
    /// OfficeUtils on a Project file, and on Excel, Word and PowerPoint files, which stop at
    /// the Aspose licence check. The sample files are made in the folder given (or a temp folder).
    /// </summary>
    internal static class Program
    {
        private static void Main(string[] args)
        {
            string folder = args.Length > 0 ? args[0] : Path.Combine(Path.GetTempPath(), "office-utilities-example");
            // CreateDirectory does nothing if the folder exists, and File.Create truncates
            // existing files, so a second run overwrites the previous samples.
            Directory.CreateDirectory(folder);

            string xlsx = Path.Combine(folder, "budget.xlsx");
            string docx = Path.Combine(folder, "report.docx");
            string pptx = Path.Combine(folder, "slides.pptx");
            string xls = Path.Combine(folder, "budget-2003.xls");
            string mpp = Path.Combine(folder, "plan.mpp");

            using (FileStream file = File.Create(xlsx)) { XSSFWorkbook workbook = new XSSFWorkbook(); workbook.CreateSheet("Budget"); workbook.Write(file); }
            using (FileStream file = File.Create(xls)) { HSSFWorkbook workbook = new HSSFWorkbook(); workbook.CreateSheet("Budget"); workbook.Write(file); }
            // The .mpp file is a compound file that holds a single Props14 stream of four ASCII
            // bytes.
            using (FileStream file = File.Create(mpp)) { POIFSFileSystem storage = new POIFSFileSystem(); storage.CreateDocument(new MemoryStream(Encoding.ASCII.GetBytes("plan")), "Props14"); storage.WriteFileSystem(file); }
            CreatePackage(docx, "/word/document.xml", "application/vnd.openxmlformats-officedocument.wordprocessingml.document.main+xml", "<w:document xmlns:w='http://schemas.openxmlformats.org/wordprocessingml/2006/main'><w:body><w:p><w:r><w:t>Report</w:t></w:r></w:p></w:body></w:document>");
            CreatePackage(pptx, "/ppt/presentation.xml", "application/vnd.openxmlformats-officedocument.presentationml.presentation.main+xml", "<p:presentation xmlns:p='http://schemas.openxmlformats.org/presentationml/2006/main' />");

            Console.WriteLine("File types (Word, Excel, PowerPoint, Project, Outlook, any MS Office)");
            // The type checks get bare names rather than the sample paths. budget.XLSX tests an
            // upper-case extension, the old.* names cover binary formats and notes.txt is a
            // non-Office name.
            foreach (string name in new[] { "report.docx", "budget.XLSX", "slides.pptx", "plan.mpp", "mail.msg", "old.doc", "old.xls", "old.ppt", "notes.txt" })
            {
                // Each flag column is padded to 5 characters, the length of False, so the columns
                // line up under the header.
                Console.WriteLine("  {0,-12} {1,-5} {2,-5} {3,-5} {4,-5} {5,-5} {6,-5}", name,
                    OfficeHelper.IsValidWordFile(name, true, true), OfficeHelper.IsValidExcelFile(name, true, true),
                    OfficeHelper.IsValidPowerPointFile(name), OfficeHelper.IsValidProjectFile(name),
                    OfficeHelper.IsValidOutlookFile(name), OfficeHelper.IsValidMSOfficeFile(name));
            }

            Console.WriteLine("Custom properties");
            // docx and xlsx are OOXML packages and xls is a binary file, so both kinds of property
            // storage are written.
            foreach (string path in new[] { docx, xlsx, xls })
            {
                OfficeHelper.CheckOfficeFileForReadability(path);
                OfficeHelper.SetCustomProperties(path, new Dictionary<string, object> { { "Owner", "Ada" }, { "Revision", 3 } });
                // REVISION differs only in case from the Revision set just before, and it is read
                // back below as revision. The output shows whether names match without regard to
                // case, as the binary-file setter matches them with OrdinalIgnoreCase.
                OfficeHelper.SetCustomProperty(path, "REVISION", 4);
                // Missing was never set, so the ?? prints (null) in place of an empty value.
                Console.WriteLine("  {0}: Owner={1}, Revision={2}, Missing={3}", Path.GetFileName(path),
                    OfficeHelper.GetCustomProperty(path, "Owner"), OfficeHelper.GetCustomProperty(path, "revision"),
                    OfficeHelper.GetCustomProperty(path, "Missing") ?? "(null)");
            }

            Console.WriteLine("OfficeUtils on a Project file");
            OfficeUtils plan = new OfficeUtils(mpp);
            // Writes the integration values into the Project file through OfficeUtils rather than
            // OfficeHelper.
            plan.SetCustomPropertiesForOfficeIntegration(7, 42, 0, DocumentType.Deliverable, "http://127.0.0.1:8080/", true);
            // Reads back every property the loop names, with the ELVABEX_SYS_ prefix, so the
            // output shows what the setter wrote and what it left unset.
            foreach (string name in new[] { "Server", "ProjectID", "DeliverableID", "ActivityID", "RelatedFileID", "GateDocumentID", "TemplateLibraryID", "SaveFinishToDeadlineOnSave", "RefreshPlanOnOpen" })
            {
                Console.WriteLine("  ELVABEX_SYS_{0} = {1}", name, plan.GetCustomProperty("ELVABEX_SYS_" + name));
            }

            Console.WriteLine("OfficeUtils on Excel, Word and PowerPoint files (Aspose licence check)");
            // The loop runs twice, so the second open of each file can be compared with the first.
            for (int attempt = 1; attempt <= 2; attempt++)
            {
                foreach (string path in new[] { xlsx, docx, pptx })
                {
                    // Any exception is caught and printed, so one file that fails to open does not
                    // stop the other files or the second round.
                    try
                    {
                        new OfficeUtils(path);
                        Console.WriteLine("  {0}: opened", Path.GetFileName(path));
                    }
                    catch (Exception e)
                    {
                        Console.WriteLine("  {0}: {1}: {2}", Path.GetFileName(path), e.GetType().Name, e.Message);
                    }
                }
            }
        }

        /// <summary>
        /// Writes a minimal OPC package with one part holding the given XML, linked from the
        /// package root as its main office document.
        /// </summary>
        private static void CreatePackage(string path, string partName, string contentType, string xml)
        {
            // FileMode.Create replaces any existing file at the path.
            using (Package package = Package.Open(path, FileMode.Create))
            {
                PackagePart part = package.CreatePart(new Uri(partName, UriKind.Relative), contentType);
                // Disposing the writer flushes the XML into the part stream before the package is
                // closed.
                using (StreamWriter writer = new StreamWriter(part.GetStream()))
                {
                    writer.Write(xml);
                }
                package.CreateRelationship(part.Uri, TargetMode.Internal, "http://schemas.openxmlformats.org/officeDocument/2006/relationships/officeDocument");
            }
        }
    }
}
