/*
 * Provides the settings window. On open it reads the sysConfig rows into _configList and fills the
 * version, watermark, ratio and Excel-format controls. If the stored structure version doesn't
 * match the software version, it closes itself and the main window. Save writes the control values
 * back into those same tracked rows and submits them through _db. The remaining buttons run
 * database jobs through other helpers: a cache rebuild procedure, a compressed SQL update file, a
 * code import whose results are then reloaded, and a bcp export of school data to CSV.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows;
using ALF.OFFICE.DataModel;
using ALF.MSSQL;
using ALF.SYSTEM;
using EduClient2016.Control;
using Microsoft.Win32;

namespace EduClient2016.Account
{
    public partial class SetWindow
    {
        public SetWindow()
        {
            InitializeComponent();
            excelComboBox.ItemsSource = new List<OfficeVersion>
            {
                OfficeVersion.Office2007,
                OfficeVersion.Office2010,
                OfficeVersion.Office2013,
                OfficeVersion.Office2003
            };
            LoadConfig();
            // The main window is hidden before this dialog opens, so closing the dialog shows it
            // again. MainWindow.UsingMainWindow is only assigned in MainWindow's Loaded handler.
            Closed += (ss, ee) => MainWindow.UsingMainWindow.Show();
        }


        private List<sysConfig> _configList;

        /// <summary>
        /// One data context per window. The rows in _configList stay tracked by it, so the
        /// SubmitChanges call in saveButton_Click persists the edits made to them.
        /// </summary>
        private readonly dataDBDataContext _db = new dataDBDataContext(EduClientTools.ConnectionString);
        private void LoadConfig()
        {

            try
            {
                var configs = _db.sysConfig.Where(p => p.itemName == "Excel格式").ToList();
                // Creates the Excel format row with "Office2007" if it is absent, so the lookup further
                // down finds a row.
                if (configs.Count == 0)
                {
                    var config = new sysConfig() { rowID = Guid.NewGuid(), itemName = "Excel格式", itemValue = "Office2007" };
                    _db.sysConfig.InsertOnSubmit(config);
                    _db.SubmitChanges();
                }
               // Loads every config row into one list, and the lookups below filter it in memory.
               // Each .ToList()[0] throws if its row is missing, and the catch at the end then
               // skips every later assignment and the version check.
               _configList = _db.sysConfig.ToList();
                softVer.Text = EduClientTools.SoftVer.ToString(CultureInfo.InvariantCulture);
                dbVer.Text = _configList.Where(p => p.itemName == "数据结构版本").ToList()[0].itemValue;
                dataVer.Text = _configList.Where(p => p.itemName == "编码数据版本").ToList()[0].itemValue;
                logoTextBox.Text = _configList.Where(p => p.itemName == "报表水印文字").ToList()[0].itemValue;
                // The stored ratio must be integer text, or int.Parse throws into the catch below.
                compareRatioSlider.Value = int.Parse(_configList.Where(p => p.itemName == "报表对比比率").ToList()[0].itemValue);
                excelComboBox.SelectedItem = (OfficeVersion)Enum.Parse(typeof(OfficeVersion), _configList.Where(p => p.itemName == "Excel格式").ToList()[0].itemValue);

                // The structure version must equal the software version times 1000, written with
                // invariant culture. For example, software version 2.5 gives 2.5 * 1000 = 2500, so
                // dbVer must read "2500".
                if (dbVer.Text == (float.Parse(softVer.Text, CultureInfo.InvariantCulture) * 1000).ToString(CultureInfo.InvariantCulture))
                {
                    return;
                }
                MessageBox.Show("软件版本和数据结构版本不一致，请重新安装软件并选择覆盖已有数据库");
                // Close first fires the Closed handler, which shows the main window. Closing the
                // main window then runs its Closed handler, which shuts the application down.
                Close();
                MainWindow.UsingMainWindow.Close();

            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        private void saveButton_Click(object sender, RoutedEventArgs e)
        {
            // Parses the selected item's text back into the enum. No selection makes SelectedItem
            // null, and the ToString call then throws.
            var format = (OfficeVersion)Enum.Parse(typeof(OfficeVersion), excelComboBox.SelectedItem.ToString());
            // Only a warning: saving continues even if the registry doesn't list the chosen Office
            // version.
            if(!ALF.OFFICE.Tools.GetOfficeVersions().Contains(format))
            {
                MessageBox.Show(string.Format("注册表中没有{0}完整信息，选择该版本可能会导致EXCEL导出不成功", excelComboBox.SelectedItem), "提示");
            }
            _configList.Where(p => p.itemName == "数据结构版本").ToList()[0].itemValue = dbVer.Text;
            _configList.Where(p => p.itemName == "编码数据版本").ToList()[0].itemValue = dataVer.Text;
            _configList.Where(p => p.itemName == "报表水印文字").ToList()[0].itemValue = logoTextBox.Text;
            _configList.Where(p => p.itemName == "报表对比比率").ToList()[0].itemValue = compareRatioSlider.Value.ToString(CultureInfo.InvariantCulture);
            _configList.Where(p => p.itemName == "Excel格式").ToList()[0].itemValue = excelComboBox.SelectedItem.ToString();
            // Applies the format to the shared EduClientTools setting at once, before the database
            // write.
            EduClientTools.ExcelFormat = format;
            // Writes all five edited rows in one submit. Any row changed in memory on the lines
            // above is persisted here.
            _db.SubmitChanges();
            MessageBox.Show("保存成功");
        }
        private void upCateButton_Click(object sender, RoutedEventArgs e)
        {
            // Connects to the cache database. The database name is put into the command text,
            // while the operating year goes in as a real parameter. The timeout of 1500 seconds
            // allows for a long rebuild.
            var conn = new SqlConnection(EduClientTools.CachConnectionString);
            conn.Open();
            var cmd = conn.CreateCommand();
            var sqlString = string.Format("EXEC {0}.dbo.sys_updateFromDate @recordYear = @recordYear", EduClientTools.EduCacheDBName);
            cmd.CommandText = sqlString;
            cmd.Parameters.AddWithValue("@recordYear", EduClientTools.OperateYear);
            cmd.CommandTimeout = 1500;
            cmd.ExecuteNonQuery();
            MessageBox.Show("构建数据完成");
        }




        private void opensqlButton_Click(object sender, RoutedEventArgs e)
        {
            sqlFileTextBlock.Text = "升级状态：\n";
            var dlg = new OpenFileDialog() {Filter = "更新文件|*.sl"};
            var result = dlg.ShowDialog();
            // ShowDialog returns a nullable bool; a cancelled dialog gives false and nothing runs.
            if (!result.Value) return;
            sqlFileTextBlock.Text = dlg.FileName;
            // The file's lines are read only to reject an empty file. The content itself is read
            // again as a zip buffer below.
            var lines = File.ReadLines(dlg.FileName).ToList();
            if (lines.Count() == 0)
            {
                MessageBox.Show("文件为空");
                return;
            }
            var path = dlg.FileName;
            var buffer = ZipTools.ReadZipFile(path);
            var sql = ZipTools.StringZipBytes(buffer);
            // The buffer is turned into SQL text by ZipTools.StringZipBytes and run with a
            // 36000-second timeout. The result text is appended under the chosen file name.
            sqlFileTextBlock.Text += "执行结果为：\n" + ALF.MSSQL.Tools.ExecSql(sql, 36000);
        }

        private void incodeButton_Click(object sender, RoutedEventArgs e)
        {
            var receiveControl = new ReceiveControl();

            receiveControl.Show("code");
            // incode receives the list of update files that the receive control collects.
            receiveControl.IndataAction = incode;
            receiveControl.LoadFile(false);
            // Reloads the config so the version fields show any change from the import. This also
            // runs the version check again.
            LoadConfig();
        }

        private void incode(List<UpdateFile> list)
        {
            EduClientTools.OpenBatchSaveControl("导入代码").InputCode(list);
        }

        private void testButton_Click(object sender, RoutedEventArgs e)
        {
            new TestWindow().Show();
        }

        private void dataBrowseButton_Click(object sender, RoutedEventArgs e)
        {
            new DataBrowseWindow().Show();
        }

        private void schoolInfoButton_Click(object sender, RoutedEventArgs e)
        {
            // The first SELECT is a row of literal column titles, joined by UNION ALL, so the CSV
            // starts with a header line. The inner joins keep only schools present in all three
            // tables with matching organizationNo and businessTypeNo. Text columns are wrapped in
            // double quotes with inner quotes doubled, so a value of He said "hi" becomes "He said
            // ""hi""" and commas inside it don't split fields.
            var sqlstr =
                string.Format(@"  
                             select '学校编号',
		                            '学校名称',
		                            '所在地编号',
		                            '统计部门编号',
		                            '采集部门编号',
		                            '举办者编号',
		                            '办学类型编号',
		                            '高校类型编号',
		                            '城乡类型编号',
		                            '是否独立设置民族校',
		                            '是否本年新增',
		                            '是否上年撤销',
		                            '历史沿革',
		                            '院系设置',
		                            '专业设置',
		                            '国家级省部级研究机构设置',
		                            '定期出版的专业刊物',
		                            '设立奖学金情况',
		                            '主要校办产业',
		                            '博士后科研流动站',
		                            '数据核查结果说明及建议'
                              union all
                             select 'No.'+b.organizationNo as 学校编号,
		                            b.organizationName as 学校名称,
		                            'No.'+b.regionNo AS 所在地编号,
		                            'No.'+b.statisticsOrganizationNo AS 统计部门编号,
		                            'No.'+b.gatherOrganizationNo as 采集部门编号,
		                            b.ownerOrganizationNo AS 举办者编号,
		                            b.businessTypeNo as 办学类型编号,
		                            b.universityTypeNo as 高校类型编号,
		                            b.cityCountryTypeNo as 城乡类型编号,
		                            case when b.isNation =1 then '是' else '否' end as 是否独立设置民族校,
		                            case when b.isThisYearAdd=1 then '是' else '否'  end as 是否本年新增,
		                            case when b.isLastYearCancel=1 then '撤销' else '在用'  end as 是否上年撤销,
		                            char(34)+replace(isnull(a.history,''),char(34),char(34)+char(34))+char(34) as 历史沿革,
		                            char(34)+replace(isnull(a.academe,''),char(34),char(34)+char(34))+char(34) as 院系设置,
		                            char(34)+replace(isnull(a.major,''),char(34),char(34)+char(34))+char(34) as 专业设置,
		                            char(34)+replace(isnull(a.researchOrganization,''),char(34),char(34)+char(34))+char(34) as 国家级省部级研究机构设置,
		                            char(34)+replace(isnull(a.publication,''),char(34),char(34)+char(34))+char(34) as 定期出版的专业刊物,
		                            char(34)+replace(isnull(a.scholarship,''),char(34),char(34)+char(34))+char(34) as 设立奖学金情况,
		                            char(34)+replace(isnull(a.industry,''),char(34),char(34)+char(34))+char(34) as 主要校办产业,
		                            char(34)+replace(isnull(a.postDoctor,''),char(34),char(34)+char(34))+char(34) as 博士后科研流动站,
		                            char(34)+replace(isnull(c.result,''),char(34),char(34)+char(34))+char(34) as 数据核查结果说明及建议			
		                            from
                              (SELECT * FROM {0}..[schoolPresentation]) as a
                              inner join
                              (SELECT *
                              FROM {0}..schoolDetailBusiness)c
                              on a.organizationNo=c.organizationNo
                              and a.businessTypeNo=c.businessTypeNo
                              inner join
                              (SELECT *
                              FROM {0}..schoolBusinessRelation)b
                              on a.organizationNo=b.organizationNo
                              and a.businessTypeNo=b.businessTypeNo",EduClientTools.EduDataDBName);

            // The default name ends in today's date as eight digits: year, month, day.
            var dlg = new SaveFileDialog()
            {
                Filter = "CSV |*.csv",
                FileName = "全部学校信息数据_" + DateTime.Now.ToString("yyyyMMdd"),
            };

            var result = dlg.ShowDialog();
            if (!result.Value)
            {
                return;
            }

            // Builds a bcp queryout command: -T uses a trusted connection, -c writes character
            // data, and -t "," sets comma as the field separator. CommandString is shared static
            // state, so it must be set before ExecBcp runs.
            InOutDataTools.CommandString = string.Format(
                 "\"{0}\" queryout  \"{1}\" -T -c -t \",\"",
                 sqlstr, dlg.FileName);
            InOutDataTools.ExecBcp();
            MessageBox.Show("导出完成");
        }
    }


}
