using System;
using System.Collections.Generic;
using System.Linq;

namespace EduClient2016.DynamicTable
{
    /// <summary>
    /// The fixed rows of each dynamic table, the n-th entry having DID n (and row number A n).
    /// Each table has total rows and, per type of its type list, a title row and a "data" row:
    /// the data row is the pattern that new rows of that type copy (A, DID and group).
    /// </summary>
    public static class DynamicTableStruct
    {
        private const string T = "title";
        private const string D = "data";

        /// <summary>
        /// One row a (group, rowType) or (groupA, groupB, rowType) entry, in DID order.
        /// </summary>
        private static List<TRow> Rows<TRow>(Func<int, string[], TRow> make, params string[][] rows)
        {
            return rows.Select((row, i) => make(i + 1, row)).ToList();
        }

        private static string[] R(params string[] values) { return values; }

        /// <summary>Rows of a table of one group column: its totals, then a title and a data row per type.</summary>
        private static string[][] OneGroup(string total, params string[] types)
        {
            return new[] { R(total, T), R("其中：女", T) }
                .Concat(types.SelectMany(type => new[] { R(type, T), R(type, D) })).ToArray();
        }

        public static readonly List<G311_V> g311VStruct = Rows((did, r) => new G311_V { DID = did, A = did, groupA = r[0], rowType = r[1] },
            OneGroup("普通专科生", "高中起点专科", "对口招收中职生", "五年制高职转入"));

        public static readonly List<G312_V> G312VStruct = Rows((did, r) => new G312_V { DID = did, A = did, groupA = r[0], rowType = r[1] },
            OneGroup("普通本科生", "高中起点本科", "专科起点本科", "第二学士学位"));

        public static readonly List<G315_V> G315VStruct = Rows((did, r) => new G315_V { DID = did, A = did, groupA = r[0], rowType = r[1] },
            OneGroup("网络专科生", "高中起点专科"));

        public static readonly List<G316_V> G316VStruct = Rows((did, r) => new G316_V { DID = did, A = did, groupA = r[0], rowType = r[1] },
            OneGroup("网络本科生", "高中起点本科", "专科起点本科"));

        /// <summary>
        /// Adult education: per way of study (函授, 业余, 脱产) a total, its female row, and a title and
        /// a data row per entry type; a data row's groupA prefix and groupB make its type name.
        /// </summary>
        private static string[][] Adult(string total, string level, params string[] entries)
        {
            var rows = new List<string[]> { R(total, "合计", T), R(total, "其中：女", T) };
            foreach (var way in new[] { "函授", "业余", "脱产" })
            {
                rows.Add(R(way + level, "合计", T));
                rows.Add(R(way + level, "其中：女", T));
                foreach (var entry in entries)
                {
                    rows.Add(R(way + level, entry, T));
                    rows.Add(R(way + level, entry, D));
                }
            }
            return rows.ToArray();
        }

        public static readonly List<G313_V> G313VStruct = Rows((did, r) => new G313_V { DID = did, A = did, groupA = r[0], groupB = r[1], rowType = r[2] },
            Adult("成人专科生", "专科", "高中起点专科", "专科第二学历"));

        public static readonly List<G314_V> G314VStruct = Rows((did, r) => new G314_V { DID = did, A = did, groupA = r[0], groupB = r[1], rowType = r[2] },
            Adult("成人本科生", "本科", "高中起点本科", "专科起点本科"));

        /// <summary>
        /// Postgraduates: per kind of degree a total, its female row, and a title and a data row per
        /// way of funding; a data row's groupB is its type name.
        /// </summary>
        private static string[][] Graduate(string total, string degree)
        {
            var rows = new List<string[]> { R(total, "合计", T), R(total, "其中：女", T) };
            foreach (var kind in new[] { "学术型学位", "专业学位" })
            {
                rows.Add(R(kind + degree, "合计", T));
                rows.Add(R(kind + degree, "其中：女", T));
                foreach (var funding in new[] { "国家任务", "委托培养", "自筹经费" })
                {
                    rows.Add(R(kind + degree, funding + kind + degree, T));
                    rows.Add(R(kind + degree, funding + kind + degree, D));
                }
            }
            return rows.ToArray();
        }

        public static readonly List<G317_V> G317VStruct = Rows((did, r) => new G317_V { DID = did, A = did, groupA = r[0], groupB = r[1], rowType = r[2] },
            Graduate("硕士研究生", "硕士"));

        public static readonly List<G318_V> G318VStruct = Rows((did, r) => new G318_V { DID = did, A = did, groupA = r[0], groupB = r[1], rowType = r[2] },
            Graduate("博士研究生", "博士"));

        /// <summary>A total, its female row, then per type a title, a female and a data row.</summary>
        private static string[][] ThreeRows(string total, params string[] types)
        {
            return new[] { R(total, T), R("其中：女", T) }
                .Concat(types.SelectMany(type => new[] { R(type, T), R(type, T), R(type, D) })).ToArray();
        }

        public static readonly List<G351_V> G351VStruct = Rows((did, r) => new G351_V { DID = did, A = did, groupA = r[0], rowType = r[1] },
            ThreeRows("硕士学位学生", "学术型学位硕士", "专业学位硕士"));

        public static readonly List<Z311_V> Z311_VStruct = Rows((did, r) => new Z311_V { DID = did, A = did, groupA = r[0], rowType = r[1] },
            ThreeRows("中职学生", "调整后中职全日制学生", "调整后中职非全日制学生", "普通中专学生", "成人中专全日制学生", "成人中专非全日制学生", "职业高中学生"));

        /// <summary>
        /// Areas: a title and a data row per kind of property, the later kinds under one title row
        /// (DID 5) for what the school uses but does not own.
        /// </summary>
        private static string[][] Areas(string owned, string unregistered, string notOwned, params string[] others)
        {
            var rows = new List<string[]> { R(owned, T), R(owned, D), R(unregistered, T), R(unregistered, D), R(notOwned, T) };
            foreach (var other in others)
            {
                rows.Add(R(other, T));
                rows.Add(R(other, D));
            }
            return rows.ToArray();
        }

        public static readonly List<G921_V> G921VStruct = Rows((did, r) => new G921_V { DID = did, A = did, GroupA = r[0], RowType = r[1] },
            Areas("学校产权校舍建筑面积", "以学校名义立项并已竣工，但未取得房屋所有权证的校舍建筑面积", "非学校产权独立使用校舍建筑面积",
                "独立学院中高校的产权校舍建筑面积", "独立学院中出资方的产权校舍建筑面积", "民办高校出资方提供的产权校舍建筑面积", "借、租用其他单位的校舍建筑面积"));

        public static readonly List<G922_V> G922VStruct = Rows((did, r) => new G922_V { DID = did, A = did, GroupA = r[0], RowType = r[1] },
            Areas("学校产权占地面积", "土地已购置，但未取得国有土地使用证的占地面积", "非学校产权独立使用占地面积",
                "独立学院中高校的土地面积", "独立学院中出资方的土地面积", "民办高校出资方提供的土地面积", "借、租用其他单位的土地面积"));
    }
}
