// Stand-in for Excel's interop assembly Microsoft.Office.Interop.Excel: Excel is a host program that can't
// be had here. It holds only the members that the two Form1 files call. A workbook is read through
// ExcelDataReader and WorksheetFunction.Text formats through ExcelNumberFormat. Value2 is as Excel gives it:
// numbers, dates and times as doubles (serials of the 1900 date system), text as string, an empty cell as null.
// Its objects are not COM objects, so Marshal.ReleaseComObject throws for them.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Runtime.CompilerServices;
using ExcelDataReader;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlPlatform
    {
        xlWindows = 2
    }

    public class Application
    {
        private readonly Workbooks workbooks = new Workbooks();
        private readonly WorksheetFunction worksheetFunction = new WorksheetFunction();

        public Workbooks Workbooks { get { return workbooks; } }

        public WorksheetFunction WorksheetFunction { get { return worksheetFunction; } }

        public void Quit()
        {
        }
    }

    public class ApplicationClass : Application
    {
    }

    public class Workbooks
    {
        // Reads every sheet of the workbook at once; the other arguments are Excel's options for opening it.
        public Workbook Open(string Filename, object UpdateLinks, object ReadOnly, object Format, object Password,
            object WriteResPassword, object IgnoreReadOnlyRecommended, object Origin, object Delimiter, object Editable,
            object Notify, object Converter, object AddToMru, object Local, object CorruptLoad)
        {
            List<Worksheet> sheets = new List<Worksheet>();
            using (FileStream stream = File.Open(Filename, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (IExcelDataReader reader = ExcelReaderFactory.CreateReader(stream))
            {
                do
                {
                    List<object[]> rows = new List<object[]>();
                    while (reader.Read())
                    {
                        object[] row = new object[reader.FieldCount];
                        for (int i = 0; i < row.Length; i++)
                            row[i] = Value2(reader.GetValue(i));
                        rows.Add(row);
                    }
                    sheets.Add(new Worksheet(rows));
                } while (reader.NextResult());
            }
            return new Workbook(sheets);
        }

        // A date as Excel's serial number. The 1900 date system counts a 29 February 1900, so its serials
        // before March 1900 are one less than OLE dates: a time alone, read as 1899-12-31 hh:mm, is a fraction of one.
        private static object Value2(object value)
        {
            if (!(value is DateTime))
                return value;
            DateTime date = (DateTime)value;
            return date.ToOADate() - (date < new DateTime(1900, 3, 1) ? 1 : 0);
        }
    }

    public class Workbook
    {
        private readonly Sheets worksheets;

        internal Workbook(List<Worksheet> sheets)
        {
            worksheets = new Sheets(sheets);
        }

        public Sheets Worksheets { get { return worksheets; } }

        // The workbook was read whole and opened read-only: there is nothing to save or to let go.
        public void Close(object SaveChanges, object Filename, object RouteWorkbook)
        {
        }
    }

    public class Sheets
    {
        private readonly List<Worksheet> sheets;

        internal Sheets(List<Worksheet> sheets)
        {
            this.sheets = sheets;
        }

        // Sheets are counted from 1.
        [IndexerName("Sheet")]
        public object this[object Index] { get { return get_Item(Index); } }

        public object get_Item(object Index)
        {
            return sheets[Convert.ToInt32(Index) - 1];
        }
    }

    public class Worksheet
    {
        private readonly List<object[]> cells;

        internal Worksheet(List<object[]> cells)
        {
            this.cells = cells;
        }

        // The smallest range that holds every cell with a value; A1 on an empty sheet.
        public Range UsedRange
        {
            get
            {
                int top = int.MaxValue, left = int.MaxValue, bottom = 0, right = 0;
                for (int r = 0; r < cells.Count; r++)
                    for (int c = 0; c < cells[r].Length; c++)
                        if (cells[r][c] != null)
                        {
                            top = Math.Min(top, r);
                            left = Math.Min(left, c);
                            bottom = Math.Max(bottom, r);
                            right = Math.Max(right, c);
                        }
                if (top == int.MaxValue)
                    return new Range(this, 1, 1, 1, 1, false);
                return new Range(this, top + 1, left + 1, bottom - top + 1, right - left + 1, false);
            }
        }

        internal object Value2(int row, int column)
        {
            return row <= cells.Count && column <= cells[row - 1].Length ? cells[row - 1][column - 1] : null;
        }
    }

    public class Range
    {
        private readonly Worksheet sheet;
        private readonly int row, column, rowCount, columnCount;
        private readonly bool isRows;

        internal Range(Worksheet sheet, int row, int column, int rowCount, int columnCount, bool isRows)
        {
            this.sheet = sheet;
            this.row = row;
            this.column = column;
            this.rowCount = rowCount;
            this.columnCount = columnCount;
            this.isRows = isRows;
        }

        public Range Cells { get { return new Range(sheet, row, column, rowCount, columnCount, false); } }

        // A cell counted from the range's first cell, 1 based.
        public object this[object RowIndex, object ColumnIndex]
        {
            get { return new Range(sheet, row + Convert.ToInt32(RowIndex) - 1, column + Convert.ToInt32(ColumnIndex) - 1, 1, 1, false); }
        }

        public Range Rows { get { return new Range(sheet, row, column, rowCount, columnCount, true); } }

        // The rows of a Rows range, else the cells.
        public int Count { get { return isRows ? rowCount : rowCount * columnCount; } }

        // The value of the range's first cell (the callers read single cells).
        public object Value2 { get { return sheet.Value2(row, column); } }
    }

    public class WorksheetFunction
    {
        // TEXT: the value in an Excel number format; an empty cell counts as 0, as in Excel.
        public string Text(object Arg1, string Arg2)
        {
            return new ExcelNumberFormat.NumberFormat(Arg2).Format(Arg1 ?? 0d, CultureInfo.CurrentCulture);
        }
    }
}
