/*
 * Dialog for editing the content of one or more check records. LoadData takes the selected rows
 * and remembers their IDs. Confirm writes the edited text, the submitting organization name and
 * the current time to every remembered row of sysCheckInfoEx, in Access or in SQL Server depending
 * on EduClientTools.IsLoadFromAccess. Confirmed is raised and the window closes only when the
 * update reports no error.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using ALF.MSSQL;

namespace EduClient2016.Control
{
    /// <summary>
    /// CheckInfoControl.xaml 的交互逻辑
    /// </summary>
    public partial class CheckInfoControl : Window
    {
        private List<Guid> _idList;
        public Action Confirmed;
        public CheckInfoControl()
        {
            InitializeComponent();
            
        }

        public void LoadData(List<sysCheckInfoView> checkList)
        {
            // The text box is filled in only when all rows share the same checkContent; otherwise
            // it keeps its current text.
            if (checkList.Select(p => p.checkContent).Distinct().Count() == 1)
            {
                checkInfoText.Text = checkList[0].checkContent;
            }
            this._idList = checkList.Select(p => p.rowID).ToList();
        }

        private void Confirm_Click(object sender, RoutedEventArgs e)
        {
            #region 更过校验信息内容
            // ASCII single quotes become a typographic quote, so the content cannot end the quoted
            // SQL literal.
            checkInfoText.Text = checkInfoText.Text.Replace("'", "‘");
            string idString = "";
            foreach (var id in this._idList)
            {
                if (EduClientTools.IsLoadFromAccess)
                {
                    // Access needs braces around GUID literals, so each id becomes ,'{guid}'. SQL
                    // Server gets ,'guid'.
                    idString += string.Format(",'{{{0}}}'", id);
                    
                }
                else
                {
                    idString += string.Format(",'{0}'", id);
                }
            }
            // Drops the leading comma, so ",'a','b'" becomes "'a','b'".
            idString = idString.Substring(1, idString.Length - 1);
            if (EduClientTools.IsLoadFromAccess)
            {
                // The placeholders are not in order: {1} is the id list, {2} the organization name
                // and {3} the timestamp.
                string updateSql = "update sysCheckInfoEx set checkContent='{0}',submitOrganizationName='{2}',updateTime='{3}' where rowid in ({1})";
                updateSql = string.Format(updateSql, checkInfoText.Text, idString, EscapeSql(EduClientMiniTool.SchoolBusinessRelations[0].organizationName), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                string err;
                AccessTools.ExecuteNonQuery(updateSql, out err);
                if (!string.IsNullOrEmpty(err))
                {
                    MessageBox.Show(err);
                    return;
                }
            }
            else
            {
                string updateSql = "update {0}..sysCheckInfoEx set checkContent='{1}',submitOrganizationName='{3}',updateTime='{4}' where rowid in ({2})";
                updateSql = string.Format(updateSql, EduClientTools.EduDataDBName, checkInfoText.Text, idString, EscapeSql(EduClientTools.CurrentUser.organizationName), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                var err = ALF.MSSQL.Tools.ExecSql(updateSql, 36000);
                if (!string.IsNullOrEmpty(err))
                {
                    MessageBox.Show(err);
                    return;
                }
            }
            #endregion
            // An error above returns early, so listeners run only after a successful update, and
            // the window stays open on failure.
            if (Confirmed != null)
            {
                this.Confirmed();
            }
            this.Close();
            
        }

        private void Cancel_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string EscapeSql(object value)
        {
            return value == null ? "" : value.ToString().Replace("'", "''");
        }
    }
}
