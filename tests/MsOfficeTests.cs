/*
 * Tests a template loader and a worksheet pruner for both .xls and .xlsx, and a row builder whose
 * fields are typed and sized by the values put into them. WriteTemplate builds the same two-sheet
 * workbook in either format, so each loop pass sees the same title cell and number cell whatever
 * the file type. The vfp facts create fields and build a row from them with createRow. They then
 * set string values and read back both the formatted value and the field definition, which
 * setValue widens or turns into memo.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Jaltavia.MsOffice;
using Jaltavia.OfficeLibrary;
using NPOI.HSSF.UserModel;
using NPOI.HSSF.Util;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using Xunit;

namespace EduClient.Tests
{
    public class MsOfficeTests
    {
        /// <summary>
        /// A template of two sheets; J311's A1 is a title (fill "white, darker 15%", a thin box),
        /// its B1 a number with a dashed left edge.
        /// </summary>
        private static string WriteTemplate(bool isXls)
        {
            var file = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + (isXls ? ".xls" : ".xlsx"));
            // HSSF writes the binary .xls format and XSSF the XML .xlsx one. Everything after this
            // line goes through the shared IWorkbook interface.
            IWorkbook book = isXls ? (IWorkbook)new HSSFWorkbook() : new XSSFWorkbook();
            var row = book.CreateSheet("J311").CreateRow(0);
            book.CreateSheet("J312");
            var title = book.CreateCellStyle();
            title.FillPattern = FillPattern.SolidForeground;
            if (isXls)
            {
                ((HSSFWorkbook)book).GetCustomPalette().SetColorAtIndex(HSSFColor.Grey25Percent.Index, 0xD8, 0xD8, 0xD8);
                title.FillForegroundColor = HSSFColor.Grey25Percent.Index;
            }
            else
            {
                ((XSSFCellStyle)title).SetFillForegroundColor(new XSSFColor(new byte[] { 255, 255, 255 }) { Tint = -0.15 });
            }
            title.BorderLeft = title.BorderTop = title.BorderRight = title.BorderBottom = BorderStyle.Thin;
            var titleCell = row.CreateCell(0);
            titleCell.SetCellValue("学校");
            titleCell.CellStyle = title;
            var dashed = book.CreateCellStyle();
            dashed.BorderLeft = BorderStyle.Dashed;
            var number = row.CreateCell(1);
            number.SetCellValue(5);
            number.CellStyle = dashed;
            using (var stream = File.Create(file)) book.Write(stream);
            return file;
        }

        [Fact]
        public void TemplatesLoadWithTheirStylesAndUnlistedSheetsAreHidden()
        {
            foreach (var isXls in new[] { false, true })
            {
                var file = WriteTemplate(isXls);
                var sheet = MsExcelAdapter.loadExcelFile(file, isXls ? msOfficeFileFormat.office2003 : msOfficeFileFormat.office2007);

                Assert.Equal("J311", sheet.templateNo);
                // The loader counts columns from 1, so A1 is column 1 and B1 is column 2.
                var title = sheet.templateCellCollection.Single(p => p.column == 1);
                Assert.Equal(cellType.excelTitle, title.cellType);
                Assert.Equal("D8D8D8", title.showBackgroundColor);
                // Each thin edge is reported as width 1.
                Assert.Equal(new double[] { 1, 1, 1, 1 }, new[] { title.borderLeft, title.borderTop, title.borderRight, title.borderBottom });
                var number = sheet.templateCellCollection.Single(p => p.column == 2);
                Assert.Equal("5", number.cellValue);
                // Only a continuous line counts as a border.
                Assert.Equal(0, number.borderLeft);

                // The list names the sheets to keep. J312 is not listed, so it is renamed with a
                // (无) suffix and hidden.
                Assert.True(MsExcelAdapter.DeleteExcelWorksheet(file, new List<string> { "J311" }));
                IWorkbook book;
                using (var stream = File.OpenRead(file)) book = WorkbookFactory.Create(stream);
                Assert.Equal("J312(无)", book.GetSheetName(1));
                Assert.True(book.IsSheetHidden(1));
                Assert.False(book.IsSheetHidden(0));
            }
        }

        [Fact]
        public void NumbersWidenTheirFieldAndTooLongNumbersBecomeMemo()
        {
            var amount = new vfpField("amount", vfpTypeEnum.vfpDouble, 2, 0);
            var count = new vfpField("count", vfpTypeEnum.vftInt);
            var row = vfpAdapter.createRow(new List<vfpField> { amount, count });

            row.setValue("amount", "123.45");
            row.setValue("count", "");
            Assert.Equal("123.45", row.getValue("amount").ToString());
            // An empty value for a number field is stored as 0.
            Assert.Equal("0", row.getValue("count").ToString());
            // The amount field's definition has grown to fit 123.45, giving N(5,2).
            Assert.Equal(" amount N(5,2) ", amount.ToString());
            Assert.Equal(" count I ", count.ToString());

            row.setValue("amount", "1234567890123456789");
            row.setValue("count", "1234567890");
            // A 19-digit number no longer fits a numeric field, so the value is kept as quoted
            // text and the field becomes memo.
            Assert.Equal("'1234567890123456789'", row.getValue("amount").ToString());
            Assert.Equal(" amount M ", amount.ToString());
            // The int field likewise turns to memo for a 10-digit value.
            Assert.Equal(" count M ", count.ToString());
        }

        [Fact]
        public void TextIsQuotedCleanedAndCutAtTheFieldLimit()
        {
            var name = new vfpField("name", vfpTypeEnum.vfpSring, 1, 0);
            var time = new vfpField("time", vfpTypeEnum.vfpTime);
            var row = vfpAdapter.createRow(new List<vfpField> { name, time });

            row.setValue("name", "a'b,c中");
            row.setValue("time", "");
            // The quote and the comma are each replaced by ?, and the text is wrapped in single
            // quotes.
            Assert.Equal("'a?b?c中'", row.getValue("name").ToString());
            // A width of 7 matches counting 中 as two bytes and each of the other five characters
            // as one.
            Assert.Equal(" name C(7) ", name.ToString());
            // An empty time becomes midnight on 2000-01-01, written as a date-time literal.
            Assert.Equal("{^2000-01-01 00:00:00}", row.getValue("time").ToString());

            row.setValue("name", new string('x', 300));
            // Past the limit, the value becomes a marker, the first 50 characters and a bracketed
            // note carrying 254. The field itself is capped at C(254).
            Assert.Equal("'[字数过长被截断]" + new string('x', 50) + "[...254个字符]'", row.getValue("name").ToString());
            Assert.Equal(" name C(254) ", name.ToString());
        }
    }
}
