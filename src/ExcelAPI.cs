/*
 * Drives one hidden Excel instance through COM Interop to write rows and tables into worksheets,
 * save the workbook as .xlsx, read a sheet back into a DataTable, and close Excel. The
 * application, workbook and worksheet references are static fields, so every instance of the class
 * shares one Excel session. Create_excel_application must run before the other methods, which rely
 * on excel_app or excel_workbook. Most public methods catch any exception and return -1 or false;
 * Get_sheet_data_to_data_table lets exceptions propagate. Release_excel ends the session and kills
 * the matching Excel process.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Diagnostics;
using Server;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Windows.Forms;
using System.IO;
using Microsoft.Office.Interop.Excel;
using System.CodeDom.Compiler;
using DataTable = System.Data.DataTable;

namespace Server
{
    public class ExcelAPI
    {
        /// <summary>
        /// excel_worksheet holds the sheet last created or addressed by index.
        /// excel_worksheet_focus is the sheet that Add_table and Save_excel work on.
        /// </summary>
        static Microsoft.Office.Interop.Excel.Application excel_app;
        static Microsoft.Office.Interop.Excel.Worksheet excel_worksheet;
        static Microsoft.Office.Interop.Excel.Worksheet excel_worksheet_focus;
        static Microsoft.Office.Interop.Excel.Workbook excel_workbook;
        static Microsoft.Office.Interop.Excel.Range excel_Range;

        /// <summary>
        /// Release_excel uses this user32 function to turn Excel's main window handle into its
        /// process id.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        private static extern uint GetWindowThreadProcessId(IntPtr hWnd, out uint lpdwProcessId);

        /// <summary>
        /// Returns the 1-based index of the last worksheet, which is the one renamed here, or -1 if
        /// any step throws. It overwrites the shared static fields, so references to an earlier
        /// session are lost.
        /// </summary>
        public int Create_excel_application(string default_sheet_name = "sheet1")
        {
            try
            {
                excel_app = new Microsoft.Office.Interop.Excel.Application();
                excel_app.Visible = false; // Make excel invisiable to User.
                excel_workbook = excel_app.Workbooks.Add(Type.Missing);

                excel_worksheet = excel_workbook.Worksheets[excel_workbook.Worksheets.Count];
                excel_worksheet.Activate();
                excel_worksheet.DisplayRightToLeft = false;
                excel_worksheet.Name = default_sheet_name;

                return excel_workbook.Worksheets[excel_workbook.Worksheets.Count].Index;
            }
            catch (Exception)
            {
                return -1;
            }
        }
        public int Create_new_sheet(string sheet_name = "sheet1")
        {
            try
            {
                // The sheet is added after the last one and then re-read as the last one, so the
                // returned index is the new sheet's. With one existing sheet, it returns 2.
                excel_worksheet = excel_workbook.Worksheets.Add(After: excel_workbook.Sheets[excel_workbook.Worksheets.Count]);
                excel_worksheet = excel_workbook.Worksheets[excel_workbook.Worksheets.Count];
                excel_worksheet.Activate();
                excel_worksheet.DisplayRightToLeft = false;
                excel_worksheet.Name = sheet_name;

                return excel_workbook.Worksheets[excel_workbook.Worksheets.Count].Index;
            }
            catch (Exception)
            {
                return -1;
            }
        }
        public bool Add_row(int sheet_number, List<string> data_row, bool vertical_adding = true, int shift = 0)
        {
            try
            {
                excel_worksheet = excel_workbook.Worksheets[sheet_number];
                excel_worksheet.Activate();
                excel_worksheet.DisplayRightToLeft = false;

                Microsoft.Office.Interop.Excel.Range last_used_cell = excel_worksheet.Cells.SpecialCells(Microsoft.Office.Interop.Excel.XlCellType.xlCellTypeLastCell, Type.Missing);
                Microsoft.Office.Interop.Excel.Range all_used_range = excel_worksheet.UsedRange;
                // On an empty sheet UsedRange has no value, so writing starts at row 1. Otherwise
                // it starts one row below the last used cell: a last cell in row 5 gives row 6.
                int last_row = all_used_range.get_Value(Type.Missing) == null ? 1 : last_used_cell.Row + 1;

                for (int Column = 0; Column < data_row.Count(); Column++)
                {
                    excel_worksheet.Cells[last_row, Column + 1] = data_row[Column];
                }

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        public bool Add_table(DataTable data_table, int sheet_number = 1, string sheet_name = "sheet", bool vertical_adding = true, int shift = 0)
        {
            try
            {
                excel_app.Visible = false;
                // Sheets are appended after the last one until the count equals sheet_number.
                // Asking for sheet 3 in a one-sheet workbook adds two sheets.
                if (sheet_number > excel_workbook.Sheets.Count)
                {
                    while (sheet_number != excel_workbook.Sheets.Count)
                    {
                        excel_worksheet = excel_workbook.Worksheets.Add(After: excel_workbook.Sheets[excel_workbook.Worksheets.Count]);
                    }
                }
                // A name containing ':' loses its last character, which strips a trailing colon as
                // in "Data:". Each '/' becomes "2".
                if (sheet_name.Contains(':'))
                    sheet_name = sheet_name.Remove(sheet_name.Length - 1);
                if (sheet_name.Contains('/'))
                    sheet_name = sheet_name.Replace("/", "2");

                excel_worksheet_focus = excel_workbook.Worksheets[sheet_number];
                excel_worksheet_focus.Activate();
                excel_worksheet_focus.DisplayRightToLeft = false;
                excel_worksheet_focus.Name = sheet_name;

                // On a fresh sheet the last cell is A1, so last_row is 1 and the table starts at
                // the top. Otherwise the last used row and column mark where earlier content ends.
                Microsoft.Office.Interop.Excel.Range last_used_cell = excel_worksheet_focus.Cells.SpecialCells(Microsoft.Office.Interop.Excel.XlCellType.xlCellTypeLastCell, Type.Missing);
                Microsoft.Office.Interop.Excel.Range all_used_range = excel_worksheet_focus.Range["A1", last_used_cell];
                int last_row = last_used_cell.Row;
                int last_column = last_used_cell.Column;

                Insert_table_to_excel(data_table, last_row, last_column, shift, vertical_adding);

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Writes a header row of column names, then each row's ItemArray cell by cell. In vertical
        /// mode the table starts in column 1 at row last_row + shift. In horizontal mode it starts
        /// in row 1 at column last_column + shift. When last_row is not 1, shift grows by one to
        /// leave room after the earlier content. For example, a table ending on row 10 with shift 0
        /// puts the next header on row 11.
        /// </summary>
        private bool Insert_table_to_excel(DataTable data_table, int last_row, int last_column, int shift, bool vertical_adding)
        {
            if (last_row != 1)//if(not the first table)
                shift++;
            int next_row, next_column;
            if (vertical_adding)
            {
                next_row = last_row + shift;
                next_column = 1;
            }
            else
            {
                next_column = last_column + shift;
                next_row = 1;
            }
            foreach (DataColumn Column in data_table.Columns)
            {
                excel_worksheet_focus.Cells[next_row, next_column] = Column.ColumnName;
                next_column++;
            }
            // After the header, the column returns to the table's first column and the row moves
            // down one.
            if (vertical_adding)
            {
                next_row++;
                next_column = 1;
            }
            else
            {
                next_column = last_column + shift;
                next_row++;
            }
            for (int j = 0; j < data_table.Rows.Count; j++)
            {
                foreach (object value in data_table.Rows[j].ItemArray)
                {
                   excel_worksheet_focus.Cells[next_row, next_column] = value;
                    next_column++;
                }
                // Each data row starts again at the table's first column.
                if (vertical_adding)
                    next_column = 1;
                else
                    next_column = last_column + shift;
                next_row++;
            }
            return true;
        }
        /// <summary>
        /// An empty path means the desktop, and ".xlsx" is appended when missing. DisplayAlerts is
        /// off so SaveAs replaces an existing file without a prompt.
        /// </summary>
        public bool Save_excel(string file_path = "", string file_name = "debug file 1", bool override_file = true)
        {
            try
            {
                if (file_path == String.Empty)
                    file_path = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                if(!file_name.EndsWith(".xlsx"))
                    file_name += ".xlsx";
                excel_app.DisplayAlerts = false;

                // If the file exists and overwriting is off, the character before ".xlsx" is read
                // as one digit. If it is not a digit, "0" is inserted first. The digit is then
                // incremented: "report.xlsx" becomes "report1.xlsx", and "report9.xlsx" becomes
                // "report10.xlsx".
                if (File.Exists(file_path + "\\" + file_name) & !override_file)
                {
                    int file_number;
                    if (!int.TryParse(file_name.Substring((file_name.Length - 6), 1), out file_number))
                        file_name = file_name.Insert(file_name.Length - 5, "0");
                    file_number++;
                    file_name = file_name.Remove((file_name.Length - 6), 6) + file_number.ToString() + ".xlsx";
                }
                // The last worksheet is made the selected sheet before the workbook is written.
                excel_worksheet_focus = excel_workbook.Worksheets[excel_workbook.Worksheets.Count];
                Range worksheetrange = excel_worksheet_focus.Range["A1", "A1"];
                excel_app.ActiveWorkbook.Sheets[excel_worksheet_focus.Name].Select();
                excel_workbook.SaveAs(file_path + "\\" + file_name, XlFileFormat.xlOpenXMLWorkbook, Type.Missing, Type.Missing, Type.Missing, Type.Missing, XlSaveAsAccessMode.xlExclusive, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Opens the file in the shared excel_app and replaces excel_workbook with it. The first
        /// row of UsedRange supplies the column names, and each later row becomes one DataRow
        /// holding the cell values.
        /// </summary>
        public DataTable Get_sheet_data_to_data_table(string file_path, string sheet_name)
        {
            DataTable data_table = new DataTable();
            excel_workbook = excel_app.Workbooks.Open(file_path, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
            excel_worksheet = excel_workbook.Worksheets[sheet_name];
            excel_Range = excel_worksheet.UsedRange;
            DataRow data_row = null;
            for (int i = 1; i <= excel_Range.Rows.Count; i++)
            {
                if (i != 1)
                    data_row = data_table.NewRow();
                for (int j = 1; j <= excel_Range.Columns.Count; j++)
                {
                    if (i == 1)
                        data_table.Columns.Add(excel_Range.Cells[1, j].value);
                    else
                        data_row[j - 1] = excel_Range.Cells[i, j].value;
                }
                // data_row is still null during the first row, so the header row is never added as
                // data.
                if (data_row != null)
                    data_table.Rows.Add(data_row);
            }
            return data_table;
        }
        /// <summary>
        /// Reads Excel's process id from its window handle before Quit, because the handle cannot
        /// be read afterwards. It then closes the workbook without saving, quits, and kills any
        /// "Excel" process with that id; errors from Kill are ignored. Returns false if an earlier
        /// step throws, for example when no session was created.
        /// </summary>
        public bool Release_excel()
        {
            uint theProcId = 0;
            try
            {
                GetWindowThreadProcessId(new IntPtr(excel_app.Hwnd), out theProcId);
                excel_workbook.Close(false);
                excel_app.Quit();

                Process[] processes = Process.GetProcessesByName("Excel");
                foreach (Process p in processes)
                    if (p.Id == theProcId)
                        try { p.Kill(); }
                        catch { }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
