/*
 * Carries one set of SQL texts for a school attribute and business type, and names the sheet they
 * fill. The XmlType and XmlElement attributes set the element names used when it is serialized as
 * XML.
 */
namespace EduClientDataTool.Classes
{
    [System.Xml.Serialization.XmlType("AssisstSqlInfo")]
    public class SqlInfo
    {
        /// <summary>
        /// 学校属性
        /// </summary>
        private string schoolAttrib;
        /// <summary>
        /// 业务分类
        /// </summary>
        private string businessType;
        private string _sqlString = "";
        private string _createString = "";
        private string _dropSqlString = "";

        public string SchoolAttrib
        {
            get { return schoolAttrib; }
            set { schoolAttrib = value; }
        }

        public string BusinessType
        {
            get { return businessType; }
            set { businessType = value; }
        }

        public string SheetName
        {
            get
            {
                // An empty BusinessType gives SchoolAttrib alone, and a null one gives the same,
                // since C# concatenation treats null as empty. SheetName has no setter, so
                // XmlSerializer skips it.
                if (this.BusinessType == "")
                    return this.SchoolAttrib;

                return this.SchoolAttrib + this.BusinessType;
            }
        }

        public string SqlString
        {
            get { return _sqlString; }
            set { _sqlString = value; }
        }
        [System.Xml.Serialization.XmlElement("CreateSqlString")]
        public string createSqlString
        {
            get { return _createString; }
            set { _createString = value; }
        }
        [System.Xml.Serialization.XmlElement("DropSqlString")]
        public string dropSqlString
        {
            get { return _dropSqlString;}
            set { _dropSqlString = value; }
        }
    }
}
