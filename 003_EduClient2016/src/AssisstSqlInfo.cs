/*
 * Holds a school attribute, a business type code and three SQL strings (query, create and drop).
 * It derives an Excel sheet name from the first two values. All other members are plain get/set
 * wrappers.
 */
using System.Windows;
using System.Windows.Controls;

namespace EduClient2016
{
    public class AssisstSqlInfo
    {
        private string _schoolAttrib;
        //学校属性
        public string SchoolAttrib { get => _schoolAttrib; set => _schoolAttrib = value; }

        private string _businessType;
        //业务类别编号
        public string BusinessType { get => _businessType; set => _businessType = value; }

        /// <summary>
        /// 拼写Excel工作表（sheet）
        /// </summary>
        public string SheetName
        {
            get
            {
                // Only an exactly empty BusinessType takes this branch. A null BusinessType falls
                // to the else branch, where C# concatenation treats null as empty, so both give
                // SchoolAttrib alone. For example, "A" with "01" gives "A01".
                if (BusinessType == "")
                {
                    return SchoolAttrib;
                }
                else
                    return SchoolAttrib + BusinessType;
            }
        }


        private string _sqlString;
        public string SqlString { get => _sqlString; set => _sqlString = value; }

        private string _createSqlString;
        public string CreateSqlString { get => _createSqlString; set => _createSqlString = value; }

        private string _dropSqlString;
        public string DropSqlString { get => _dropSqlString; set => _dropSqlString = value; }
    }
}
