/*
 * Edits the single J31013 record for one organization through a data-bound form. The constructor
 * fills three combo boxes with display texts from J31013KV and disables four fields. load finds or
 * creates the record and its matching instanceTable entry, then binds the record to dataRoot. save
 * turns the chosen display texts back into codes and writes through the same data context. load
 * must run before save, since save reads the record from dataRoot.DataContext.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace EduClient2016.FixedTable
{
    /// <summary>
    /// J31013Control.xaml 的交互逻辑
    /// </summary>
    public partial class J31013Control : UserControl
    {
        /// <summary>
        /// Each control has its own data context, and the row bound in load is tracked here, so
        /// edits made through the bindings are written by the SubmitChanges call in save.
        /// </summary>
        private dataDBDataContext db = new dataDBDataContext(EduClientTools.ConnectionString);

        public J31013Control()
        {
            InitializeComponent();

            // Only Item3, the display text, is shown; save maps the chosen text back to its Item2
            // code.
            AField.ItemsSource = J31013KV.AList.Select(p => p.Item3).ToList();
            BField.ItemsSource = J31013KV.BList.Select(p => p.Item3).ToList();
            CField.ItemsSource = J31013KV.CList.Select(p => p.Item3).ToList();

            // These stay disabled until load sees an owner type other than "民办"; load only enables
            // them and never disables them again.
            DField.IsEnabled = false;
            EField.IsEnabled = false;
            FField.IsEnabled = false;
            GField.IsEnabled = false;
        }

        public void load(string organizationNo, string businessTypeNo, string ownerType)
        {
            if (ownerType != "民办")
            {
                DField.IsEnabled = true;
                EField.IsEnabled = true;
                FField.IsEnabled = true;
                GField.IsEnabled = true;
            }

            J31013 row = null;
            // Only the first matching row is used; if there is none, a blank row and its instance
            // entry are created and saved at once.
            var list = db.J31013.Where(p => p.organizationNo == organizationNo).ToList();
            if (list.Count == 0)
            {
                row = new J31013()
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
                // The same instanceID is stored on both the row and the instanceTable entry, which
                // is how the else branch below finds the entry for an existing row.
                row.instanceID = EduClientTools.CreateInstanceID(0, EduClientTools.OperateYear, organizationNo, "000", "J31013");
                db.J31013.InsertOnSubmit(row);

                instanceTable instance = new instanceTable
                {
                    rowID = Guid.NewGuid(),
                    approveState = 0,
                    businessID = Guid.Empty,
                    businessTypeNo = businessTypeNo,
                    dataVer = 0,
                    organizationNo = organizationNo,
                    recordYear = EduClientTools.OperateYear,
                    templateName = "基础基补112",
                    templateNo = "J31013",
                    templateNoDisplay = "中小学、幼儿园、特教、工读、职业初中、成人基础教育基本情况补充",
                    updateTime = DateTime.Now,
                    instanceID = row.instanceID
                };
                db.instanceTable.InsertOnSubmit(instance);
                db.SubmitChanges();
                // Reads the row back through the same context after the insert, so the bound
                // object is the one the context returns for this organization.
                row = db.J31013.Where(p => p.organizationNo == organizationNo).ToList()[0];
            }
            else
            {
                var instanceList = db.instanceTable.Where(p => p.instanceID == list[0].instanceID).ToList();
                // An existing row without an instance entry gets one here, with the row's
                // instanceID, approval state 0 and data version 0.
                if (instanceList.Count == 0)
                {
                    var instance = new instanceTable
                    {
                        rowID = Guid.NewGuid(),
                        approveState = 0,
                        businessID = Guid.Empty,
                        businessTypeNo = businessTypeNo,
                        dataVer = 0,
                        organizationNo = organizationNo,
                        recordYear = EduClientTools.OperateYear,
                        templateName = "基础基补112",
                        templateNo = "J31013",
                        templateNoDisplay = "中小学、幼儿园、特教、工读、职业初中、成人基础教育基本情况补充",
                        updateTime = DateTime.Now,
                        instanceID = list[0].instanceID
                    };
                    db.instanceTable.InsertOnSubmit(instance);
                    db.SubmitChanges();
                }
                row = list[0];
            }

            dataRoot.DataContext = row;
        }

        public string save()
        {
            var row = dataRoot.DataContext as J31013;
            // Empty strings are the blank values load gives A, B and C, so a new record cannot be
            // saved until all three combo boxes have a choice.
            if (row.A == "" || row.B == "" || row.C == "")
            {
                return "请填全选项";
            }

            // Finds the tuple whose display text equals the chosen value and stores its code, e.g.
            // A = "3普通民办" gives ANo = "3"; indexing with [0] expects the text to be present in the
            // list.
            row.ANo = J31013KV.AList.Where(p => p.Item3 == row.A).ToList()[0].Item2;
            row.BNo = J31013KV.BList.Where(p => p.Item3 == row.B).ToList()[0].Item2;
            row.CNo = J31013KV.CList.Where(p => p.Item3 == row.C).ToList()[0].Item2;

            db.SubmitChanges();

            return "";
        }
    }

    /// <summary>
    /// Code tables for the three combo boxes: Item2 is the code stored in ANo, BNo or CNo, and
    /// Item3 is the display text stored in A, B or C, which begins with that same code; Item1 is
    /// empty in every entry.
    /// </summary>
    public static class J31013KV
    {
        public static List<Tuple<string,string,string>> AList = new List<Tuple<string,string,string>>()
        {
            new Tuple<string,string,string>("","1","1教育部门(非转制)"),
        		new Tuple<string,string,string>("","3","3普通民办"),
        		new Tuple<string,string,string>("","4","4民工校转制"),
        		new Tuple<string,string,string>("","5","5其他部门(含农场转制)"),
        		new Tuple<string,string,string>("","6","6集体办学"),
        };
        public static List<Tuple<string,string,string>> CList = new List<Tuple<string,string,string>>()
        {
            new Tuple<string,string,string>("","1","1全部寄宿"),
        		new Tuple<string,string,string>("","2","2部分寄宿"),
        		new Tuple<string,string,string>("","0","0无寄宿条件"),
        };
        public static List<Tuple<string, string, string>> BList = new List<Tuple<string, string, string>>()
        {
            new Tuple<string,string,string>("","00","00一般学校（单位）"),
        		new Tuple<string,string,string>("","10","10市实验性示范性中学"),
        		new Tuple<string,string,string>("","11","11区县实验性示范性中学"),
        		new Tuple<string,string,string>("","12","12市重点中学"),
        		new Tuple<string,string,string>("","14","14区县重点中学"),
        		new Tuple<string,string,string>("","21","21中心小学"),
        		new Tuple<string,string,string>("","22","22村校"),
        		new Tuple<string,string,string>("","31","31示范幼儿园"),
        		new Tuple<string,string,string>("","32","32一级幼园"),
        		new Tuple<string,string,string>("","33","33二级幼园"),
        		new Tuple<string,string,string>("","34","34三级幼园"),
        		new Tuple<string,string,string>("","35","35幼儿看护点"),
        };
    }
}
