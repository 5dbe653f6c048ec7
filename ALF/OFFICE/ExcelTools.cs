using System;
using System.Collections.Generic;
using System.Data;
using System.Runtime.InteropServices;
using ALF.MSSQL.DataModel;
using ALF.OFFICE.DataModel;
using Microsoft.Office.Interop.Excel;

namespace ALF.OFFICE
{
    /// <summary>
    /// Writes into existing workbooks through Excel. Each call opens its own Excel, saves the
    /// book and quits; it returns "" or the error text.
    /// </summary>
    public static class ExcelTools
    {
        /// <summary>
        /// Writes the rows of sql (SQL Server of dataBaseType), without the header, into the sheet
        /// from the cell after RowStart rows in column ColumnStart.
        /// </summary>
        public static string ExportLargeSqlToExcel(string sql, ExcelInfo excelInfo, DataBaseEngineType dataBaseType)
        {
            var errorMessage = "";
            var table = MSSQL.Tools.GetSqlDataView(sql, ref errorMessage, 36000, dataBaseType).Table;
            if (errorMessage != "")
            {
                return errorMessage;
            }
            return EditSheet(excelInfo, (book, sheet) =>
            {
                for (var r = 0; r < table.Rows.Count; r++)
                {
                    for (var c = 0; c < table.Columns.Count; c++)
                    {
                        var value = table.Rows[r][c];
                        sheet.Cells[excelInfo.RowStart + 1 + r, excelInfo.ColumnStart + c].Value = value == DBNull.Value ? null : value;
                    }
                }
            });
        }

        /// <summary>
        /// Copies the cells of source's sheet from column destination.ColumnStart on, in its first
        /// destination.RowStart rows (the header above the data), to the same cells of the
        /// destination sheet, copyTime times, each copy RowsCount rows below the one before.
        /// </summary>
        public static string CopyExcelData(ExcelInfo source, ExcelInfo destination, int copyTime)
        {
            var values = new List<Tuple<int, int, object>>();
            var errorMessage = EditSheet(source, (book, sheet) =>
            {
                var used = sheet.UsedRange.SpecialCells(XlCellType.xlCellTypeLastCell);
                for (var r = 1; r <= Math.Min(destination.RowStart, used.Row); r++)
                {
                    for (var c = destination.ColumnStart; c <= used.Column; c++)
                    {
                        values.Add(Tuple.Create(r, c, sheet.Cells[r, c].Value));
                    }
                }
            }, false);
            if (errorMessage != "")
            {
                return errorMessage;
            }
            return EditSheet(destination, (book, sheet) =>
            {
                for (var i = 0; i < copyTime; i++)
                {
                    foreach (var value in values)
                    {
                        sheet.Cells[value.Item1 + i * destination.RowsCount, value.Item2].Value = value.Item3;
                    }
                }
            });
        }

        /// <summary>
        /// Draws a thin line on every edge of each used cell of the sheet.
        /// </summary>
        public static string SetCellBorder(ExcelInfo excelInfo)
        {
            return EditSheet(excelInfo, (book, sheet) =>
            {
                var used = sheet.UsedRange;
                foreach (var edge in new[] { XlBordersIndex.xlEdgeLeft, XlBordersIndex.xlEdgeTop, XlBordersIndex.xlEdgeRight, XlBordersIndex.xlEdgeBottom,
                    XlBordersIndex.xlInsideVertical, XlBordersIndex.xlInsideHorizontal })
                {
                    used.Borders.Item[edge].LineStyle = 1;
                }
            });
        }

        /// <summary>
        /// Hides the named sheets of the workbook (excelInfo.SheetName is not used).
        /// </summary>
        public static string HideSheets(ExcelInfo excelInfo, List<string> sheetNames)
        {
            return EditSheet(new ExcelInfo { FilePath = excelInfo.FilePath }, (book, sheet) =>
            {
                foreach (Worksheet item in book.Worksheets)
                {
                    if (sheetNames.Contains(item.Name))
                    {
                        item.Visible = XlSheetVisibility.xlSheetHidden;
                    }
                }
            });
        }

        /// <summary>
        /// Opens excelInfo's workbook, runs edit on its sheet SheetName (the first sheet without a
        /// name), saves it when asked, and quits Excel.
        /// </summary>
        private static string EditSheet(ExcelInfo excelInfo, Action<Workbook, Worksheet> edit, bool isSave = true)
        {
            var xlApp = new Application { DisplayAlerts = false, Visible = false };
            try
            {
                var book = xlApp.Workbooks.Open(excelInfo.FilePath);
                var sheet = book.Worksheets[string.IsNullOrEmpty(excelInfo.SheetName) ? (object)1 : excelInfo.SheetName];
                edit(book, sheet);
                book.Close(isSave);
                return "";
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
            finally
            {
                xlApp.Quit();
                if (Marshal.IsComObject(xlApp))
                {
                    Marshal.ReleaseComObject(xlApp);
                }
            }
        }
    }
}
