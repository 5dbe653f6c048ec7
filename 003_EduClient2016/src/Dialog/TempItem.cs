/*
 * Plain holder of two integers (DID, Row) and two strings (ColumnTag, CellValue) with no logic.
 */
namespace EduClient2016.Dialog
{
    class TempItem
    {
        public int DID
        {
            get;
            set;
        }

        public int Row
        {
            get;
            set;
        }

        public string ColumnTag
        {
            get;
            set;
        }

        public string CellValue
        {
            get;
            set;
        }
    }
}
