using System;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using Brametix.Shared.AddIns;
using Microsoft.Office.Interop.Excel;
using StandIn.Office.Excel;
using Xunit;

namespace AddIns.Tests
{
    // Values, value lists, ranges, borders and chart events of ExcelAddIn on the stand-in Excel.
    public class ExcelAddInTests
    {
        private readonly ExcelApplication _excel = new ExcelApplication("16.0");
        private readonly TestExcelAddIn _addIn;

        public ExcelAddInTests()
        {
            _excel.AddWorkbook();
            _addIn = new TestExcelAddIn(_excel);
        }

        private Worksheet Sheet
        {
            get { return (Worksheet)_excel.ActiveSheet; }
        }

        [Fact]
        public void StoresValuesInAVeryHiddenSheetAndReadsThemBack()
        {
            _addIn.SetValue("Year", 2026);
            // Random text does not compress, so its stored form takes several parts.
            Random random = new Random(1);
            // Seed 1 gives the same 40,000 characters on every run, and Next(33, 127) excludes
            // 127, so each character is printable ASCII.
            string text = new string(Enumerable.Range(0, 40000).Select(i => (char)random.Next(33, 127)).ToArray());
            _addIn.SetValueXml("Big", new XElement("big", text));

            Assert.Equal(2026, _addIn.GetValue<int>("Year"));
            Assert.Equal(text, _addIn.GetValueXml("Big").Value);
            // The large value must end up as exactly three workbook names ending in _Big.
            Assert.Equal(3, _excel.ActiveWorkbook.Names.Cast<Name>().Count(n => n.Name.EndsWith("_Big", StringComparison.Ordinal)));
            Assert.True(_addIn.ValueExist("Year"));
            // Storing values must leave Sheet1 active, and the first worksheet of the 1-based
            // collection must be very hidden.
            Assert.Equal("Sheet1", Sheet.Name);
            Assert.Equal(XlSheetVisibility.xlSheetVeryHidden, ((Worksheet)_excel.Worksheets[1]).Visible);
        }

        [Fact]
        public void ANumberReadsBackUnderADecimalCommaCulture()
        {
            var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            // de-DE writes 0.5 as 0,5, so the round trip fails if storing and parsing use
            // different cultures; the finally block restores the culture even when an assertion
            // throws.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
            try
            {
                _addIn.SetValue("Rate", 0.5);

                Assert.Equal(0.5, _addIn.GetValue<double>("Rate"));
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void AMissingValueGivesTheDefault()
        {
            // A different value is stored first, so the lookups below run against existing storage
            // rather than an empty workbook.
            _addIn.SetValue("Other", "x");

            Assert.False(_addIn.ValueExist("Missing"));
            // Each getter has its own empty result: the supplied default 7, an element with empty
            // text, and an empty list.
            Assert.Equal(7, _addIn.GetValue("Missing", 7));
            Assert.Equal(string.Empty, _addIn.GetValueXml("Missing").Value);
            Assert.Empty(_addIn.GetValueList("Missing"));
        }

        [Fact]
        public void KeepsAndClearsValueLists()
        {
            _addIn.SetValueList("Regions", new[] { "North", "South", "East" });
            _addIn.SetValueList("Status", new[] { "Open" });
            // Setting Regions again replaces the list rather than appending to it, so it reads
            // West, East, and Status is left alone.
            _addIn.SetValueList("Regions", new[] { "West", "East" });

            Assert.Equal(new[] { "West", "East" }, _addIn.GetValueList("Regions"));
            Assert.Equal(new[] { "Open" }, _addIn.GetValueList("Status"));

            _addIn.ClearAllValueLists();
            Assert.Empty(_addIn.GetValueList("Regions"));
            Assert.Empty(_addIn.GetValueList("Status"));
        }

        [Fact]
        public void RefusesMoreThan250ValueLists()
        {
            // L0 to L249 make exactly 250 lists, and all of them are accepted; the 251st throws a
            // plain Exception.
            for (int i = 0; i < 250; i++)
            {
                _addIn.SetValueList("L" + i, new[] { "v" });
            }

            Exception e = Assert.Throws<Exception>(() => _addIn.SetValueList("L250", new[] { "v" }));
            Assert.Equal("Number of value lists exceeds 250.", e.Message);
        }

        [Fact]
        public void FillsRangesWithLongStringsAndReadsThemAsZeroBasedArrays()
        {
            string longText = new string('x', 2000);
            // Filling a 2 by 2 array from row 2, column 2 covers B2:C3, and the 2000-character
            // text must come back unchanged.
            Range range = _addIn.FillRange(Sheet, 2, 2, new object[,] { { "a", 1 }, { longText, true } });

            object[,] data = (object[,])_addIn.GetRangeData(range);
            Assert.Equal("$B$2:$C$3", ((ExcelRange)range).Address);
            // Cast flattens the array row by row; the integer 1 comes back as the double 1.0,
            // while the string and the boolean keep their types.
            Assert.Equal(new object[] { "a", 1.0, longText, true }, data.Cast<object>());
            // A single cell gives its value alone, not an array.
            Assert.Equal("a", _addIn.GetRangeData((Range)Sheet.Cells[2, 2]));
        }

        [Fact]
        public void DrawsAnOutlineWithOrWithoutInnerLines()
        {
            Range range = Sheet.get_Range("A1", "C3");
            // With true, false the edges are medium, the inside verticals thin and the inside
            // horizontals absent; the later call with false, true removes both kinds of inside
            // line.
            _addIn.SetBorder(range, true, false);

            Assert.Equal((int)XlBorderWeight.xlMedium, range.Borders[XlBordersIndex.xlEdgeLeft].Weight);
            Assert.Equal((int)XlBorderWeight.xlMedium, range.Borders[XlBordersIndex.xlEdgeBottom].Weight);
            Assert.Equal((int)XlBorderWeight.xlThin, range.Borders[XlBordersIndex.xlInsideVertical].Weight);
            Assert.Equal((int)Constants.xlNone, range.Borders[XlBordersIndex.xlInsideHorizontal].LineStyle);

            _addIn.SetBorder(range, false, true);
            Assert.Equal((int)Constants.xlNone, range.Borders[XlBordersIndex.xlInsideVertical].LineStyle);
            Assert.Equal((int)Constants.xlNone, range.Borders[XlBordersIndex.xlInsideHorizontal].LineStyle);
        }

        [Fact]
        public void RaisesChartActivateAndDeactivateOnceEachChange()
        {
            StringBuilder events = new StringBuilder();
            _addIn.ChartActivate += (s, e) => events.Append("A");
            _addIn.ChartDeactivate += (s, e) => events.Append("D");
            ExcelChart chart = ((ExcelWorksheet)Sheet).AddChart("Chart 1");

            // Activating the already active chart a second time raises nothing, and going back to
            // the sheet raises one deactivate, giving AD.
            chart.Activate();
            chart.Activate();
            Sheet.Activate();

            Assert.Equal("AD", events.ToString());
        }

        private sealed class TestExcelAddIn : ExcelAddIn
        {
            public TestExcelAddIn(Application application) : base(application, Product.Excel)
            {
            }

            public override string ApplicationName
            {
                get { return "Microsoft Excel"; }
            }
        }
    }
}
