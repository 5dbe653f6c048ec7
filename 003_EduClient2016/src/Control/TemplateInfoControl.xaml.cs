/*
 * Shows one template for the operating year: its name as a title, its cell rows in dataGrid, and
 * its check expressions split into an "error" grid and a "warn" grid. LoadTemplate clears every
 * grid before any early return, so an empty template number or an unknown template leaves a blank
 * control with a message instead of stale data. IsReadonly is only stored here.
 */
using ALF.MSSQL;
using ALF.OFFICE;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media.Animation;
using System.Data.SqlClient;
using System.Data;
using System.Xml.Linq;
using System.Text.RegularExpressions;

namespace EduClient2016.Control
{
    public partial class TemplateInfoControl : UserControl
    {
        bool _isReadonly = false;
        public bool IsReadonly
        {
            get
            {
                return _isReadonly;
            }
            set
            {
                _isReadonly = value;
            }
        }

        public TemplateInfoControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Reads columns B through AH, skips rows 1 to 3 and orders by row; {0} becomes the suffix
        /// of the view name.
        /// </summary>
        private const string Sql = "select B,C,D,E,F,G,H,I,J,K,L,M,N,O,P,Q,R,S,T,U,V,W,X,Y,Z,AA,AB,AC,AD,AE,AF,AG,AH from excelTemplate{0}View where templateNo=@templateNo and (row !=1 and row !=2 and row !=3) order by row";
        public void LoadTemplate(string showType, string templateNo)
        {
            shDataGrid.ItemsSource = null;
            jyDataGrid.ItemsSource = null;
            dataGrid.ItemsSource = null;
            title.Text = "请选择模板...";
            if (templateNo == "")
                return;

            // Matches on both operating year and template number; only the first match supplies
            // the title.
            List<excelTemplateTable> listTemplate = EduClientTools.DataDB.excelTemplateTable.Where(p => p.recordYear == EduClientTools.OperateYear && p.templateNo == templateNo).ToList();
            if (listTemplate.Count == 0)
            {
                title.Text = "该模板无法查看";
                return;
            }

            title.Text = listTemplate[0].templateName + " - " + listTemplate[0].templateNoDisplay;

            var conn = new SqlConnection(EduClientTools.ConnectionString);
            conn.Open();
            var cmd = conn.CreateCommand();
            // Every non-word character is stripped from showType before it enters the view name,
            // e.g. "a-b c" gives excelTemplateabcView; a null showType gives excelTemplateView.
            // The template number travels as a parameter instead.
            cmd.CommandText = string.Format(Sql, Regex.Replace(showType ?? "", @"\W", ""));
            cmd.Parameters.AddWithValue("@templateNo", templateNo ?? "");
            var dt = new DataTable();
            // The rows are fully loaded into the DataTable before the connection is closed, so the
            // grid does not depend on the open reader.
            dt.Load(cmd.ExecuteReader());
            dataGrid.ItemsSource = dt.AsDataView();
            conn.Close();

            // Expressions are matched on checkTemplateNo for the same year; expressType values
            // other than "error" and "warn" appear in neither grid.
            List<excelTemplateCheckExpress> allList = EduClientTools.DataDB.excelTemplateCheckExpress.Where(p => p.recordYear == EduClientTools.OperateYear && p.checkTemplateNo == templateNo).ToList();
            shDataGrid.ItemsSource = allList.Where(p => p.expressType == "error").OrderBy(p => p.expressID).ToList();
            jyDataGrid.ItemsSource = allList.Where(p => p.expressType == "warn").OrderBy(p => p.expressID).ToList();
        }
    }
}
