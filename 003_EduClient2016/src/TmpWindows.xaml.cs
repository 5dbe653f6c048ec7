using ALF.OFFICE;
using ALF.SYSTEM;
using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;

using Jaltavia.MsOffice;
using Microsoft.Win32;

namespace EduClient2016
{
    /// <summary>
    /// DataBrowseWindow.xaml 的交互逻辑
    /// </summary>
    public partial class DataBrowseWindow : Window
    {
        public DataBrowseWindow()
        {
            InitializeComponent();
        }

        private void openButton_Click(object sender, RoutedEventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            // Only .TXT files are offered, and they are read as UTF-8.
            openFileDialog.Filter = "SQL |*.TXT";
            var result = openFileDialog.ShowDialog();
            if (result == true)
            {
                var content = File.ReadAllText(openFileDialog.FileName, System.Text.Encoding.UTF8);
                this.sqlTextBox.Text = content;
                this.infoTextBlock.Text = "";
            }
        }

        private void runButton_Click(object sender, RoutedEventArgs e)
        {
            this.infoTextBlock.Text = "";
            var sqlText = this.sqlTextBox.Text;
            // Each listed spelling becomes "--违规脚本--", which starts a T-SQL line comment, so the
            // rest of that line does not run. Matching of the listed spellings is case-sensitive and
            // literal, and every spelling except the first needs a trailing space; exec, execute,
            // commit and rollback are matched as whole words in any case. The batch runs in a
            // transaction that is always rolled back, so it cannot keep changes. The edited text is
            // written back to the box, and the box text is what runs.
            sqlText = sqlText.Replace("update", "--违规脚本--");
            sqlText = sqlText.Replace("Update ", "--违规脚本--");
            sqlText = sqlText.Replace("UPDATE ", "--违规脚本--");
            sqlText = sqlText.Replace("insert ", "--违规脚本--");
            sqlText = sqlText.Replace("Insert ", "--违规脚本--");
            sqlText = sqlText.Replace("DELETE ", "--违规脚本--");
            sqlText = sqlText.Replace("delete ", "--违规脚本--");
            sqlText = sqlText.Replace("DELETE ", "--违规脚本--");
            sqlText = sqlText.Replace("Delete ", "--违规脚本--");
            sqlText = sqlText.Replace("Create ", "--违规脚本--");
            sqlText = sqlText.Replace("create ", "--违规脚本--");
            sqlText = sqlText.Replace("CREATE ", "--违规脚本--");
            sqlText = sqlText.Replace("ALTER ", "--违规脚本--");
            sqlText = sqlText.Replace("Alter ", "--违规脚本--");
            sqlText = sqlText.Replace("alter ", "--违规脚本--");
            sqlText = sqlText.Replace("DROP ", "--违规脚本--");
            sqlText = sqlText.Replace("Drop ", "--违规脚本--");
            sqlText = sqlText.Replace("drop ", "--违规脚本--");
            sqlText = Regex.Replace(sqlText, @"\b(exec|execute|commit|rollback)\b", "--违规脚本--", RegexOptions.IgnoreCase);
            this.sqlTextBox.Text = sqlText;
            try
            {
                using (System.Data.SqlClient.SqlConnection connection = new System.Data.SqlClient.SqlConnection(EduClientTools.ConnectionString))
                {
                    connection.Open();
                    var transaction = connection.BeginTransaction();
                    var command = connection.CreateCommand();
                    command.Transaction = transaction;
                    command.CommandText = this.sqlTextBox.Text;
                    // Allows up to 300 seconds for long queries.
                    command.CommandTimeout = 300;
                    DataTable dt = new DataTable();
                    // Only the first result set fills the grid.
                    using (var reader = command.ExecuteReader())
                    {
                        dt.Load(reader);
                    }
                    transaction.Rollback();
                    this.dataGrid.ItemsSource = dt.AsDataView();
                    connection.Close();
                    this.infoTextBlock.Text = "完成";
                }
            }
            catch (Exception ex)
            {
                this.infoTextBlock.Text = ex.Message;
            }
        }
    }

    /// <summary>
    /// CodeWindow.xaml 的交互逻辑
    /// </summary>
    public partial class CodeWindow : Window
    {
        public CodeWindow()
        {
            InitializeComponent();
            // Each [0] needs a sysConfig row named 数据结构版本 or 编码数据版本. Without one, the constructor
            // throws before the window shows.
            var db = new dataDBDataContext(EduClientTools.ConnectionString);
            var configs = db.sysConfig.ToList();
            var info = string.Format("软件发布版本:{0}  , 数据结构版本:{1}  ,编码数据版本:{2}", EduClientTools.SoftVer.ToString(CultureInfo.InvariantCulture), configs.Where(p => p.itemName == "数据结构版本").ToList()[0].itemValue, configs.Where(p => p.itemName == "编码数据版本").ToList()[0].itemValue);
            path.Text = EduClientTools.DataPath;
            dataDB.Text = info;
            link.Text = EduClientTools.ConnectionString;
            // Both year fields show OperateYear.
            currentyear.Text = EduClientTools.OperateYear.ToString(CultureInfo.InvariantCulture);
            year.Text = EduClientTools.OperateYear.ToString(CultureInfo.InvariantCulture);
        }
    }
}
