/*
 * Tests the sheet jobs of ExcelTools on real .xlsx files built with NPOI: hiding sheets, drawing
 * thin borders, and copying header cells from one workbook into another. WriteBook fills a 3x3
 * block on each sheet with text made of sheet name, row and column, so each copied value shows
 * where it came from. Read reopens a file to see what each job saved. Every job returns an empty
 * string on success and error text otherwise.
 */
using System.Collections.Generic;
using System.IO;
using ALF.OFFICE;
using ALF.OFFICE.DataModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using Xunit;

namespace EduClient.Tests
{
    public class ExcelToolsTests
    {
        private static string WriteBook(params string[] sheets)
        {
            var file = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".xlsx");
            var book = new XSSFWorkbook();
            foreach (var name in sheets)
            {
                var sheet = book.CreateSheet(name);
                for (var r = 0; r < 3; r++)
                {
                    var row = sheet.CreateRow(r);
                    // Cell text is sheet name plus row plus column, so J31112 is row 1, column 2
                    // of J311.
                    for (var c = 0; c < 3; c++) row.CreateCell(c).SetCellValue(name + r + c);
                }
            }
            using (var stream = File.Create(file)) book.Write(stream);
            return file;
        }

        private static IWorkbook Read(string file)
        {
            using (var stream = File.OpenRead(file)) return WorkbookFactory.Create(stream);
        }

        [Fact]
        public void SheetJobsChangeTheWorkbookFile()
        {
            var destination = WriteBook("目录", "J311", "J312");
            var source = WriteBook("J311");

            // Hides J312 by name; the checks below expect J312 hidden and J311 still visible.
            Assert.Equal("", ExcelTools.HideSheets(new ExcelInfo { FilePath = destination }, new List<string> { "J312" }));
            Assert.Equal("", ExcelTools.SetCellBorder(new ExcelInfo { FilePath = destination, SheetName = "J311" }));
            // The header rows above RowStart, from column ColumnStart on, come from the source sheet.
            Assert.Equal("", ExcelTools.CopyExcelData(new ExcelInfo { FilePath = source, SheetName = "J311" },
                new ExcelInfo { FilePath = destination, SheetName = "J311", RowStart = 2, ColumnStart = 2, RowsCount = 3 }, 2));

            var book = Read(destination);
            // Sheet indexes follow WriteBook's order, so 1 is J311 and 2 is J312.
            Assert.True(book.IsSheetHidden(2));
            Assert.False(book.IsSheetHidden(1));
            var sheet = book.GetSheet("J311");
            Assert.Equal(BorderStyle.Thin, sheet.GetRow(2).GetCell(2).CellStyle.BorderRight);
            Assert.Equal(BorderStyle.Thin, sheet.GetRow(0).GetCell(0).CellStyle.BorderTop);
            // Inside lines part every cell, not just the outline of the table.
            Assert.Equal(BorderStyle.Thin, sheet.GetRow(1).GetCell(1).CellStyle.BorderRight);
            Assert.Equal(BorderStyle.Thin, sheet.GetRow(1).GetCell(1).CellStyle.BorderTop);
            Assert.Equal("J31101", sheet.GetRow(0).GetCell(1).StringCellValue);
            Assert.Equal("J31100", sheet.GetRow(0).GetCell(0).StringCellValue);
            // The second copy lands RowsCount rows below the first, where the destination is empty.
            Assert.Equal("J31101", sheet.GetRow(3).GetCell(1).StringCellValue);
            // Source row 1, column 2 lands at destination row 4, which is 1 plus RowsCount 3.
            Assert.Equal("J31112", sheet.GetRow(4).GetCell(2).StringCellValue);
            // Source column 0 is not copied into the second block, so that cell is never created.
            Assert.Null(sheet.GetRow(3).GetCell(0));

            // An unknown sheet name gives back error text rather than throwing.
            Assert.NotEqual("", ExcelTools.SetCellBorder(new ExcelInfo { FilePath = destination, SheetName = "无此表" }));
        }
    }
}
