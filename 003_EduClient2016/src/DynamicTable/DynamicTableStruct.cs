/*
 * Each property builds, on every read, a new list of new row objects for one dynamic table type,
 * with no cache and no state shared between properties, so the properties can be read in any order
 * and a caller may change the rows it gets without touching any other caller's rows. In every
 * list, DID and A both equal the row's position counted from 1, and the rows are listed in that
 * order. The student tables tell rows apart by rowType and by groupA and groupB. The two area
 * tables use capitalised GroupA and RowType and add a code C.
 */
using System.Collections.Generic;

namespace EduClient2016.DynamicTable
{
    /// <summary>
    /// The fixed rows of each dynamic table, the n-th row having DID n and row number A n. Title
    /// rows carry their label in B; a data row is the pattern that new rows of its type copy, with
    /// an empty code D (and E 0 where the save check reads it). Each read hands out new rows, so
    /// the rows of one form are not those of the next.
    /// </summary>
    public static class DynamicTableStruct
    {
        /// <summary>
        /// Totals, then per type a title row and a data row: the data row is the pattern that new rows
        /// of that type copy (A, DID and groupA).
        /// </summary>
        public static List<G311_V> g311VStruct
        {
            // The list is built fresh inside the getter, so two reads return two separate lists of
            // eight rows, and changing one list leaves the other unchanged.
            get
            {
                // The first three rows are titles; after them each type is a title and a data row
                // sharing one groupA. For example, DID 3 and DID 4 both carry groupA "高中起点专科", and
                // DID 4 is the row that new rows of that type copy. Data rows leave B unset and
                // set E to 0; title rows set B to their label and leave E unset.
                return new List<G311_V>
                {
                    new G311_V { DID = 1, A = 1, groupA = "普通专科生", B = "普通专科生", D = "", rowType = "title" },
                    new G311_V { DID = 2, A = 2, groupA = "其中：女", B = "其中：女", D = "", rowType = "title" },
                    new G311_V { DID = 3, A = 3, groupA = "高中起点专科", B = "高中起点专科", D = "", rowType = "title" },
                    new G311_V { DID = 4, A = 4, groupA = "高中起点专科", D = "", E = 0, rowType = "data" },
                    new G311_V { DID = 5, A = 5, groupA = "对口招收中职生", B = "对口招收中职生", D = "", rowType = "title" },
                    new G311_V { DID = 6, A = 6, groupA = "对口招收中职生", D = "", E = 0, rowType = "data" },
                    new G311_V { DID = 7, A = 7, groupA = "五年制高职转入", B = "五年制高职转入", D = "", rowType = "title" },
                    new G311_V { DID = 8, A = 8, groupA = "五年制高职转入", D = "", E = 0, rowType = "data" },
                };
            }
        }

        /// <summary>
        /// Same layout as g311VStruct, eight rows long, with the undergraduate entry types in place
        /// of the college ones.
        /// </summary>
        public static List<G312_V> G312VStruct
        {
            // Like the other getters, this one returns a new list on every read.
            get
            {
                // The type pairs are DID 3 and 4, 5 and 6, and 7 and 8. In each pair the title row
                // carries the label in B and the data row sets E to 0.
                return new List<G312_V>
                {
                    new G312_V { DID = 1, A = 1, groupA = "普通本科生", B = "普通本科生", D = "", rowType = "title" },
                    new G312_V { DID = 2, A = 2, groupA = "其中：女", B = "其中：女", D = "", rowType = "title" },
                    new G312_V { DID = 3, A = 3, groupA = "高中起点本科", B = "高中起点本科", D = "", rowType = "title" },
                    new G312_V { DID = 4, A = 4, groupA = "高中起点本科", D = "", E = 0, rowType = "data" },
                    new G312_V { DID = 5, A = 5, groupA = "专科起点本科", B = "专科起点本科", D = "", rowType = "title" },
                    new G312_V { DID = 6, A = 6, groupA = "专科起点本科", D = "", E = 0, rowType = "data" },
                    new G312_V { DID = 7, A = 7, groupA = "第二学士学位", B = "第二学士学位", D = "", rowType = "title" },
                    new G312_V { DID = 8, A = 8, groupA = "第二学士学位", D = "", E = 0, rowType = "data" },
                };
            }
        }

        /// <summary>
        /// A four-row table with a single entry type: three title rows, then one data row.
        /// </summary>
        public static List<G315_V> G315VStruct
        {
            // Returns a new list on every read.
            get
            {
                // Unlike the G311 and G312 data rows, the data row here (DID 4) does not set E, so
                // E keeps whatever value G315_V gives it by default.
                return new List<G315_V>
                {
                    new G315_V { DID = 1, A = 1, groupA = "网络专科生", B = "网络专科生", D = "", rowType = "title" },
                    new G315_V { DID = 2, A = 2, groupA = "其中：女", B = "其中：女", D = "", rowType = "title" },
                    new G315_V { DID = 3, A = 3, groupA = "高中起点专科", B = "高中起点专科", D = "", rowType = "title" },
                    new G315_V { DID = 4, A = 4, groupA = "高中起点专科", D = "", rowType = "data" },
                };
            }
        }

        /// <summary>
        /// Six rows: two leading title rows, then two types of title and data pairs.
        /// </summary>
        public static List<G316_V> G316VStruct
        {
            // Returns a new list on every read.
            get
            {
                // As in G315, the data rows (DID 4 and DID 6) do not set E. Only groupA and
                // rowType tell each data row apart from the title row above it.
                return new List<G316_V>
                {
                    new G316_V { DID = 1, A = 1, groupA = "网络本科生", B = "网络本科生", D = "", rowType = "title" },
                    new G316_V { DID = 2, A = 2, groupA = "其中：女", B = "其中：女", D = "", rowType = "title" },
                    new G316_V { DID = 3, A = 3, groupA = "高中起点本科", B = "高中起点本科", D = "", rowType = "title" },
                    new G316_V { DID = 4, A = 4, groupA = "高中起点本科", D = "", rowType = "data" },
                    new G316_V { DID = 5, A = 5, groupA = "专科起点本科", B = "专科起点本科", D = "", rowType = "title" },
                    new G316_V { DID = 6, A = 6, groupA = "专科起点本科", D = "", rowType = "data" },
                };
            }
        }

        /// <summary>
        /// Adult education: per way of study (函授, 业余, 脱产) a total, its female row, and a title and a
        /// data row per entry type; a data row's groupA prefix and groupB make its type name.
        /// </summary>
        public static List<G313_V> G313VStruct
        {
            // Each read yields twenty new rows: the two leading rows, plus six rows for each of
            // the three ways of study, so 2 + 3 × 6 = 20.
            get
            {
                // Within one way of study, groupB separates the rows. "合计" marks its total, "其中：女"
                // its female row, and the entry type names the title and data pair. For example,
                // DID 5 and DID 6 share groupA "函授专科" and groupB "高中起点专科", and only DID 6 has
                // rowType "data" and E = 0. The two leading rows also carry groupB, even though
                // they belong to no way of study.
                return new List<G313_V>
                {
                    new G313_V { DID = 1, A = 1, groupA = "成人专科生", groupB = "合计", B = "成人专科生", D = "", rowType = "title" },
                    new G313_V { DID = 2, A = 2, groupA = "成人专科生", groupB = "其中：女", B = "其中：女", D = "", rowType = "title" },
                    new G313_V { DID = 3, A = 3, groupA = "函授专科", groupB = "合计", B = "函授专科", D = "", rowType = "title" },
                    new G313_V { DID = 4, A = 4, groupA = "函授专科", groupB = "其中：女", B = "其中：女", D = "", rowType = "title" },
                    new G313_V { DID = 5, A = 5, groupA = "函授专科", groupB = "高中起点专科", B = "高中起点专科", D = "", rowType = "title" },
                    new G313_V { DID = 6, A = 6, groupA = "函授专科", groupB = "高中起点专科", D = "", E = 0, rowType = "data" },
                    new G313_V { DID = 7, A = 7, groupA = "函授专科", groupB = "专科第二学历", B = "专科第二学历", D = "", rowType = "title" },
                    new G313_V { DID = 8, A = 8, groupA = "函授专科", groupB = "专科第二学历", D = "", E = 0, rowType = "data" },
                    new G313_V { DID = 9, A = 9, groupA = "业余专科", groupB = "合计", B = "业余专科", D = "", rowType = "title" },
                    new G313_V { DID = 10, A = 10, groupA = "业余专科", groupB = "其中：女", B = "其中：女", D = "", rowType = "title" },
                    new G313_V { DID = 11, A = 11, groupA = "业余专科", groupB = "高中起点专科", B = "高中起点专科", D = "", rowType = "title" },
                    new G313_V { DID = 12, A = 12, groupA = "业余专科", groupB = "高中起点专科", D = "", E = 0, rowType = "data" },
                    new G313_V { DID = 13, A = 13, groupA = "业余专科", groupB = "专科第二学历", B = "专科第二学历", D = "", rowType = "title" },
                    new G313_V { DID = 14, A = 14, groupA = "业余专科", groupB = "专科第二学历", D = "", E = 0, rowType = "data" },
                    new G313_V { DID = 15, A = 15, groupA = "脱产专科", groupB = "合计", B = "脱产专科", D = "", rowType = "title" },
                    new G313_V { DID = 16, A = 16, groupA = "脱产专科", groupB = "其中：女", B = "其中：女", D = "", rowType = "title" },
                    new G313_V { DID = 17, A = 17, groupA = "脱产专科", groupB = "高中起点专科", B = "高中起点专科", D = "", rowType = "title" },
                    new G313_V { DID = 18, A = 18, groupA = "脱产专科", groupB = "高中起点专科", D = "", E = 0, rowType = "data" },
                    new G313_V { DID = 19, A = 19, groupA = "脱产专科", groupB = "专科第二学历", B = "专科第二学历", D = "", rowType = "title" },
                    new G313_V { DID = 20, A = 20, groupA = "脱产专科", groupB = "专科第二学历", D = "", E = 0, rowType = "data" },
                };
            }
        }

        /// <summary>
        /// Same shape as G313VStruct, again twenty rows, with undergraduate entry types in place of
        /// the college ones.
        /// </summary>
        public static List<G314_V> G314VStruct
        {
            // Returns a new list on every read.
            get
            {
                // For each way of study the order is total, female row, the 高中起点本科 title and data
                // rows, then the 专科起点本科 title and data rows. This gives the data rows DID 6, 8,
                // 12, 14, 18 and 20.
                return new List<G314_V>
                {
                    new G314_V { DID = 1, A = 1, groupA = "成人本科生", groupB = "合计", B = "成人本科生", D = "", rowType = "title" },
                    new G314_V { DID = 2, A = 2, groupA = "成人本科生", groupB = "其中：女", B = "其中：女", D = "", rowType = "title" },
                    new G314_V { DID = 3, A = 3, groupA = "函授本科", groupB = "合计", B = "函授本科", D = "", rowType = "title" },
                    new G314_V { DID = 4, A = 4, groupA = "函授本科", groupB = "其中：女", B = "其中：女", D = "", rowType = "title" },
                    new G314_V { DID = 5, A = 5, groupA = "函授本科", groupB = "高中起点本科", B = "高中起点本科", D = "", rowType = "title" },
                    new G314_V { DID = 6, A = 6, groupA = "函授本科", groupB = "高中起点本科", D = "", E = 0, rowType = "data" },
                    new G314_V { DID = 7, A = 7, groupA = "函授本科", groupB = "专科起点本科", B = "专科起点本科", D = "", rowType = "title" },
                    new G314_V { DID = 8, A = 8, groupA = "函授本科", groupB = "专科起点本科", D = "", E = 0, rowType = "data" },
                    new G314_V { DID = 9, A = 9, groupA = "业余本科", groupB = "合计", B = "业余本科", D = "", rowType = "title" },
                    new G314_V { DID = 10, A = 10, groupA = "业余本科", groupB = "其中：女", B = "其中：女", D = "", rowType = "title" },
                    new G314_V { DID = 11, A = 11, groupA = "业余本科", groupB = "高中起点本科", B = "高中起点本科", D = "", rowType = "title" },
                    new G314_V { DID = 12, A = 12, groupA = "业余本科", groupB = "高中起点本科", D = "", E = 0, rowType = "data" },
                    new G314_V { DID = 13, A = 13, groupA = "业余本科", groupB = "专科起点本科", B = "专科起点本科", D = "", rowType = "title" },
                    new G314_V { DID = 14, A = 14, groupA = "业余本科", groupB = "专科起点本科", D = "", E = 0, rowType = "data" },
                    new G314_V { DID = 15, A = 15, groupA = "脱产本科", groupB = "合计", B = "脱产本科", D = "", rowType = "title" },
                    new G314_V { DID = 16, A = 16, groupA = "脱产本科", groupB = "其中：女", B = "其中：女", D = "", rowType = "title" },
                    new G314_V { DID = 17, A = 17, groupA = "脱产本科", groupB = "高中起点本科", B = "高中起点本科", D = "", rowType = "title" },
                    new G314_V { DID = 18, A = 18, groupA = "脱产本科", groupB = "高中起点本科", D = "", E = 0, rowType = "data" },
                    new G314_V { DID = 19, A = 19, groupA = "脱产本科", groupB = "专科起点本科", B = "专科起点本科", D = "", rowType = "title" },
                    new G314_V { DID = 20, A = 20, groupA = "脱产本科", groupB = "专科起点本科", D = "", E = 0, rowType = "data" },
                };
            }
        }

        /// <summary>
        /// Postgraduates: per kind of degree a total, its female row, and a title and a data row per
        /// way of funding; a data row's groupB is its type name.
        /// </summary>
        public static List<G317_V> G317VStruct
        {
            // Eighteen rows: the two leading rows, plus eight for each of the two kinds of degree.
            // Those eight are a total, a female row and three funding title and data pairs, so 2 +
            // 2 × 8 = 18.
            get
            {
                // The female row of each kind (DID 4 and DID 12) has groupB "其中：女", the same value
                // as the leading female row DID 2. So groupA is needed to tell these three rows
                // apart.
                return new List<G317_V>
                {
                    new G317_V { DID = 1, A = 1, groupA = "硕士研究生", groupB = "合计", B = "硕士研究生", D = "", rowType = "title" },
                    new G317_V { DID = 2, A = 2, groupA = "硕士研究生", groupB = "其中：女", B = "其中：女", D = "", rowType = "title" },
                    new G317_V { DID = 3, A = 3, groupA = "学术型学位硕士", groupB = "合计", B = "学术型学位硕士", D = "", rowType = "title" },
                    new G317_V { DID = 4, A = 4, groupA = "学术型学位硕士", groupB = "其中：女", B = "其中：女", D = "", rowType = "title" },
                    new G317_V { DID = 5, A = 5, groupA = "学术型学位硕士", groupB = "国家任务学术型学位硕士", B = "国家任务学术型学位硕士", D = "", rowType = "title" },
                    new G317_V { DID = 6, A = 6, groupA = "学术型学位硕士", groupB = "国家任务学术型学位硕士", D = "", E = 0, rowType = "data" },
                    new G317_V { DID = 7, A = 7, groupA = "学术型学位硕士", groupB = "委托培养学术型学位硕士", B = "委托培养学术型学位硕士", D = "", rowType = "title" },
                    new G317_V { DID = 8, A = 8, groupA = "学术型学位硕士", groupB = "委托培养学术型学位硕士", D = "", E = 0, rowType = "data" },
                    new G317_V { DID = 9, A = 9, groupA = "学术型学位硕士", groupB = "自筹经费学术型学位硕士", B = "自筹经费学术型学位硕士", D = "", rowType = "title" },
                    new G317_V { DID = 10, A = 10, groupA = "学术型学位硕士", groupB = "自筹经费学术型学位硕士", D = "", E = 0, rowType = "data" },
                    new G317_V { DID = 11, A = 11, groupA = "专业学位硕士", groupB = "合计", B = "专业学位硕士", D = "", rowType = "title" },
                    new G317_V { DID = 12, A = 12, groupA = "专业学位硕士", groupB = "其中：女", B = "其中：女", D = "", rowType = "title" },
                    new G317_V { DID = 13, A = 13, groupA = "专业学位硕士", groupB = "国家任务专业学位硕士", B = "国家任务专业学位硕士", D = "", rowType = "title" },
                    new G317_V { DID = 14, A = 14, groupA = "专业学位硕士", groupB = "国家任务专业学位硕士", D = "", E = 0, rowType = "data" },
                    new G317_V { DID = 15, A = 15, groupA = "专业学位硕士", groupB = "委托培养专业学位硕士", B = "委托培养专业学位硕士", D = "", rowType = "title" },
                    new G317_V { DID = 16, A = 16, groupA = "专业学位硕士", groupB = "委托培养专业学位硕士", D = "", E = 0, rowType = "data" },
                    new G317_V { DID = 17, A = 17, groupA = "专业学位硕士", groupB = "自筹经费专业学位硕士", B = "自筹经费专业学位硕士", D = "", rowType = "title" },
                    new G317_V { DID = 18, A = 18, groupA = "专业学位硕士", groupB = "自筹经费专业学位硕士", D = "", E = 0, rowType = "data" },
                };
            }
        }

        /// <summary>
        /// As G317, but the female row of a kind of degree carries the kind in its groupB, as the
        /// control's type views look for it.
        /// </summary>
        public static List<G318_V> G318VStruct
        {
            // Returns a new list on every read, eighteen rows long, laid out DID for DID like
            // G317VStruct.
            get
            {
                // Only DID 4 and DID 12 differ from G317 in shape: their groupB is the kind name
                // followed by "其中：女", while B stays "其中：女" for display. The data rows are DID 6,
                // 8, 10, 14, 16 and 18, each with E = 0.
                return new List<G318_V>
                {
                    new G318_V { DID = 1, A = 1, groupA = "博士研究生", groupB = "合计", B = "博士研究生", D = "", rowType = "title" },
                    new G318_V { DID = 2, A = 2, groupA = "博士研究生", groupB = "其中：女", B = "其中：女", D = "", rowType = "title" },
                    new G318_V { DID = 3, A = 3, groupA = "学术型学位博士", groupB = "合计", B = "学术型学位博士", D = "", rowType = "title" },
                    new G318_V { DID = 4, A = 4, groupA = "学术型学位博士", groupB = "学术型学位博士其中：女", B = "其中：女", D = "", rowType = "title" },
                    new G318_V { DID = 5, A = 5, groupA = "学术型学位博士", groupB = "国家任务学术型学位博士", B = "国家任务学术型学位博士", D = "", rowType = "title" },
                    new G318_V { DID = 6, A = 6, groupA = "学术型学位博士", groupB = "国家任务学术型学位博士", D = "", E = 0, rowType = "data" },
                    new G318_V { DID = 7, A = 7, groupA = "学术型学位博士", groupB = "委托培养学术型学位博士", B = "委托培养学术型学位博士", D = "", rowType = "title" },
                    new G318_V { DID = 8, A = 8, groupA = "学术型学位博士", groupB = "委托培养学术型学位博士", D = "", E = 0, rowType = "data" },
                    new G318_V { DID = 9, A = 9, groupA = "学术型学位博士", groupB = "自筹经费学术型学位博士", B = "自筹经费学术型学位博士", D = "", rowType = "title" },
                    new G318_V { DID = 10, A = 10, groupA = "学术型学位博士", groupB = "自筹经费学术型学位博士", D = "", E = 0, rowType = "data" },
                    new G318_V { DID = 11, A = 11, groupA = "专业学位博士", groupB = "合计", B = "专业学位博士", D = "", rowType = "title" },
                    new G318_V { DID = 12, A = 12, groupA = "专业学位博士", groupB = "专业学位博士其中：女", B = "其中：女", D = "", rowType = "title" },
                    new G318_V { DID = 13, A = 13, groupA = "专业学位博士", groupB = "国家任务专业学位博士", B = "国家任务专业学位博士", D = "", rowType = "title" },
                    new G318_V { DID = 14, A = 14, groupA = "专业学位博士", groupB = "国家任务专业学位博士", D = "", E = 0, rowType = "data" },
                    new G318_V { DID = 15, A = 15, groupA = "专业学位博士", groupB = "委托培养专业学位博士", B = "委托培养专业学位博士", D = "", rowType = "title" },
                    new G318_V { DID = 16, A = 16, groupA = "专业学位博士", groupB = "委托培养专业学位博士", D = "", E = 0, rowType = "data" },
                    new G318_V { DID = 17, A = 17, groupA = "专业学位博士", groupB = "自筹经费专业学位博士", B = "自筹经费专业学位博士", D = "", rowType = "title" },
                    new G318_V { DID = 18, A = 18, groupA = "专业学位博士", groupB = "自筹经费专业学位博士", D = "", E = 0, rowType = "data" },
                };
            }
        }

        /// <summary>
        /// A total, its female row, then per type a title, a female and a data row.
        /// </summary>
        public static List<G351_V> G351VStruct
        {
            // Eight rows: the two leading rows, then three rows for each of the two kinds, so 2 +
            // 2 × 3 = 8.
            get
            {
                // There is no groupB here. A kind's title row, female row and data row all share
                // its groupA; the female row is marked by B "其中：女", and the data row by rowType
                // "data" with B left unset. For example, DID 3, 4 and 5 all carry groupA
                // "学术型学位硕士".
                return new List<G351_V>
                {
                    new G351_V { DID = 1, A = 1, groupA = "硕士学位学生", B = "硕士学位学生", D = "", rowType = "title" },
                    new G351_V { DID = 2, A = 2, groupA = "其中：女", B = "其中：女", D = "", rowType = "title" },
                    new G351_V { DID = 3, A = 3, groupA = "学术型学位硕士", B = "学术型学位硕士", D = "", rowType = "title" },
                    new G351_V { DID = 4, A = 4, groupA = "学术型学位硕士", B = "其中：女", D = "", rowType = "title" },
                    new G351_V { DID = 5, A = 5, groupA = "学术型学位硕士", D = "", E = 0, rowType = "data" },
                    new G351_V { DID = 6, A = 6, groupA = "专业学位硕士", B = "专业学位硕士", D = "", rowType = "title" },
                    new G351_V { DID = 7, A = 7, groupA = "专业学位硕士", B = "其中：女", D = "", rowType = "title" },
                    new G351_V { DID = 8, A = 8, groupA = "专业学位硕士", D = "", E = 0, rowType = "data" },
                };
            }
        }

        /// <summary>
        /// Twenty rows in the same three-per-kind pattern as G351VStruct, for six kinds: 2 + 6 × 3
        /// = 20.
        /// </summary>
        public static List<Z311_V> Z311_VStruct
        {
            // Returns a new list on every read.
            get
            {
                // Each kind takes three rows in a row: title, female row, then data row. So the
                // data rows fall on DID 5, 8, 11, 14, 17 and 20, each with E = 0 and with groupA
                // naming its kind.
                return new List<Z311_V>
                {
                    new Z311_V { DID = 1, A = 1, groupA = "中职学生", B = "中职学生", D = "", rowType = "title" },
                    new Z311_V { DID = 2, A = 2, groupA = "其中：女", B = "其中：女", D = "", rowType = "title" },
                    new Z311_V { DID = 3, A = 3, groupA = "调整后中职全日制学生", B = "调整后中职全日制学生", D = "", rowType = "title" },
                    new Z311_V { DID = 4, A = 4, groupA = "调整后中职全日制学生", B = "其中：女", D = "", rowType = "title" },
                    new Z311_V { DID = 5, A = 5, groupA = "调整后中职全日制学生", D = "", E = 0, rowType = "data" },
                    new Z311_V { DID = 6, A = 6, groupA = "调整后中职非全日制学生", B = "调整后中职非全日制学生", D = "", rowType = "title" },
                    new Z311_V { DID = 7, A = 7, groupA = "调整后中职非全日制学生", B = "其中：女", D = "", rowType = "title" },
                    new Z311_V { DID = 8, A = 8, groupA = "调整后中职非全日制学生", D = "", E = 0, rowType = "data" },
                    new Z311_V { DID = 9, A = 9, groupA = "普通中专学生", B = "普通中专学生", D = "", rowType = "title" },
                    new Z311_V { DID = 10, A = 10, groupA = "普通中专学生", B = "其中：女", D = "", rowType = "title" },
                    new Z311_V { DID = 11, A = 11, groupA = "普通中专学生", D = "", E = 0, rowType = "data" },
                    new Z311_V { DID = 12, A = 12, groupA = "成人中专全日制学生", B = "成人中专全日制学生", D = "", rowType = "title" },
                    new Z311_V { DID = 13, A = 13, groupA = "成人中专全日制学生", B = "其中：女", D = "", rowType = "title" },
                    new Z311_V { DID = 14, A = 14, groupA = "成人中专全日制学生", D = "", E = 0, rowType = "data" },
                    new Z311_V { DID = 15, A = 15, groupA = "成人中专非全日制学生", B = "成人中专非全日制学生", D = "", rowType = "title" },
                    new Z311_V { DID = 16, A = 16, groupA = "成人中专非全日制学生", B = "其中：女", D = "", rowType = "title" },
                    new Z311_V { DID = 17, A = 17, groupA = "成人中专非全日制学生", D = "", E = 0, rowType = "data" },
                    new Z311_V { DID = 18, A = 18, groupA = "职业高中学生", B = "职业高中学生", D = "", rowType = "title" },
                    new Z311_V { DID = 19, A = 19, groupA = "职业高中学生", B = "其中：女", D = "", rowType = "title" },
                    new Z311_V { DID = 20, A = 20, groupA = "职业高中学生", D = "", E = 0, rowType = "data" },
                };
            }
        }

        /// <summary>
        /// Areas: a title and a data row per kind of property, the later kinds under one title row (DID
        /// 5) for what the school uses but does not own. C orders the rows: a title row's code is a
        /// multiple of 100, its data rows follow it.
        /// </summary>
        public static List<G921_V> G921VStruct
        {
            // Returns a new list of thirteen rows on every read. The row class here uses the
            // capitalised GroupA and RowType, and its data rows set B to the same label as their
            // title.
            get
            {
                // C is a three-digit string for every row, so ordering by text gives the same
                // order as ordering by number. For example, "201" follows title "200" and comes
                // before "300". DID 5 (C "300") is a title with no data row of its own: the next
                // code is "400", which starts another kind with its own data row "401". No row
                // sets E.
                return new List<G921_V>
                {
                    new G921_V { DID = 1, A = 1, GroupA = "学校产权校舍建筑面积", B = "学校产权校舍建筑面积", C = "100", D = "", RowType = "title" },
                    new G921_V { DID = 2, A = 2, GroupA = "学校产权校舍建筑面积", B = "学校产权校舍建筑面积", C = "101", D = "", RowType = "data" },
                    new G921_V { DID = 3, A = 3, GroupA = "以学校名义立项并已竣工，但未取得房屋所有权证的校舍建筑面积", B = "以学校名义立项并已竣工，但未取得房屋所有权证的校舍建筑面积", C = "200", D = "", RowType = "title" },
                    new G921_V { DID = 4, A = 4, GroupA = "以学校名义立项并已竣工，但未取得房屋所有权证的校舍建筑面积", B = "以学校名义立项并已竣工，但未取得房屋所有权证的校舍建筑面积", C = "201", D = "", RowType = "data" },
                    new G921_V { DID = 5, A = 5, GroupA = "非学校产权独立使用校舍建筑面积", B = "非学校产权独立使用校舍建筑面积", C = "300", D = "", RowType = "title" },
                    new G921_V { DID = 6, A = 6, GroupA = "独立学院中高校的产权校舍建筑面积", B = "独立学院中高校的产权校舍建筑面积", C = "400", D = "", RowType = "title" },
                    new G921_V { DID = 7, A = 7, GroupA = "独立学院中高校的产权校舍建筑面积", B = "独立学院中高校的产权校舍建筑面积", C = "401", D = "", RowType = "data" },
                    new G921_V { DID = 8, A = 8, GroupA = "独立学院中出资方的产权校舍建筑面积", B = "独立学院中出资方的产权校舍建筑面积", C = "500", D = "", RowType = "title" },
                    new G921_V { DID = 9, A = 9, GroupA = "独立学院中出资方的产权校舍建筑面积", B = "独立学院中出资方的产权校舍建筑面积", C = "501", D = "", RowType = "data" },
                    new G921_V { DID = 10, A = 10, GroupA = "民办高校出资方提供的产权校舍建筑面积", B = "民办高校出资方提供的产权校舍建筑面积", C = "600", D = "", RowType = "title" },
                    new G921_V { DID = 11, A = 11, GroupA = "民办高校出资方提供的产权校舍建筑面积", B = "民办高校出资方提供的产权校舍建筑面积", C = "601", D = "", RowType = "data" },
                    new G921_V { DID = 12, A = 12, GroupA = "借、租用其他单位的校舍建筑面积", B = "借、租用其他单位的校舍建筑面积", C = "700", D = "", RowType = "title" },
                    new G921_V { DID = 13, A = 13, GroupA = "借、租用其他单位的校舍建筑面积", B = "借、租用其他单位的校舍建筑面积", C = "701", D = "", RowType = "data" },
                };
            }
        }

        /// <summary>
        /// Same thirteen-row layout and C codes as G921VStruct, for land areas instead of building
        /// areas.
        /// </summary>
        public static List<G922_V> G922VStruct
        {
            // Returns a new list on every read.
            get
            {
                // As in G921, C runs "100", "101", "200", "201", "300", then "400" up to "701".
                // The title at "300" (DID 5) has no data row of its own, and every data row's code
                // is its title's code plus one.
                return new List<G922_V>
                {
                    new G922_V { DID = 1, A = 1, GroupA = "学校产权占地面积", B = "学校产权占地面积", C = "100", D = "", RowType = "title" },
                    new G922_V { DID = 2, A = 2, GroupA = "学校产权占地面积", B = "学校产权占地面积", C = "101", D = "", RowType = "data" },
                    new G922_V { DID = 3, A = 3, GroupA = "土地已购置，但未取得国有土地使用证的占地面积", B = "土地已购置，但未取得国有土地使用证的占地面积", C = "200", D = "", RowType = "title" },
                    new G922_V { DID = 4, A = 4, GroupA = "土地已购置，但未取得国有土地使用证的占地面积", B = "土地已购置，但未取得国有土地使用证的占地面积", C = "201", D = "", RowType = "data" },
                    new G922_V { DID = 5, A = 5, GroupA = "非学校产权独立使用占地面积", B = "非学校产权独立使用占地面积", C = "300", D = "", RowType = "title" },
                    new G922_V { DID = 6, A = 6, GroupA = "独立学院中高校的土地面积", B = "独立学院中高校的土地面积", C = "400", D = "", RowType = "title" },
                    new G922_V { DID = 7, A = 7, GroupA = "独立学院中高校的土地面积", B = "独立学院中高校的土地面积", C = "401", D = "", RowType = "data" },
                    new G922_V { DID = 8, A = 8, GroupA = "独立学院中出资方的土地面积", B = "独立学院中出资方的土地面积", C = "500", D = "", RowType = "title" },
                    new G922_V { DID = 9, A = 9, GroupA = "独立学院中出资方的土地面积", B = "独立学院中出资方的土地面积", C = "501", D = "", RowType = "data" },
                    new G922_V { DID = 10, A = 10, GroupA = "民办高校出资方提供的土地面积", B = "民办高校出资方提供的土地面积", C = "600", D = "", RowType = "title" },
                    new G922_V { DID = 11, A = 11, GroupA = "民办高校出资方提供的土地面积", B = "民办高校出资方提供的土地面积", C = "601", D = "", RowType = "data" },
                    new G922_V { DID = 12, A = 12, GroupA = "借、租用其他单位的土地面积", B = "借、租用其他单位的土地面积", C = "700", D = "", RowType = "title" },
                    new G922_V { DID = 13, A = 13, GroupA = "借、租用其他单位的土地面积", B = "借、租用其他单位的土地面积", C = "701", D = "", RowType = "data" },
                };
            }
        }
    }
}
