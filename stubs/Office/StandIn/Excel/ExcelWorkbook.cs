// Stand-in for an Excel workbook (Microsoft.Office.Interop.Excel.Workbook and Sheets): worksheets, named ranges and
// custom document properties, saved to a real file by Save/SaveAs (see WorkbookFile).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;
using Microsoft.Office.Interop.Excel;

namespace StandIn.Office.Excel
{
    public sealed class ExcelWorkbook : Workbook
    {
        private readonly string _newName;
        private readonly DocumentPropertyCollection _properties = new DocumentPropertyCollection();
        private readonly SheetList _sheets;
        private string _path;

        internal ExcelWorkbook(ExcelApplication application, string newName)
        {
            Application = application;
            _newName = newName;
            _sheets = new SheetList(this);
            FileFormat = XlFileFormat.xlOpenXMLWorkbook;
        }

        public ExcelApplication Application { get; private set; }

        public string Name
        {
            get { return _path == null ? _newName : System.IO.Path.GetFileName(_path); }
        }

        /// <summary>The folder of the file, or "" while the workbook has never been saved.</summary>
        public string Path
        {
            get { return _path == null ? string.Empty : System.IO.Path.GetDirectoryName(_path); }
        }

        public string FullName
        {
            get { return _path ?? _newName; }
        }

        public XlFileFormat FileFormat { get; private set; }

        public object CustomDocumentProperties
        {
            get { return _properties; }
        }

        public DocumentPropertyCollection Properties
        {
            get { return _properties; }
        }

        public Names Names
        {
            get { return new ExcelNames(this, null); }
        }

        public Sheets Worksheets
        {
            get { return _sheets; }
        }

        public ExcelWorksheet ActiveSheet { get; private set; }

        internal List<ExcelWorksheet> SheetItems
        {
            get { return _sheets.Items; }
        }

        internal List<ExcelName> NameItems { get; } = new List<ExcelName>();

        public void Save()
        {
            if (_path == null)
            {
                throw new InvalidOperationException("The workbook has never been saved; use SaveAs.");
            }

            WorkbookFile.Write(this, _path, FileFormat);
        }

        /// <summary>
        /// Only Filename and FileFormat are used. Password, access mode and the other arguments are
        /// ignored, though Excel applies them.
        /// </summary>
        public void SaveAs(object Filename, object FileFormat, object Password, object WriteResPassword, object ReadOnlyRecommended, object CreateBackup,
            XlSaveAsAccessMode AccessMode, object ConflictResolution, object AddToMru, object TextCodepage, object TextVisualLayout, object Local)
        {
            string path = System.IO.Path.GetFullPath((string)Filename);
            XlFileFormat format = CommandBarsStandIn.IsMissing(FileFormat) ? WorkbookFile.FormatOf(path) : (XlFileFormat)Convert.ToInt32(FileFormat, CultureInfo.InvariantCulture);
            WorkbookFile.Write(this, path, format);
            _path = path;
            this.FileFormat = format;
        }

        internal void SetFile(string path, XlFileFormat format)
        {
            _path = path;
            FileFormat = format;
        }

        internal ExcelWorksheet AddWorksheet(string name)
        {
            ExcelWorksheet sheet = new ExcelWorksheet(this, name ?? NextSheetName());
            _sheets.Items.Add(sheet);
            if (ActiveSheet == null)
            {
                ActiveSheet = sheet;
            }

            return sheet;
        }

        internal void Select(ExcelWorksheet sheet)
        {
            ActiveSheet = sheet;
            Application.Select(this);
        }

        internal void Activate(ExcelWorksheet sheet)
        {
            ActiveSheet = sheet;
            Application.Activate(this);
        }

        internal ExcelWorksheet FindSheet(string name)
        {
            return _sheets.Items.FirstOrDefault(s => string.Equals(s.Name, name, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>Defines or redefines a name; "Sheet!name" (the sheet optionally quoted) makes it local to that sheet.</summary>
        internal void DefineName(string text, ExcelRange range)
        {
            ExcelWorksheet scope = null;
            string name = text;
            int bang = text.LastIndexOf('!');
            if (bang >= 0)
            {
                scope = FindSheet(text.Substring(0, bang).Trim('\''));
                if (scope == null)
                {
                    throw ExcelRange.Error();
                }

                name = text.Substring(bang + 1);
            }

            NameItems.RemoveAll(n => n.Scope == scope && string.Equals(n.LocalName, name, StringComparison.OrdinalIgnoreCase));
            NameItems.Add(new ExcelName(this, scope, name, range));
        }

        private string NextSheetName()
        {
            int i = 1;
            while (FindSheet("Sheet" + i) != null)
            {
                i++;
            }

            return "Sheet" + i;
        }

        private sealed class SheetList : Sheets
        {
            private readonly ExcelWorkbook _workbook;

            public SheetList(ExcelWorkbook workbook)
            {
                _workbook = workbook;
            }

            public List<ExcelWorksheet> Items { get; } = new List<ExcelWorksheet>();

            public object this[object Index]
            {
                get
                {
                    ExcelWorksheet sheet = Index is string ? _workbook.FindSheet((string)Index) : Items.ElementAtOrDefault(Convert.ToInt32(Index, CultureInfo.InvariantCulture) - 1);
                    if (sheet == null)
                    {
                        throw ExcelRange.Error();
                    }

                    return sheet;
                }
            }

            /// <summary>
            /// Type is ignored, so this stub always adds worksheets, while Excel can also add chart
            /// sheets through Type.
            /// </summary>
            public object Add(object Before, object After, object Count, object Type)
            {
                // As in Excel, new sheets go before the active sheet unless Before or After says otherwise, and the last
                // one added becomes the active sheet.
                int count = CommandBarsStandIn.IsMissing(Count) ? 1 : Convert.ToInt32(Count, CultureInfo.InvariantCulture);
                ExcelWorksheet sheet = null;
                for (int i = 0; i < count; i++)
                {
                    int index = !CommandBarsStandIn.IsMissing(Before) ? Items.IndexOf((ExcelWorksheet)Before)
                        : !CommandBarsStandIn.IsMissing(After) ? Items.IndexOf((ExcelWorksheet)After) + 1
                        : Math.Max(0, Items.IndexOf(_workbook.ActiveSheet));
                    sheet = new ExcelWorksheet(_workbook, _workbook.NextSheetName());
                    Items.Insert(index, sheet);
                }

                sheet.Activate();
                return sheet;
            }

            public IEnumerator GetEnumerator()
            {
                return Items.ToList().GetEnumerator();
            }
        }
    }

    /// <summary>A workbook-level name (Scope null) or a name local to one sheet.</summary>
    public sealed class ExcelName : Name
    {
        private readonly ExcelWorkbook _workbook;

        internal ExcelName(ExcelWorkbook workbook, ExcelWorksheet scope, string localName, ExcelRange range)
        {
            _workbook = workbook;
            Scope = scope;
            LocalName = localName;
            Range = range;
        }

        public ExcelWorksheet Scope { get; private set; }

        public string LocalName { get; private set; }

        internal ExcelRange Range { get; private set; }

        public string Name
        {
            get { return Scope == null ? LocalName : ExcelRange.QuoteSheet(Scope.Name) + "!" + LocalName; }
        }

        public Range RefersToRange
        {
            get { return Range; }
        }

        public void Delete()
        {
            _workbook.NameItems.Remove(this);
        }
    }

    /// <summary>The names of a workbook (all of them) or of one sheet (its local names).</summary>
    internal sealed class ExcelNames : Names
    {
        private readonly ExcelWorkbook _workbook;
        private readonly ExcelWorksheet _sheet;

        public ExcelNames(ExcelWorkbook workbook, ExcelWorksheet sheet)
        {
            _workbook = workbook;
            _sheet = sheet;
        }

        public Name Item(object Index)
        {
            List<ExcelName> names = Items().ToList();
            ExcelName name;
            if (Index is string)
            {
                string text = (string)Index;
                name = names.FirstOrDefault(n => (_sheet != null || n.Scope == null) && string.Equals(n.LocalName, text, StringComparison.OrdinalIgnoreCase))
                    ?? names.FirstOrDefault(n => string.Equals(n.Name, text, StringComparison.OrdinalIgnoreCase));
            }
            else
            {
                name = names.ElementAtOrDefault(Convert.ToInt32(Index, CultureInfo.InvariantCulture) - 1);
            }

            if (name == null)
            {
                throw ExcelRange.Error();
            }

            return name;
        }

        public IEnumerator GetEnumerator()
        {
            return Items().ToList().GetEnumerator();
        }

        private IEnumerable<ExcelName> Items()
        {
            return _sheet == null ? _workbook.NameItems : _workbook.NameItems.Where(n => n.Scope == _sheet);
        }
    }
}
