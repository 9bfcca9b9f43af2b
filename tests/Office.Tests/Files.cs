/*
 * Builds small real files on disk for the tests: a Word package, an Excel 97-2003 workbook, an
 * OLE2 compound file shaped like a Project plan, and plain text files. Every builder gets its path
 * from Path, which puts each file under one temp folder for the run with a unique name, so tests
 * never share or overwrite a file. The Word file already holds one custom property, so tests can
 * see how writes treat a property they did not set.
 */
using System;
using System.IO;
using System.IO.Packaging;
using System.Text;
using NPOI.HSSF.UserModel;
using NPOI.POIFS.FileSystem;

namespace Office.Tests
{
    /// <summary>
    /// Small real files, made fresh in a temp folder for each test.
    /// </summary>
    internal static class Files
    {
        /// <summary>
        /// The folder name is made once per run from a new GUID, so runs don't mix files. Path
        /// creates the folder, and nothing here removes it.
        /// </summary>
        private static readonly string Folder = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "office-tests-" + Guid.NewGuid().ToString("N"));

        public static string Path(string name)
        {
            Directory.CreateDirectory(Folder);
            // The GUID prefix keeps names unique: two Docx() calls give two different files, each
            // ending in -report.docx.
            return System.IO.Path.Combine(Folder, Guid.NewGuid().ToString("N") + "-" + name);
        }

        /// <summary>A Word package with one paragraph and a custom property.</summary>
        public static string Docx()
        {
            string path = Path("report.docx");

            using (Package package = Package.Open(path, FileMode.Create))
            {
                // Only the main document part is written, plus the package relationship that
                // points to it.
                PackagePart part = package.CreatePart(new Uri("/word/document.xml", UriKind.Relative), "application/vnd.openxmlformats-officedocument.wordprocessingml.document.main+xml");
                using (StreamWriter writer = new StreamWriter(part.GetStream()))
                {
                    writer.Write("<w:document xmlns:w='http://schemas.openxmlformats.org/wordprocessingml/2006/main'><w:body><w:p><w:r><w:t>Report</w:t></w:r></w:p></w:body></w:document>");
                }
                package.CreateRelationship(part.Uri, TargetMode.Internal, "http://schemas.openxmlformats.org/officeDocument/2006/relationships/officeDocument");

                // One custom property of a type the add-in never writes.
                PackagePart custom = package.CreatePart(new Uri("/docProps/custom.xml", UriKind.Relative), "application/vnd.openxmlformats-officedocument.custom-properties+xml");
                using (StreamWriter writer = new StreamWriter(custom.GetStream()))
                {
                    // Seats is stored as vt:ui4 with value 12, and tests check that it keeps this
                    // type after other properties are written.
                    writer.Write("<Properties xmlns='http://schemas.openxmlformats.org/officeDocument/2006/custom-properties' xmlns:vt='http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes'><property fmtid='{D5CDD505-2E9C-101B-9397-08002B2CF9AE}' pid='2' name='Seats'><vt:ui4>12</vt:ui4></property></Properties>");
                }
                package.CreateRelationship(custom.Uri, TargetMode.Internal, "http://schemas.openxmlformats.org/officeDocument/2006/relationships/custom-properties");
            }

            return path;
        }

        /// <summary>An Excel 97-2003 workbook with one sheet.</summary>
        public static string Xls()
        {
            string path = Path("budget.xls");
            HSSFWorkbook workbook = new HSSFWorkbook();
            workbook.CreateSheet("Budget");

            using (FileStream file = File.Create(path))
            {
                // HSSFWorkbook writes the legacy binary format, matching the .xls name.
                workbook.Write(file);
            }

            return path;
        }

        /// <summary>An OLE2 compound file, as a Project plan is.</summary>
        public static string Mpp()
        {
            string path = Path("plan.mpp");
            POIFSFileSystem storage = new POIFSFileSystem();
            // A single stream, Props14, holding the ASCII bytes of "plan", makes the compound file
            // the Project checks read.
            storage.CreateDocument(new MemoryStream(Encoding.ASCII.GetBytes("plan")), "Props14");

            using (FileStream file = File.Create(path))
            {
                storage.WriteFileSystem(file);
            }

            return path;
        }

        public static string Text(string name, string text)
        {
            string path = Path(name);
            // The text is written as is, so a .docx or .xls name can hold content that is no valid
            // file.
            File.WriteAllText(path, text);
            return path;
        }
    }
}
