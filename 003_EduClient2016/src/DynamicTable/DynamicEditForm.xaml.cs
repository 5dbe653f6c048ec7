/*
 * Converts integer status codes into display strings for a data binding, and converts some of
 * those strings back. The two directions are not exact inverses: several codes share a display
 * string.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace EduClient2016.DynamicTable
{
    public class isConvertTrueFase : System.Windows.Data.IValueConverter
    {


        /// <summary>
        /// The value is parsed from its ToString. For example, "1" gives "是", "-3" gives "全部" and
        /// -9 gives "*". Null, non-numeric input and unlisted numbers all give "".
        /// </summary>
        public object Convert(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value != null)
            {
                int l;
                if (Int32.TryParse(value.ToString(), out l))
                {
                    if (l == 0) return "否";
                    if (l == 1) return "是";
                    if (l == -1)
                        return "";
                    if (l == -2)
                        return "";
                    if (l == -3)
                        return "全部";
                    if(l==-9)
                        return "*";
                }
            }
            return "";
        }
        /// <summary>
        /// Non-string values and unlisted text return -1. For example, -2 displays as "" and
        /// converts back to -1, and "*" also converts back to -1.
        /// </summary>
        public object ConvertBack(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value is string)
            {
                if ((string)value == "是") return 1;
                if ((string)value == "否") return 0;
                if ((string)value == "none")
                    return -1;
                if ((string)value=="未填写")
                    return -2;
                if ((string)value == "全部")
                    return -3;
            }
            return -1;
        }
    }
}
