/*
 * Holds one row of values keyed by source column name and turns each raw string into the literal
 * that an insert statement needs. Assigning value recomputes formatValue at once, and that
 * formatting can also widen the shared vfpField or change its type. The values set across rows
 * therefore decide the final column definition.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Jaltavia.MsOffice
{
    public class vfpRow
    {
        public List<vfpFieldValue> valueList { get; set; }

        /// <summary>
        /// Updates the first entry whose field has this source name, then returns; an unknown name
        /// changes nothing. A null name prints "!!", and the search still runs.
        /// </summary>
        public void setValue(string fieldSqlName, string filedValue)
        {
            if (fieldSqlName == null)
            {
                Console.WriteLine("!!");
            }
            foreach (vfpFieldValue fv in this.valueList)
            {
                if (fv.vfpField.fieldSqlName == fieldSqlName)
                {
                    fv.value = filedValue;
                    return;
                }
            }
        }

        /// <summary>
        /// Returns the matching entry, or null when no field has that source name.
        /// </summary>
        public vfpFieldValue getValue(string fieldSqlName)
        {
            foreach (vfpFieldValue fv in this.valueList)
            {
                if (fv.vfpField.fieldSqlName == fieldSqlName)
                {
                    return fv;
                }
            }
            return null;
        }
    }

    public class vfpFieldValue
    {
        private string _value = null;

        public vfpField vfpField { get; set; }

        public string value
        {
            get
            {
                return this._value;
            }
            set
            {
                this._value = value;
                // formatValue is recomputed on each assignment to value.
                this.formatValue = this.createFormatValue();
            }
        }
        public string formatValue { get; set; }

        private string createFormatValue()
        {
            // Numbers: an empty value becomes 0. Otherwise the characters before and after the
            // point are counted, so "123.45" raises tagA to at least 5 and tagB to at least 2, and
            // a minus sign counts toward tagA. Beyond 18 (0x12) the field turns into a memo and
            // the value is quoted.
            if (this.vfpField.typeName == vfpTypeEnum.vfpDouble)
            {
                if (this.value == "")
                {
                    return "0";
                }
                List<string> ss = this.value.Split(new char[]
                {
                '.'
                }).ToList<string>();
                if (ss.Count == 1)
                {
                    if (this.vfpField.tagA < ss[0].Length)
                    {
                        this.vfpField.tagA = ss[0].Length;
                    }
                }
                if (ss.Count == 2)
                {
                    if (this.vfpField.tagA < ss[0].Length + ss[1].Length)
                    {
                        this.vfpField.tagA = ss[0].Length + ss[1].Length;
                    }
                    if (this.vfpField.tagB < ss[1].Length)
                    {
                        this.vfpField.tagB = ss[1].Length;
                    }
                }
                if (this.vfpField.tagA > 0x12)
                {
                    this.vfpField.typeName = vfpTypeEnum.vfpText;
                    this.vfpField.typeKey = "M";
                    return string.Format("'{0}'", this.value);
                }
                else
                    return this.value;
            }
            if (this.vfpField.typeName == vfpTypeEnum.vfpGuid)
            {
                return string.Format("'{0}'", this.value);
            }
            // Strings raise tagA to the getStringLong width. At 254 (0xfe) or more the width is
            // capped at 254 and the text is replaced by a fixed marker around its first 50
            // characters; such a width implies at least 127 characters, so Substring has enough.
            // Line breaks, quotes and commas become '?' before the value is quoted.
            if (this.vfpField.typeName == vfpTypeEnum.vfpSring)
            {
                string formated = this.value;
                int num = vfpAdapter.getStringLong(this.value);
                if (this.vfpField.tagA < num)
                {
                    this.vfpField.tagA = num;
                }
                if (num >= 0xfe)
                {
                    this.vfpField.tagA = 0xfe;
                    string shortString = this.value.Substring(0, 50);
                    formated = string.Format("[字数过长被截断]{0}[...{1}个字符]", shortString, this.vfpField.tagA);
                }
                formated = formated.Replace("\n", "?");
                formated = formated.Replace("\r", "?");
                formated = formated.Replace("'", "?");
                formated = formated.Replace(",", "?");
                return string.Format("'{0}'", formated);
            }
            // Dates: an empty value gives a fixed fallback literal; any other value is parsed with
            // the current culture and written as a strict date-time literal {^yyyy-MM-dd
            // HH:mm:ss}.
            if (this.vfpField.typeName == vfpTypeEnum.vfpTime)
            {
                if (this.value == "")
                {
                    return "{^2000-01-01 00:00:00}";
                }
                DateTime tempTime = DateTime.Parse(this.value);
                string tempS = tempTime.ToString("yyyy-MM-dd HH:mm:ss");
                return "{^" + tempS + "}";
            }
            if (this.vfpField.typeName == vfpTypeEnum.vftInt)
            {
                // Integer text longer than 9 characters, e.g. "1234567890" or "-123456789",
                // switches the field to memo and is quoted; later values for that field then take
                // the final branch.
                if (this.value.Length > 9)
                {
                    this.vfpField.typeName = vfpTypeEnum.vfpText;
                    this.vfpField.typeKey = "M";
                    return string.Format("'{0}'", this.value);
                }
                if (this.value == "")
                {
                    return "0";
                }
                return this.value;
            }
            // Memo fields and any other type are quoted after the same '?' replacement, and a null
            // value is treated as empty.
            return string.Format("'{0}'", (this.value ?? "").Replace("\n", "?").Replace("\r", "?").Replace("'", "?").Replace(",", "?"));
        }

        public vfpFieldValue(vfpField vfpField)
        {
            this.vfpField = vfpField;

        }

        public override string ToString()
        {
            return this.formatValue;
        }
    }
}
