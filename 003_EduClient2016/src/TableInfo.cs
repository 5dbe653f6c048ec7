using System.Data.Linq;

namespace EduClient2016
{
    /// <summary>
    /// 判断表格的模型类
    /// </summary>
    public class TableInfo
    {
        /// <summary>
        /// 序号
        /// </summary>
        private int iSequenceNo;
        /// <summary>
        /// 序号
        /// </summary>
        public int SequenceNo
        {
            // This defaults to 0 when the sequence is never assigned.
            get { return iSequenceNo; }
            set { iSequenceNo = value; }
        }
        /// <summary>
        /// 模板编号
        /// </summary>
        private string sTemplateNo;
        /// <summary>
        /// 模板编号
        /// </summary>
        public string TemplateNo
        {
            // This stays null until assigned, as every string property in this class does.
            get { return sTemplateNo; }
            set { sTemplateNo = value; }
        }

        /// <summary>
        /// 参照的数据列
        /// </summary>
        private string sColName;
        /// <summary>
        /// 列
        /// </summary>
        public string ColName
        {
            get { return sColName; }
            set { sColName = value; }
        }

        /// <summary>
        /// 考察项目
        /// (前)
        /// </summary>
        private string sRowNo;
        /// <summary>
        /// (前)
        /// </summary>
        public string RowNo
        {
            // This is kept as text rather than a number, so any value is accepted.
            get { return sRowNo; }
            set { sRowNo = value; }
        }

        /// <summary>
        ///运算符
        /// </summary>
        private string sOpertaor;
        /// <summary>
        /// 运算符
        /// </summary>
        public string Opertaor
        {
            // The operator is stored as plain text and is never checked against a known set here,
            // so any string that is set comes back unchanged.
            get { return sOpertaor; }
            set { sOpertaor = value; }
        }
        /// <summary>
        /// 考察指标
        /// </summary>
        private int iSubQueryNo;
        /// <summary>
        /// 考察指标
        /// </summary>
        public int SubQueryNo
        {
            // This defaults to 0 until set, so an unset indicator index looks the same as index 0.
            get { return iSubQueryNo; }
            set { iSubQueryNo = value; }
        }

        /// <summary>
        /// 邻近数据单元格
        /// </summary>
        private string sRoundNo;
        /// <summary>
        /// 邻近数据单元格
        /// </summary>
        public string RoundNo
        {
            get { return sRoundNo; }
            set { sRoundNo = value; }
        }
    }
}
