/*
 * A serializable record that describes one statistics item within a report template. It holds the
 * report number and name, an ordering ID, a column tag, and the item code, name, unit and English
 * name. It also holds the template's category, group, type and business group, grouping codes C
 * through G, yearbook placement values, and row and column header names. Each property reads or
 * writes its backing field directly, with no validation or derived values.
 */
using System;

namespace EduClient2016
{
    /// <summary>
    /// With [Serializable], formatters such as BinaryFormatter store the private fields under their
    /// field names. Renaming a field therefore breaks reading data that was saved earlier.
    /// </summary>
    [Serializable] //序列化
    //完整年报动态月报
    public class StatisticsIndex
    {
        private string _templateNo;//报表号
        public string templateNo { get => _templateNo; set => _templateNo = value; }

        private string _templateName;//报表名称
        public string templateName { get => _templateName; set => _templateName = value; }

        /// <summary>
        /// Being an int, DID reads as 0 when never set rather than null, so an unset ID cannot be
        /// told apart from a real 0.
        /// </summary>
        private int _DID;//顺序ID
        public int DID { get => _DID; set => _DID = value; }

        private string _columnTag;//栏目标记
        public string columnTag { get => _columnTag; set => _columnTag = value; }

        private string _statisticsName;//统计项名称
        public string statisticsName { get => _statisticsName; set => _statisticsName = value; }

        private string _statisticsNo;//统计项代码
        public string statisticsNo { get => _statisticsNo; set => _statisticsNo = value; }

        private string _statisticsUnit;//统计数量单位
        public string statisticsUnit { get => _statisticsUnit; set => _statisticsUnit = value; }

        private string _statisticsNameEn;//统计项英文
        public string statisticsNameEn { get => _statisticsNameEn; set => _statisticsNameEn = value; }

        private string _templateCategory;//报表类别
        public string templateCategory { get => _templateCategory; set => _templateCategory = value; }

        private string _templateGroup;//报表组
        public string templateGroup { get => _templateGroup; set => _templateGroup = value; }

        private string _templateType;//报表类型
        public string templateType { get => _templateType; set => _templateType = value; }

        private string _templateBusinessGroup;//业务组
        public string templateBusinessGroup { get => _templateBusinessGroup; set => _templateBusinessGroup = value; }

        private string _statisticsGroupC;//学校属性
        public string statisticsGroupC { get => _statisticsGroupC; set => _statisticsGroupC = value; }

        private string _statisticsGroupD;//学校类别
        public string statisticsGroupD { get => _statisticsGroupD; set => _statisticsGroupD = value; }

        private string _statisticsGroupE;
        public string statisticsGroupE { get => _statisticsGroupE; set => _statisticsGroupE = value; }

        private string _statisticsGroupF;
        public string statisticsGroupF { get => _statisticsGroupF; set => _statisticsGroupF = value; }

        private string _statisticsGroupG;//填报渠道
        public string statisticsGroupG { get => _statisticsGroupG; set => _statisticsGroupG = value; }

        private string _yearBooksTableName;
        public string yearBooksTableName { get => _yearBooksTableName; set => _yearBooksTableName = value; }

        /// <summary>
        /// yearBooksRowNo is the only int among the yearbook values, so an unset row reads as 0,
        /// while the string values read as null.
        /// </summary>
        private int _yearBooksRowNo;
        public int yearBooksRowNo { get => _yearBooksRowNo; set => _yearBooksRowNo = value; }

        private string _yearBooksColumnName;
        public string yearBooksColumnName { get => _yearBooksColumnName; set => _yearBooksColumnName = value; }

        private string _yearBooksInfo;
        public string yearBooksInfo { get => _yearBooksInfo; set => _yearBooksInfo = value; }

        /// <summary>
        /// The two header-name properties are independent strings. Nothing in this class derives
        /// them from templateName or columnTag.
        /// </summary>
        private string _templateRowHeadName;
        public string templateRowHeadName { get => _templateRowHeadName; set => _templateRowHeadName = value; }

        private string _templateColumnHeadName;
        public string templateColumnHeadName { get => _templateColumnHeadName; set => _templateColumnHeadName = value; }

    }

}
