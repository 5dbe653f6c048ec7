/*
 * Supplies fixed choice lists for the client. dutyScope depends on the current user, and
 * getSchoolTypeGroup queries the school-type code table. The other properties return constant
 * lists. Every member builds a new list on each call, so callers can change the result without
 * affecting later calls.
 */
using ALF.MSSQL;
using System.Collections.Generic;
using System.Linq;

namespace EduClient2016
{
    class EnumData
    {
        /// <summary>
        /// 填报授权范围
        /// </summary>
        public static List<string> dutyScope
        {
            get
            {
                List<string> list = new List<string>();
                // With no user logged in, all three education scopes are offered.
                if (EduClientTools.CurrentUser == null)
                {
                    list.Add("基础教育");
                    list.Add("中等职业教育");
                    list.Add("高等教育");
                    return list;
                }
                // The value "管理" grants all three scopes; any other value becomes the only entry,
                // exactly as stored.
                if (EduClientTools.CurrentUser.dutyScope == "管理")
                {
                    list.Add("基础教育");
                    list.Add("中等职业教育");
                    list.Add("高等教育");
                }
                else
                {
                    list.Add(EduClientTools.CurrentUser.dutyScope);
                }
                return list;
            }
        }
        /// <summary>
        /// 模板业务分组
        /// </summary>
        public static List<string> templateBusinessGroup
        {
            get
            {
                // "全部" comes first, which fits its use as a no-filter option.
                List<string> list = new List<string>
                {
                    "全部", "学校", "班级", "学生", "教师", "办学条件", "其他"
                };
                return list;
            }
        }
        /// <summary>
        /// 表达式分析报告
        /// </summary>
        public static List<string> analysisType
        {
            get
            {
                List<string> list = new List<string>
                {
                    "采集", "统计", "区划"
                };
                return list;
            }
        }
        public static List<string> getSchoolTypeGroup(string schoolType)
        {
            // Takes the distinct group names of the school types with the given attribute; an
            // unknown attribute yields no names.
            List<string> rows = EduClientTools.DataDB.codeSchoolType.Where(p => p.schoolAttrib == schoolType).OrderBy(p=>p.sequenceID).Select(p => p.schoolTypeGroup).Distinct().ToList();
            // "全部" is always at index 0. For an attribute with groups X and Y, the result is
            // ["全部", X, Y]; for an unknown attribute, it is just ["全部"].
            rows.Insert(0, "全部");
            return rows;
        }
    }
}
