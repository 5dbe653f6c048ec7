namespace ALF.OFFICE.DataModel
{
    /// <summary>
    /// The Excel version that files are exchanged in (007 passes 5, Office2013).
    /// </summary>
    public enum OfficeVersion
    {
        Office2003 = 2,
        Office2007 = 3,
        Office2010 = 4,
        Office2013 = 5
    }

    /// <summary>
    /// Where ExcelTools writes: the workbook file FilePath (FileName is its name), the sheet
    /// SheetName, and the cell after RowStart rows in column ColumnStart (1-based). RowsCount is
    /// the height of one block that CopyExcelData repeats.
    /// </summary>
    public class ExcelInfo
    {
        public string FilePath { get; set; }
        public string FileName { get; set; }
        public string SheetName { get; set; }
        public int RowStart { get; set; }
        public int ColumnStart { get; set; } = 1;
        public int RowsCount { get; set; }
    }
}
