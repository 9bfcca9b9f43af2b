using System;
using System.IO;
using Brametix.Shared.AddIns;
using Microsoft.Office.Interop.Excel;
using StandIn.Office.Excel;

namespace AddIns.Example
{
    // A small Excel add-in on the shared ExcelAddIn base: it keeps its settings and a value list in the workbook,
    // fills a report range with borders and follows chart selection.
    internal sealed class BudgetAddIn : ExcelAddIn
    {
        public BudgetAddIn(Application application) : base(application, Product.Excel)
        {
        }

        public override string ApplicationName
        {
            get { return "Microsoft Excel"; }
        }
    }

    internal static class Program
    {
        // AddIns.Example.exe [workbook.xlsx]: writes the workbook (default: budget.xlsx in the temp folder), then
        // opens it again in a new stand-in Excel and reads the stored values back.
        private static int Main(string[] args)
        {
            string path = Path.GetFullPath(args.Length > 0 ? args[0] : Path.Combine(Path.GetTempPath(), "budget.xlsx"));

            ExcelApplication excel = new ExcelApplication("16.0");
            excel.AddWorkbook();
            BudgetAddIn addIn = new BudgetAddIn(excel);
            addIn.Startup(null, EventArgs.Empty);
            addIn.ChartActivate += (s, e) => Console.WriteLine("chart activated");
            addIn.ChartDeactivate += (s, e) => Console.WriteLine("chart deactivated");

            addIn.SetValue("Owner", "Finance");
            addIn.SetValue("Year", 2026);
            addIn.SetValueList("Regions", new[] { "North", "South", "East", "West" });

            Worksheet sheet = (Worksheet)excel.ActiveSheet;
            Range report = addIn.FillRange(sheet, new object[,] { { "Region", "Budget" }, { "North", 1200 }, { "South", 900 } });
            addIn.SetBorder(report, true, true);
            Console.WriteLine("report range: {0} cells, outline weight {1}", report.Count, report.Borders[XlBordersIndex.xlEdgeTop].Weight);

            ExcelChart chart = ((ExcelWorksheet)sheet).AddChart("Budget chart");
            chart.Activate();
            sheet.Activate();

            excel.ActiveWorkbook.SaveAs(path, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, XlSaveAsAccessMode.xlNoChange, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
            addIn.Shutdown(null, EventArgs.Empty);
            Console.WriteLine("saved {0}", path);

            ExcelApplication excel2 = new ExcelApplication("16.0");
            excel2.OpenWorkbook(path);
            BudgetAddIn reopened = new BudgetAddIn(excel2);
            Console.WriteLine("Owner = {0}, Year = {1}", reopened.GetValue<string>("Owner"), reopened.GetValue<int>("Year"));
            Console.WriteLine("Regions = {0}", string.Join(", ", reopened.GetValueList("Regions")));
            object[,] data = (object[,])reopened.GetRangeData(((Worksheet)excel2.ActiveSheet).get_Range("A1", "B3"));
            Console.WriteLine("A2:B2 = {0} {1}", data[1, 0], data[1, 1]);
            return 0;
        }
    }
}
