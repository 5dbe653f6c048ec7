/*
 * Edits the single Z31005 record of one organization through a data context owned by the control.
 * The constructor fills three combo boxes with display texts and disables fields D to G. load
 * enables D to G unless the owner type is "民办". It then finds the organization's Z31005 rows,
 * inserting a blank row plus a matching instanceTable row if none exist, or only the instanceTable
 * row if that is missing. It binds the first row to dataRoot. save needs load to have run first:
 * it reads the bound row back, requires A, B and C, converts their display texts to codes and
 * submits through the same context.
 */
using ALF.MSSQL;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;

namespace EduClient2016.FixedTable
{
    /// <summary>
    /// Z31005Control.xaml 的交互逻辑
    /// </summary>
    public partial class Z31005Control : UserControl
    {
        /// <summary>
        /// Rows read through this context are tracked by it, so edits made via data binding are
        /// written by the SubmitChanges call in save.
        /// </summary>
        dataDBDataContext db = new dataDBDataContext(EduClientTools.ConnectionString);
        public Z31005Control()
        {
            InitializeComponent();
            // The combo boxes show only Item3, the text that starts with a code, so the bound A, B
            // and C fields hold that full text rather than the bare code.
            AField.ItemsSource = Z31005KV.AList.Select(p => p.Item3).ToList();
            BField.ItemsSource = Z31005KV.BList.Select(p => p.Item3).ToList();
            CField.ItemsSource = Z31005KV.CList.Select(p => p.Item3).ToList();
            // These stay disabled until load sees an owner type other than "民办".
            DField.IsEnabled = false;
            EField.IsEnabled = false;
            FField.IsEnabled = false;
            GField.IsEnabled = false;
        }
        public void load(string organizationNo, string businessTypeNo,string ownerType)
        {
            // Any other value, including null, enables D to G.
            if (ownerType != "民办")
            {
                DField.IsEnabled = true;
                EField.IsEnabled = true;
                FField.IsEnabled = true;
                GField.IsEnabled = true;
            }
            Z31005 row = null;
            // Rows are matched by organization only, not by record year; if several exist, only
            // the first is used below.
            List<Z31005> list = db.Z31005.Where(p => p.organizationNo == organizationNo).ToList();
            if (list.Count == 0)
            {
                // A new record starts with empty choice texts, zero amounts and DID 1, so save
                // will refuse it until A, B and C are chosen.
                Z31005 row0 = new Z31005()
                {
                    A = "",
                    B = "",
                    C = "",
                    D = 0,
                    E = 0,
                    F = 0,
                    G = 0,
                    H = 0,
                    ANo = "",
                    businessTypeNo = businessTypeNo,
                    organizationNo = organizationNo,
                    BNo = "",
                    CNo = "",
                    DID = 1,
                    recordYear = EduClientTools.OperateYear,
                    rowID = Guid.NewGuid(),
                    updateTime = DateTime.Now
                };
                // The same instanceID is stored on the new Z31005 row and on the instanceTable
                // row, which links the two records.
                row0.instanceID = EduClientTools.CreateInstanceID(0, EduClientTools.OperateYear, organizationNo, "000", "Z31005");
                db.Z31005.InsertOnSubmit(row0);
                instanceTable row1 = new instanceTable()
                {
                    rowID = Guid.NewGuid(),
                    approveState = 0,
                    businessID = Guid.Empty,
                    businessTypeNo = businessTypeNo,
                    dataVer = 0,
                    organizationNo = organizationNo,
                    recordYear = EduClientTools.OperateYear,
                    templateName = "中职基补112",
                    templateNo = "Z31005",
                    templateNoDisplay = "中专、职业高中学校、职业培训学校（机构）基本情况补充",
                    updateTime = DateTime.Now,
                    instanceID = row0.instanceID
                };
                db.instanceTable.InsertOnSubmit(row1);
                // A single submit writes both pending inserts.
                db.SubmitChanges();
                // Re-reading after the submit gives the row this context now tracks; with no
                // earlier rows, the first match is the one just inserted.
                List<Z31005> rows = db.Z31005.Where(p => p.organizationNo == organizationNo).ToList();
                row = rows[0];
            }
            else
            {
                // An existing Z31005 row may lack its instanceTable entry; this lookup uses the
                // row's own instanceID to find it.
                List<instanceTable> rows = db.instanceTable.Where(p => p.instanceID == list[0].instanceID).ToList();
                if (rows.Count == 0)
                {
                    // Repairs the missing link with the same template values as the new-record
                    // branch, but keeps the existing row's instanceID.
                    instanceTable row1 = new instanceTable()
                {
                    rowID = Guid.NewGuid(),
                    approveState = 0,
                    businessID = Guid.Empty,
                    businessTypeNo = businessTypeNo,
                    dataVer = 0,
                    organizationNo = organizationNo,
                    recordYear = EduClientTools.OperateYear,
                    templateName = "中职基补112",
                    templateNo = "Z31005",
                    templateNoDisplay = "中专、职业高中学校、职业培训学校（机构）基本情况补充",
                    updateTime = DateTime.Now,
                    instanceID = list[0].instanceID
                };
                    db.instanceTable.InsertOnSubmit(row1);
                    db.SubmitChanges();
                }
                // Extra rows for the same organization are ignored.
                row = list[0];
            }
            // Binding the tracked entity lets UI edits change it directly; save reads it back from
            // here.
            dataRoot.DataContext = row;
        }
        public string save()
        {
            Z31005 row = dataRoot.DataContext as Z31005;
            // Returns a message instead of saving; the caller treats any non-empty string as a
            // failure.
            if (row.A == "" || row.B == "" || row.C == "")
            {
                return "请填全选项";
            }
            else
            {
                // The text must equal one list entry. For example, B = "41国家级重点中职校" gives BNo =
                // "41".
                row.ANo = Z31005KV.AList.Where(p => p.Item3 == row.A).ToList()[0].Item2;
                row.BNo = Z31005KV.BList.Where(p => p.Item3 == row.B).ToList()[0].Item2;
                row.CNo = Z31005KV.CList.Where(p => p.Item3 == row.C).ToList()[0].Item2;
                // Writes every pending change in this context, including the field edits made
                // through binding.
                db.SubmitChanges();
                return "";
            }
        }
    }
    /// <summary>
    /// In each tuple, Item1 is empty, Item2 is the stored code, and Item3 is the displayed text,
    /// which is that code followed by a label.
    /// </summary>
    public static class Z31005KV
    {
        public static List<Tuple<string, string, string>> AList = new List<Tuple<string, string, string>>
        {
            new Tuple<string, string, string>("","1","1教育部门(非转制)"),
            new Tuple<string, string, string>("","2","2教育部门(公立转制)"),
            new  Tuple<string, string, string>("","3","3普通民办"),
            new  Tuple<string, string, string>("","4","4民工校转制"),
            new Tuple<string, string, string>("","5","5其他部门(含农场转制)"),
            new Tuple<string, string, string>("","6","6集体办学")
        };
        /// <summary>
        /// Entries are listed as 1, 2, 0, so the combo box shows "0无寄宿条件" last.
        /// </summary>
        public static List<Tuple<string, string, string>> CList = new List<Tuple<string, string, string>>
        {
            new Tuple<string, string, string>("","1","1全部寄宿"),
            new  Tuple<string, string, string>("","2","2部分寄宿"),
            new  Tuple<string, string, string>("","0","0无寄宿条件")
        };
        public static List<Tuple<string, string, string>> BList = new List<Tuple<string, string, string>>
        {
            new Tuple<string, string, string>("","00","00一般学校（单位）"),
            new Tuple<string, string, string>("","41","41国家级重点中职校"),
            new Tuple<string, string, string>("","42","42通过中职百校重点建设评估")
        };
    }
}
