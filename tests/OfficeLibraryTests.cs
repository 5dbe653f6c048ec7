using System.Collections.Generic;
using System.Linq;
using Jaltavia.OfficeLibrary;
using Xunit;

namespace EduClient.Tests
{
    public class OfficeLibraryTests
    {
        [Fact]
        public void SetValuesFillsOnlyTheValueCellsAtTheSameRowAndColumn()
        {
            // Row 3 holds two value cells (B is excelObject, C is excelExpression) beside a title
            // cell in column A; the row 4 cell has no matching value.
            var sheet = new worksheet
            {
                templateCellCollection = new List<cell>
                {
                    new cell { row = 3, columnTag = "B", cellType = cellType.excelObject },
                    new cell { row = 3, columnTag = "C", cellType = cellType.excelExpression },
                    new cell { row = 3, columnTag = "A", cellType = cellType.excelTitle, cellValue = "合计" },
                    new cell { row = 4, columnTag = "B", cellType = cellType.excelObject }
                }
            };
            // Values pair with template cells by row and column letter; the entry for A aims at
            // the title cell.
            var values = new List<cell>
            {
                new cell { row = 3, columnTag = "B", cellValue = "12", dbTableRowID = "r1" },
                new cell { row = 3, columnTag = "C", cellValue = "7" },
                new cell { row = 3, columnTag = "A", cellValue = "x" }
            };

            ExcelTools.SetValues(values, sheet);

            var cells = sheet.templateCellCollection;
            // B and C take 12 and 7; the title keeps 合计 despite the value x, and row 4 stays null
            // because nothing matched it.
            Assert.Equal(new[] { "12", "7", "合计", null }, cells.Select(p => p.cellValue));
            // The row id travels with the value into the template cell.
            Assert.Equal("r1", cells[0].dbTableRowID);

            // A load that fails hands back no values at all, not an empty list that looks loaded.
            Assert.Null(ExcelTools.LoadData("Data Source=127.0.0.1,1;Connect Timeout=5", "select 1"));
        }

        [Fact]
        public void ColumnNumbersAndLettersConvert()
        {
            Assert.Equal(3, new cell { columnTag = "c" }.column);
            // Letters read as base 26 with A as 1, so AB is 1*26+2 = 28.
            Assert.Equal(28, new cell { columnTag = "AB" }.column);
            // A cell with no column letter reports column 1.
            Assert.Equal(1, new cell().column);
            Assert.Equal("Z", new cell { column = 26 }.columnTag);
            Assert.Equal("AB", new cell { column = 28 }.columnTag);
            // BA is 2*26+1 = 53, and the next line turns 53 back into BA.
            Assert.Equal(53, new cell { columnTag = "BA" }.column);
            Assert.Equal("BA", new cell { column = 53 }.columnTag);
        }
    }
}
