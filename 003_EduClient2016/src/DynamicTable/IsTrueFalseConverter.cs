/*
 * Maps a bound value to one of three display strings by parsing its text as an integer: -1 gives
 * 无, 0 gives 否, and any other integer, such as 5 or -3, gives 是.
 */
using System;

using System.Windows;
using System.Windows.Data;
using System.Globalization;

namespace EduClient2016.DynamicTable
{
    public class IsTrueFalseConverter : IValueConverter
    {

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value != null)
            {
                int v;
                // Null, text that does not parse, such as "1.5" or "abc", and numbers outside the
                // int range all fall through to 无.
                if (int.TryParse(value.ToString(), out v))
                {
                    if (v == -1)
                    {
                        return "无";
                    }
                    else if (v == 0)
                    {
                        return "否";
                    }
                    else
                        return "是";
                }
                else
                     return "无";
            }
            return "无";
        }


        public object ConvertBack(object value, Type targetType,
            object parameter, CultureInfo culture)
        {
            // Every value sent back through a two-way binding becomes -1, which Convert then shows
            // as 无.
            return -1;
        }
    }
}
