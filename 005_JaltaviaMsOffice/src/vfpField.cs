/*
 * Describes one column on both sides of the export: fieldSqlName keeps the source name used for
 * lookups, while fieldName is the target name that formatFieldName may shorten. The constructor
 * maps the type enum to the one-letter key that goes into the create statement, and ToString
 * renders the column definition from that key. tagA and tagB hold width and decimals, which
 * vfpFieldValue widens, or it switches the type to memo, as values arrive.
 */
namespace Jaltavia.MsOffice
{
    public class vfpField
    {
        public vfpField(string fieldName, vfpTypeEnum typeName, int tagA = 0, int tagB = 0)
        {
            this.fieldSqlName = fieldName;
            this.fieldName = fieldName;
            this.typeName = typeName;
            this.tagA = tagA;
            this.tagB = tagB;
            if (typeName == vfpTypeEnum.vfpDouble)
            {
                typeKey = "N";
            }
            if (typeName == vfpTypeEnum.vfpGuid)
            {
                typeKey = "C";
            }
            if (typeName == vfpTypeEnum.vfpSring)
            {
                typeKey = "C";
            }
            if (typeName == vfpTypeEnum.vfpTime)
            {
                typeKey = "T";
            }
            if (typeName == vfpTypeEnum.vftInt)
            {
                typeKey = "I";
            }
            if (typeName == vfpTypeEnum.vfpText)
            {
                typeKey = "M";
            }
        }

        public string fieldName { get; set; }

        public string fieldSqlName { get; set; }

        public vfpTypeEnum typeName { get; set; }

        public string typeKey { get; set; }

        public int tagA { get; set; }

        public int tagB { get; set; }

        public string formatFiled
        {
            get
            {
                return this.ToString();
            }
        }

        /// <summary>
        /// Renders the definition with surrounding spaces: " amount N(7,2) " for doubles, " id
        /// C(36) " for GUIDs whatever tagA holds, " name C(tagA) " for strings, and the bare key
        /// for date-time, integer and memo. It switches on typeName, so a field changed to vfpText
        /// prints as a memo.
        /// </summary>
        public override string ToString()
        {
            string mainWindow = "";
            if (this.typeName == vfpTypeEnum.vfpDouble)
            {
                mainWindow = string.Format(" {3} {0}({1},{2}) ", this.typeKey, this.tagA, this.tagB, this.fieldName);
            }
            if (this.typeName == vfpTypeEnum.vfpGuid)
            {
                mainWindow = string.Format(" {3} {0}({1}) ", this.typeKey, 36, this.tagB, this.fieldName);
            }
            if (this.typeName == vfpTypeEnum.vfpSring)
            {
                mainWindow = string.Format(" {3} {0}({1}) ", this.typeKey, this.tagA, this.tagB, this.fieldName);
            }
            if (this.typeName == vfpTypeEnum.vfpTime)
            {
                mainWindow = string.Format(" {3} {0} ", this.typeKey, this.tagA, this.tagB, this.fieldName);
            }
            if (this.typeName == vfpTypeEnum.vftInt)
            {
                mainWindow = string.Format(" {3} {0} ", this.typeKey, this.tagA, this.tagB, this.fieldName);
            }
            if (this.typeName == vfpTypeEnum.vfpText)
            {
                mainWindow = string.Format(" {3} {0} ", this.typeKey, this.tagA, this.tagB, this.fieldName);
            }
            return mainWindow;
        }
    }
}
