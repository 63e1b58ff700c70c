// Stand-in for the Office interop assembly Microsoft.Office.Interop.Excel, which is not served.
// Only the members that ExcelAPI (src/ExcelAPI.cs) calls; the workbooks are real .xlsx
// files read and written by ClosedXML. Excel's own rules are kept where the caller depends on them:
// 1-based indexes, the used range, and single-cell values versus object[,]. Paths are taken as given.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ClosedXML.Excel;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlCellType { xlCellTypeLastCell = 11 }

    public enum XlFileFormat { xlOpenXMLWorkbook = 51 }

    public enum XlSaveAsAccessMode { xlExclusive = 3 }

    public class Application
    {
        public Application()
        {
            Workbooks = new Workbooks();
        }

        public bool Visible { get; set; }

        public bool DisplayAlerts { get; set; }

        /// <summary>
        /// Always 0 in this stub, where Excel gives the handle of its main window.
        /// </summary>
        public int Hwnd { get { return 0; } }

        public Workbooks Workbooks { get; private set; }

        public Workbook ActiveWorkbook { get { return Workbooks.Active; } }

        public void Quit()
        {
            foreach (Workbook workbook in Workbooks.Items.ToList())
                workbook.Close(false);
        }
    }

    public class Workbooks
    {
        internal readonly List<Workbook> Items = new List<Workbook>();

        internal Workbook Active { get { return Items.LastOrDefault(); } }

        /// <summary>
        /// The template argument is ignored and the new workbook always has one sheet, Sheet1,
        /// while Excel would base it on the template.
        /// </summary>
        public Workbook Add(object Template)
        {
            XLWorkbook book = new XLWorkbook();
            book.Worksheets.Add("Sheet1");
            return Track(new Workbook(this, book));
        }

        /// <summary>
        /// Only the file name is used; read-only, password and the other options that Excel honours
        /// are ignored.
        /// </summary>
        public Workbook Open(string Filename, object UpdateLinks, object ReadOnly, object Format, object Password, object WriteResPassword, object IgnoreReadOnlyRecommended, object Origin, object Delimiter, object Editable, object Notify, object Converter, object AddToMru, object Local, object CorruptLoad)
        {
            return Track(new Workbook(this, new XLWorkbook(Filename)));
        }

        private Workbook Track(Workbook workbook)
        {
            Items.Add(workbook);
            return workbook;
        }
    }

    public class Workbook
    {
        private readonly Workbooks owner;
        internal readonly XLWorkbook Book;
        internal Worksheet Active_sheet;

        internal Workbook(Workbooks owner, XLWorkbook book)
        {
            this.owner = owner;
            Book = book;
            Worksheets = new Sheets(this);
            Active_sheet = Worksheets[1];
        }

        public Sheets Worksheets { get; private set; }

        public Sheets Sheets { get { return Worksheets; } }

        /// <summary>
        /// Only the file name is used: the file format, access mode and password are ignored, while
        /// Excel writes the format it is given.
        /// </summary>
        public void SaveAs(object Filename, object FileFormat, object Password, object WriteResPassword, object ReadOnlyRecommended, object CreateBackup, object AccessMode, object ConflictResolution, object AddToMru, object TextCodepage, object TextVisualLayout, object Local)
        {
            Book.SaveAs((string)Filename);
        }

        /// <summary>
        /// Never saves, whatever SaveChanges says, while Excel saves the workbook when it is true.
        /// </summary>
        public void Close(object SaveChanges)
        {
            owner.Items.Remove(this);
            Book.Dispose();
        }
    }

    public class Sheets
    {
        private readonly Workbook workbook;

        internal Sheets(Workbook workbook)
        {
            this.workbook = workbook;
        }

        public int Count { get { return workbook.Book.Worksheets.Count; } }

        public Worksheet this[object Index]
        {
            get
            {
                IXLWorksheet sheet = Index is string ? workbook.Book.Worksheet((string)Index) : workbook.Book.Worksheet(Convert.ToInt32(Index));
                return new Worksheet(workbook, sheet);
            }
        }

        /// <summary>
        /// Count and Type are ignored and exactly one sheet is added, while Excel adds as many as
        /// Count asks for.
        /// </summary>
        public Worksheet Add(object Before = null, object After = null, object Count = null, object Type = null)
        {
            int position = After is Worksheet ? ((Worksheet)After).Index + 1 : (Before is Worksheet ? (Worksheet)Before : workbook.Active_sheet).Index;
            int number = this.Count + 1;
            while (workbook.Book.Worksheets.Any(s => s.Name == "Sheet" + number))
                number++;
            Worksheet sheet = new Worksheet(workbook, workbook.Book.Worksheets.Add("Sheet" + number, position));
            sheet.Activate();
            return sheet;
        }
    }

    public class Worksheet
    {
        private readonly Workbook workbook;
        internal readonly IXLWorksheet Sheet;

        internal Worksheet(Workbook workbook, IXLWorksheet sheet)
        {
            this.workbook = workbook;
            Sheet = sheet;
            Range = new RangeSelector(this);
        }

        public string Name { get { return Sheet.Name; } set { Sheet.Name = value; } }

        public int Index { get { return Sheet.Position; } }

        public bool DisplayRightToLeft { get { return Sheet.RightToLeft; } set { Sheet.RightToLeft = value; } }

        public Range Cells { get { return new Range(this, 1, 1, XLHelper.MaxRowNumber, XLHelper.MaxColumnNumber); } }

        public Range UsedRange
        {
            get
            {
                IXLRange used = Sheet.RangeUsed();
                if (used == null)
                    return new Range(this, 1, 1, 1, 1);
                return new Range(this, used.FirstRow().RowNumber(), used.FirstColumn().ColumnNumber(), used.LastRow().RowNumber(), used.LastColumn().ColumnNumber());
            }
        }

        public RangeSelector Range { get; private set; }

        public void Activate()
        {
            workbook.Active_sheet = this;
        }

        public void Select()
        {
            Activate();
            Sheet.SetTabActive();
        }
    }

    /// <summary>The indexed property Worksheet.Range["A1", cell]</summary>
    public class RangeSelector
    {
        private readonly Worksheet sheet;

        internal RangeSelector(Worksheet sheet)
        {
            this.sheet = sheet;
        }

        public Range this[object Cell1, object Cell2]
        {
            get
            {
                Range first = Corner(Cell1), last = Corner(Cell2 ?? Cell1);
                return new Range(sheet, first.Row, first.Column, last.Row, last.Column);
            }
        }

        private Range Corner(object cell)
        {
            if (cell is Range)
                return (Range)cell;
            IXLAddress address = sheet.Sheet.Cell((string)cell).Address;
            return new Range(sheet, address.RowNumber, address.ColumnNumber, address.RowNumber, address.ColumnNumber);
        }
    }

    public class Range
    {
        private readonly Worksheet sheet;
        private readonly int last_row, last_column;
        private readonly int count;

        internal Range(Worksheet sheet, int row, int column, int last_row, int last_column, int count = -1)
        {
            this.sheet = sheet;
            Row = row;
            Column = column;
            this.last_row = last_row;
            this.last_column = last_column;
            this.count = count;
        }

        public int Row { get; private set; }

        public int Column { get; private set; }

        public int Count { get { return count >= 0 ? count : (last_row - Row + 1) * (last_column - Column + 1); } }

        public Range Rows { get { return new Range(sheet, Row, Column, last_row, last_column, last_row - Row + 1); } }

        public Range Columns { get { return new Range(sheet, Row, Column, last_row, last_column, last_column - Column + 1); } }

        public Range Cells { get { return this; } }

        /// <summary>A cell of this range, 1-based from its top left corner; set writes the cell's value</summary>
        public dynamic this[object RowIndex, object ColumnIndex]
        {
            get { return Cell_at(RowIndex, ColumnIndex); }
            set { Cell_at(RowIndex, ColumnIndex).value = value; }
        }

        private Range Cell_at(object row_index, object column_index)
        {
            int row = Row + Convert.ToInt32(row_index) - 1, column = Column + Convert.ToInt32(column_index) - 1;
            return new Range(sheet, row, column, row, column);
        }

        /// <summary>The value of the range's first cell, as Excel gives it: null, double, bool, DateTime or string</summary>
        public object value
        {
            get { return Cell_value(sheet.Sheet.Cell(Row, Column)); }
            // Writes only the first cell, while Excel sets every cell of a multi-cell range to the
            // value.
            set
            {
                IXLCell cell = sheet.Sheet.Cell(Row, Column);
                if (value == null || value is DBNull)
                    cell.Clear();
                else
                    cell.Value = value;
            }
        }

        /// <summary>
        /// Type and Value are ignored and the last cell of the used range comes back for any type,
        /// while Excel selects cells by type.
        /// </summary>
        public Range SpecialCells(XlCellType Type, object Value)
        {
            Range used = sheet.UsedRange;
            return new Range(sheet, used.last_row, used.last_column, used.last_row, used.last_column);
        }

        public object get_Value(object RangeValueDataType)
        {
            if (Row == last_row && Column == last_column)
                return value;
            object[,] values = (object[,])Array.CreateInstance(typeof(object), new[] { last_row - Row + 1, last_column - Column + 1 }, new[] { 1, 1 });
            for (int row = Row; row <= last_row; row++)
                for (int column = Column; column <= last_column; column++)
                    values[row - Row + 1, column - Column + 1] = Cell_value(sheet.Sheet.Cell(row, column));
            return values;
        }

        private static object Cell_value(IXLCell cell)
        {
            if (cell.IsEmpty())
                return null;
            switch (cell.DataType)
            {
                case XLDataType.Number: return cell.GetDouble();
                case XLDataType.Boolean: return cell.GetBoolean();
                case XLDataType.DateTime: return cell.GetDateTime();
                default: return cell.GetString();
            }
        }
    }
}
