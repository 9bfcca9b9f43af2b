// Stand-in for Excel's file handling: reads and writes a workbook as a SpreadsheetML (OOXML) package through
// System.IO.Packaging: sheets (with their visibility), cell values, defined names and custom document properties.
// Cell formats and borders are not kept in the file. The binary formats (.xls, .xlt, .xlsb) are not supported.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Packaging;
using System.Linq;
using System.Xml.Linq;
using Microsoft.Office.Interop.Excel;

namespace StandIn.Office.Excel
{
    internal static class WorkbookFile
    {
        private const string OfficeDocumentRelationship = "http://schemas.openxmlformats.org/officeDocument/2006/relationships/officeDocument";
        private const string WorksheetRelationship = "http://schemas.openxmlformats.org/officeDocument/2006/relationships/worksheet";
        private const string SharedStringsRelationship = "http://schemas.openxmlformats.org/officeDocument/2006/relationships/sharedStrings";
        private const string WorksheetContentType = "application/vnd.openxmlformats-officedocument.spreadsheetml.worksheet+xml";
        private static readonly XNamespace Main = "http://schemas.openxmlformats.org/spreadsheetml/2006/main";
        private static readonly XNamespace Rel = "http://schemas.openxmlformats.org/officeDocument/2006/relationships";

        public static XlFileFormat FormatOf(string path)
        {
            switch (Path.GetExtension(path).ToLowerInvariant())
            {
                case ".xlsm":
                    return XlFileFormat.xlOpenXMLWorkbookMacroEnabled;
                case ".xltx":
                    return XlFileFormat.xlOpenXMLTemplate;
                case ".xltm":
                    return XlFileFormat.xlOpenXMLTemplateMacroEnabled;
                case ".xls":
                    return XlFileFormat.xlExcel8;
                case ".xlt":
                    return XlFileFormat.xlTemplate;
                case ".xlsb":
                    return XlFileFormat.xlExcel12;
                default:
                    return XlFileFormat.xlOpenXMLWorkbook;
            }
        }

        public static void Write(ExcelWorkbook workbook, string path, XlFileFormat format)
        {
            string contentType = MainContentType(format);
            using (Package package = Package.Open(path, FileMode.Create, FileAccess.ReadWrite))
            {
                Uri workbookUri = new Uri("/xl/workbook.xml", UriKind.Relative);
                PackagePart workbookPart = package.CreatePart(workbookUri, contentType, CompressionOption.Normal);
                package.CreateRelationship(workbookUri, TargetMode.Internal, OfficeDocumentRelationship);

                XElement sheets = new XElement(Main + "sheets");
                List<ExcelWorksheet> items = workbook.SheetItems;
                for (int i = 0; i < items.Count; i++)
                {
                    ExcelWorksheet sheet = items[i];
                    Uri sheetUri = new Uri("/xl/worksheets/sheet" + (i + 1) + ".xml", UriKind.Relative);
                    PackagePart sheetPart = package.CreatePart(sheetUri, WorksheetContentType, CompressionOption.Normal);
                    PackageRelationship relationship = workbookPart.CreateRelationship(new Uri("worksheets/sheet" + (i + 1) + ".xml", UriKind.Relative), TargetMode.Internal, WorksheetRelationship);
                    sheets.Add(new XElement(Main + "sheet",
                        new XAttribute("name", sheet.Name),
                        new XAttribute("sheetId", i + 1),
                        sheet.Visible == XlSheetVisibility.xlSheetVisible ? null : new XAttribute("state", sheet.Visible == XlSheetVisibility.xlSheetVeryHidden ? "veryHidden" : "hidden"),
                        new XAttribute(Rel + "id", relationship.Id)));
                    Save(sheetPart, new XElement(Main + "worksheet", new XElement(Main + "sheetData", Rows(sheet))));
                }

                XElement names = new XElement(Main + "definedNames", workbook.NameItems.Select(n => new XElement(Main + "definedName",
                    new XAttribute("name", n.LocalName),
                    n.Scope == null ? null : new XAttribute("localSheetId", items.IndexOf(n.Scope)),
                    ExcelRange.QuoteSheet(n.Range.Sheet.Name) + "!" + n.Range.Address)));
                XElement views = new XElement(Main + "bookViews", new XElement(Main + "workbookView", new XAttribute("activeTab", Math.Max(0, items.IndexOf(workbook.ActiveSheet)))));
                Save(workbookPart, new XElement(Main + "workbook", new XAttribute(XNamespace.Xmlns + "r", Rel), views, sheets, names.HasElements ? names : null));

                workbook.Properties.Save(package);
            }
        }

        public static void Read(ExcelWorkbook workbook, string path)
        {
            XlFileFormat format = FormatOf(path);
            MainContentType(format);
            using (Package package = Package.Open(path, FileMode.Open, FileAccess.Read))
            {
                PackageRelationship main = package.GetRelationshipsByType(OfficeDocumentRelationship).First();
                PackagePart workbookPart = package.GetPart(PackUriHelper.ResolvePartUri(new Uri("/", UriKind.Relative), main.TargetUri));
                XElement workbookXml = Load(workbookPart);

                List<string> sharedStrings = new List<string>();
                PackageRelationship shared = workbookPart.GetRelationshipsByType(SharedStringsRelationship).FirstOrDefault();
                if (shared != null)
                {
                    XElement sst = Load(package.GetPart(PackUriHelper.ResolvePartUri(workbookPart.Uri, shared.TargetUri)));
                    sharedStrings.AddRange(sst.Elements(Main + "si").Select(si => string.Concat(si.Descendants(Main + "t").Select(t => t.Value))));
                }

                foreach (XElement sheetXml in workbookXml.Element(Main + "sheets").Elements(Main + "sheet"))
                {
                    ExcelWorksheet sheet = workbook.AddWorksheet((string)sheetXml.Attribute("name"));
                    string state = (string)sheetXml.Attribute("state");
                    sheet.Visible = state == "veryHidden" ? XlSheetVisibility.xlSheetVeryHidden : state == "hidden" ? XlSheetVisibility.xlSheetHidden : XlSheetVisibility.xlSheetVisible;

                    PackageRelationship relationship = workbookPart.GetRelationship((string)sheetXml.Attribute(Rel + "id"));
                    XElement sheetData = Load(package.GetPart(PackUriHelper.ResolvePartUri(workbookPart.Uri, relationship.TargetUri))).Element(Main + "sheetData");
                    foreach (XElement cell in sheetData == null ? Enumerable.Empty<XElement>() : sheetData.Descendants(Main + "c"))
                    {
                        ExcelRange address = sheet.ParseAddress((string)cell.Attribute("r"));
                        sheet.SetCell(address.R1, address.C1, CellValue(cell, sharedStrings));
                    }
                }

                XElement definedNames = workbookXml.Element(Main + "definedNames");
                foreach (XElement name in definedNames == null ? Enumerable.Empty<XElement>() : definedNames.Elements(Main + "definedName"))
                {
                    // Names that are formulas or constants, rather than one block on one sheet, are not kept.
                    string reference = name.Value;
                    int bang = reference.LastIndexOf('!');
                    ExcelWorksheet target = bang < 0 ? null : workbook.FindSheet(reference.Substring(0, bang).Trim('\'').Replace("''", "'"));
                    ExcelRange range = target == null ? null : target.ParseAddress(reference.Substring(bang + 1));
                    if (range != null)
                    {
                        int? local = (int?)name.Attribute("localSheetId");
                        string text = local.HasValue ? "'" + workbook.SheetItems[local.Value].Name + "'!" + (string)name.Attribute("name") : (string)name.Attribute("name");
                        workbook.DefineName(text, range);
                    }
                }

                XElement view = workbookXml.Descendants(Main + "workbookView").FirstOrDefault();
                int activeTab = view == null ? 0 : ((int?)view.Attribute("activeTab") ?? 0);
                workbook.Activate(workbook.SheetItems.ElementAtOrDefault(activeTab) ?? workbook.SheetItems.First());
                workbook.Properties.Load(package);
            }

            workbook.SetFile(Path.GetFullPath(path), format);
        }

        private static string MainContentType(XlFileFormat format)
        {
            switch (format)
            {
                case XlFileFormat.xlOpenXMLWorkbook:
                    return "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet.main+xml";
                case XlFileFormat.xlOpenXMLWorkbookMacroEnabled:
                    return "application/vnd.ms-excel.sheet.macroEnabled.main+xml";
                case XlFileFormat.xlOpenXMLTemplate:
                    return "application/vnd.openxmlformats-officedocument.spreadsheetml.template.main+xml";
                case XlFileFormat.xlOpenXMLTemplateMacroEnabled:
                    return "application/vnd.ms-excel.template.macroEnabled.main+xml";
                default:
                    throw new NotSupportedException("The stand-in Excel reads and writes only the OOXML formats (.xlsx, .xlsm, .xltx, .xltm), not " + format + ".");
            }
        }

        private static IEnumerable<XElement> Rows(ExcelWorksheet sheet)
        {
            return sheet.Values.OrderBy(v => v.Key.Item1).ThenBy(v => v.Key.Item2).GroupBy(v => v.Key.Item1).Select(row => new XElement(Main + "row",
                new XAttribute("r", row.Key),
                row.Select(v => Cell(ExcelWorksheet.ColumnLetters(v.Key.Item2) + v.Key.Item1, v.Value))));
        }

        private static XElement Cell(string reference, object value)
        {
            if (value is string)
            {
                // Strings are written inline. Excel itself writes them to a shared-string part,
                // which Read also handles, but it reads inline strings as well.
                return new XElement(Main + "c", new XAttribute("r", reference), new XAttribute("t", "inlineStr"),
                    new XElement(Main + "is", new XElement(Main + "t", new XAttribute(XNamespace.Xml + "space", "preserve"), value)));
            }

            if (value is bool)
            {
                return new XElement(Main + "c", new XAttribute("r", reference), new XAttribute("t", "b"), new XElement(Main + "v", (bool)value ? "1" : "0"));
            }

            // A DateTime is written as its OLE Automation serial number with no date style, so
            // reading the file back gives a double. Excel keeps the date format, so its Value
            // would give back a DateTime.
            double number = value is DateTime ? ((DateTime)value).ToOADate() : (double)value;
            return new XElement(Main + "c", new XAttribute("r", reference), new XElement(Main + "v", number.ToString("R", CultureInfo.InvariantCulture)));
        }

        private static object CellValue(XElement cell, List<string> sharedStrings)
        {
            string type = (string)cell.Attribute("t");
            string v = (string)cell.Element(Main + "v");
            switch (type)
            {
                case "inlineStr":
                    return string.Concat(cell.Descendants(Main + "t").Select(t => t.Value));
                case "s":
                    return sharedStrings[int.Parse(v, CultureInfo.InvariantCulture)];
                case "b":
                    return v == "1";
                case "str":
                // An error cell comes back as its text, such as "#DIV/0!", whereas Excel's Value
                // hands an error cell to .NET as an Int32 error code.
                case "e":
                    return v;
                default:
                    return v == null ? null : (object)double.Parse(v, CultureInfo.InvariantCulture);
            }
        }

        private static XElement Load(PackagePart part)
        {
            using (Stream stream = part.GetStream(FileMode.Open, FileAccess.Read))
            {
                return XElement.Load(stream);
            }
        }

        private static void Save(PackagePart part, XElement root)
        {
            using (Stream stream = part.GetStream(FileMode.Create, FileAccess.Write))
            {
                new XDocument(new XDeclaration("1.0", "UTF-8", "yes"), root).Save(stream);
            }
        }
    }
}
