/*
 * A WPF control that lists one organization's school business-type rows for the chosen duty scope
 * and walks each row through review, then produces report files once every listed row is reviewed.
 * It works either against the database, through a LINQ to SQL data context, or against in-memory
 * data from EduClientMiniTool when EduClientTools.IsLoadFromAccess is set. The row's description
 * field is the completion marker: "完成" means reviewed and null means not yet. Load(string) must
 * run before the list means anything, and the body content host shows whichever child panel (task
 * list, validation, batch save) the current step needs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

using System.Data.SqlClient;
using System.Data;
using ALF.SYSTEM.DataModel;


namespace EduClient2016.Dialog
{
    /// <summary>
    /// Interaction logic for ApproveSchoolControl.xaml
    /// </summary>
    public partial class ApproveSchoolControl : UserControl
    {
        /// <summary>
        /// Null until Load(string) sets it; the parameterless Load and the database query both read
        /// it.
        /// </summary>
        string _organizationNo;
        /// <summary>
        /// Created with the control and shared by Load, cancel and ok, so SubmitChanges persists
        /// edits made to the rows this context loaded.
        /// </summary>
        dataDBDataContext _db = new dataDBDataContext(EduClientTools.ConnectionString);
        public ApproveSchoolControl()
        {
            InitializeComponent();
            // The index is set before subscribing, so the initial selection does not call Load
            // before an organization number exists.
            dutyScopeComboBox.ItemsSource = EnumData.dutyScope;
            dutyScopeComboBox.SelectedIndex = 0;
            dutyScopeComboBox.SelectionChanged += (ss, ee) => Load();

            // Stays hidden until a row passes validation in okButton_click.
            approveButton.Visibility = Visibility.Hidden;
        }



        #region 基本信息
        /// <summary>
        /// Reloads rows for the current organization and scope; also called after every selection
        /// change and after cancel.
        /// </summary>
        public void Load()
        {
            List<schoolBusinessRelation> schoolBusinesss;
            if (!EduClientTools.IsLoadFromAccess)
                schoolBusinesss = _db.schoolBusinessRelation.Where(p => p.organizationNo == _organizationNo).ToList();
            else
                schoolBusinesss = EduClientMiniTool.SchoolBusinessRelations;

            // Keeps only the rows that CheckDutyScope accepts for the selected scope. ToList
            // yields a List, which approveButton_click later casts ItemsSource back to.
            listBox.ItemsSource = schoolBusinesss.Where(p => EduClientTools.CheckDutyScope(dutyScopeComboBox.SelectedItem.ToString(), "exist", p.XX)).ToList();

            // Clears the marker on every loaded row, including rows filtered out, so each reload
            // requires rows to be completed again before reporting.
            schoolBusinesss.ForEach(p => p.description = null);
        }

        public void Load(string organizationNoParam)
        {
            _organizationNo = organizationNoParam;

            Load();
        }

        #endregion



        public void HideIcon()
        {
            approveButton.Visibility = Visibility.Hidden;
        }

        /// <summary>
        /// Changing the selection raises SelectionChanged, which reloads the list.
        /// </summary>
        public void SetdutyScop(string dutyScope)
        {
            dutyScopeComboBox.SelectedItem = dutyScope;
        }



        #region 图片
        private void approveImage_Loaded(object sender, RoutedEventArgs e)
        {
            EduClient2016.ImageButton image = sender as EduClient2016.ImageButton;

            if (image != null)
            {
                // A null Tag shows the pass icon; any other Tag shows the reject icon.
                image.image = image.Tag == null ? EduClient2016.imageButtonType.ApprovalPass : EduClient2016.imageButtonType.ApprovalReject;
            }
        }
        #endregion


        #region 完成


        /// <summary>
        /// Undoes completion of the selected row by clearing its marker, saving, and reloading. Not
        /// available in local mode.
        /// </summary>
        private void cancelButton_click(object sender, EventArgs e)
        {

            if (EduClientTools.IsLoadFromAccess)
            {
                MessageBox.Show("简化版软件暂不提供此功能");
            }
            else
            {
                // The body is cleared even when nothing is selected.
                body.Content = null;
                schoolBusinessRelation schoolBusiness = listBox.SelectedItem as schoolBusinessRelation;
                if (schoolBusiness == null)
                {
                    MessageBox.Show("请选择要操作的办学类型");
                    return;
                }
                schoolBusiness.description = null;
                schoolBusiness.updateTime = DateTime.Now;
                _db.SubmitChanges();
                Load();
            }
        }

        private void okButton_click(object sender, EventArgs e)
        {
            schoolBusinessRelation schoolBusiness = listBox.SelectedItem as schoolBusinessRelation;
            if (schoolBusiness == null)
            {
                MessageBox.Show("请选择要操作的办学类型");
                return;
            }



            // A false result means the check has already shown its reason, either the task panel
            // or a message.
            bool result;

            if (!EduClientTools.IsLoadFromAccess)
            {
                result = CheckSchoolSql(schoolBusiness);
            }
            else
            {
                result = CheckSchoolAccess(schoolBusiness);
            }

            if (!result)
                return;


            // The first two characters of gatherOrganizationNo become the last template argument;
            // a shorter value makes Substring throw.
            string type = schoolBusiness.gatherOrganizationNo.Substring(0, 2);
            // Fills placeholders {0} to {4} with 5, the operating year, organization number,
            // business type and that two-character type.
            string sql = string.Format(EduClientTools.Settings.学校模板, 5, EduClientTools.OperateYear, schoolBusiness.organizationNo, schoolBusiness.businessTypeNo, type);

            List<TemplateAndInstance> templateAndInstances;
            if (EduClientTools.IsLoadFromAccess)
                templateAndInstances = EduClientMiniTool.TemplateAndInstances.Where(p => p.businessTypeNo == schoolBusiness.businessTypeNo).ToList();
            else
                templateAndInstances = EduClientTools.DataDB.ExecuteQuery<TemplateAndInstance>(sql).ToList();

            List<string> templateNoList = templateAndInstances.Select(p => p.templateNo).ToList();


            // The validation panel replaces the body content; completion is judged in the
            // ValidationComplete handler from ErrCount.
            ValidationInfoControl validationInfoControl = new ValidationInfoControl();
            validationInfoControl.Load();
            this.body.Content = validationInfoControl;
            validationInfoControl.Check(2, templateNoList, schoolBusiness.businessID.ToString(), "error", true);
            validationInfoControl.ValidationComplete += (ss, ee) =>
            {
                if (validationInfoControl.ErrCount == 0)
                {
                    // In database mode the marker and update time are saved and the panel is
                    // closed; in local mode the marker is set only in memory and the panel stays
                    // open.
                    if (!EduClientTools.IsLoadFromAccess)
                    {
                        body.Content = null;

                        schoolBusiness.description = "完成";
                        schoolBusiness.updateTime = DateTime.Now;
                        _db.SubmitChanges();
                    }

                    schoolBusiness.description = "完成";
                    approveButton.Visibility = Visibility.Visible;
                }
                else
                {
                    MessageBox.Show("逻辑校验未通过,不能完成审核");
                }
            };
        }

        /// <summary>
        /// Exports every relation row of the selected row's organization to Excel, regardless of
        /// the scope filter. It queries EduClientTools.DataDB, not _db.
        /// </summary>
        private void printButton_click(object sender, EventArgs e)
        {

            if (EduClientTools.IsLoadFromAccess)
            {
                MessageBox.Show("简化版软件暂不提供此功能");
            }
            else
            {
                // The folder is chosen before the selection is checked.
                System.Windows.Forms.FolderBrowserDialog browserDialog = new System.Windows.Forms.FolderBrowserDialog();
                System.Windows.Forms.DialogResult dialogResult = browserDialog.ShowDialog();
                if (dialogResult != System.Windows.Forms.DialogResult.OK)
                    return;


                schoolBusinessRelation schoolBusiness = listBox.SelectedItem as schoolBusinessRelation;
                if (schoolBusiness == null)
                {
                    MessageBox.Show("请选择要操作的办学类型");
                    return;
                }


                var r = schoolBusiness;
                List<schoolBusinessRelation> schoolBusinesss = EduClientTools.DataDB.schoolBusinessRelation.Where(p => p.organizationNo == r.organizationNo).ToList();


                EduClientTools.OpenBatchSaveControl("学校数据Excel导出").MultiSchoolSheetSaveExcel(schoolBusinesss, browserDialog.SelectedPath, true);

            }
        }

        #endregion

        /// <summary>
        /// Report generation: it needs at least one listed row, and every listed row must be marked
        /// complete.
        /// </summary>
        private void approveButton_click(object sender, EventArgs e)
        {
            int count = 0;
            foreach (var v in listBox.ItemsSource)
            {
                count++;
                var s = v as schoolBusinessRelation;
                // Any item that is not a relation row ends the method with no message.
                if (s == null)
                    return;

                if (s.description == null)
                {
                    string message = string.Format("在[{0}]上报中,[{1}]未完成审核", dutyScopeComboBox.SelectedItem, s.businessType);
                    MessageBox.Show(message);
                    return;
                }
            }

            // Reached only when no row was unfinished; zero means the scope filter left nothing.
            if (count == 0)
            {
                MessageBox.Show("该范围不存在要上报的数据");
                return;
            }

            var browserDialog = new System.Windows.Forms.FolderBrowserDialog();
            System.Windows.Forms.DialogResult dialogResult = browserDialog.ShowDialog();
            if (dialogResult != System.Windows.Forms.DialogResult.OK)
                return;



            var control = new EduClient2016.Control.BatchSaveControl();
            body.Content = control;

            // The defaults are GCFN format with ALLOUTPUT. Local mode overrides both to Excel and
            // passes the templates whose templateType equals the scope.
            OutputConfig outputConfig = new OutputConfig
            {
                appType = 0,
                configFileFormat = ConfigFileFormat.GCFN,
                savePath = browserDialog.SelectedPath,
                schoolAttrib = dutyScopeComboBox.SelectedItem.ToString(),
                outputOrganizationType = "学校",
                configFileType = ConfigFileType.ALLOUTPUT
            };

            if (EduClientTools.IsLoadFromAccess)
            {
                outputConfig.configFileFormat = ConfigFileFormat.MICROSOFT;
                outputConfig.configFileType = ConfigFileType.Excel;
                control.OutputDataAccess(outputConfig, EduClientMiniTool.TemplateAndInstances.Where(p => p.templateType == dutyScopeComboBox.SelectedItem.ToString()).ToList());
            }
            else
            {
                List<schoolBusinessRelation> schoolBusinessRelations = (List<schoolBusinessRelation>)listBox.ItemsSource;

                // Orders rows by businessLevel and keeps only the first key. With levels 2 and 1,
                // the level-1 row's "org_name_type" is used. The count check above keeps First
                // from throwing.
                var organizationNos = (from p in schoolBusinessRelations
                                       orderby p.businessLevel
                                       select string.Format("{0}_{1}_{2}", p.organizationNo, p.organizationName, p.businessTypeNo)).ToList().First();

                control.OutputData(outputConfig, new List<string>() { organizationNos }, dutyScopeComboBox.SelectedItem + "文件生成完成");
            }
        }

        /// <summary>
        /// Switching rows discards any task, validation or export panel left from the previous row.
        /// </summary>
        private void listBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            body.Content = null;
        }

        /// <summary>
        /// Loads the row's tasks; if any are incomplete, it shows the task panel so the user sees
        /// what remains and returns false.
        /// </summary>
        private bool CheckSchoolSql(schoolBusinessRelation schoolBusiness)
        {
            body.Content = null;

            EduClient2016.Control.TaskControl taskControl = new EduClient2016.Control.TaskControl();
            taskControl.LoadTask(schoolBusiness);
            if (!taskControl.IsComplete)
            {
                this.body.Content = taskControl;
                return false;
            }
            else
                return true;
        }


        /// <summary>
        /// Rows at businessLevel 2 pass at once. Otherwise it needs the manager name in the school
        /// detail and the operator name in the matching business detail. Both messages are
        /// collected and shown together.
        /// </summary>
        private bool CheckSchoolAccess(schoolBusinessRelation schoolBusiness)
        {
            if (schoolBusiness.businessLevel == 2)
            {
                return true;
            }
            else
            {
                string errmessage = "";
                if (string.IsNullOrEmpty(EduClientMiniTool.SchoolDetail.businessManagerName))
                {
                    errmessage += "请填写完整111表\n";
                }

                // Single throws unless exactly one business detail matches the row's business
                // type.
                if (string.IsNullOrEmpty(EduClientMiniTool.SchoolDetailBusinesss.Single(p => p.businessTypeNo == schoolBusiness.businessTypeNo).operatorName))
                {
                    errmessage += "请填写完整112表";
                }

                if (errmessage != "")
                {
                    MessageBox.Show(errmessage);
                    return false;
                }

                return true;
            }
        }


    }
}
