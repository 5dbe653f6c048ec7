/*
 * Shows and changes the review status of one organization for the duty scope chosen in the combo
 * box, and exports its data once reviewed. The status is a marker text, the scope name plus
 * "审核完成", kept inside the gatherEntity description and read and written through this control's own
 * data context. Load(string) must run first to set the organization number, and changing the scope
 * reloads the status. Approving needs a complete TaskControl check, then a validation run with no
 * errors. Cancelling removes the marker, and export is allowed only while the marker is present.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace EduClient2016.Dialog
{
    /// <summary>
    /// ApproveOrganizationControl.xaml 的交互逻辑
    /// </summary>
    public partial class ApproveOrganizationControl : UserControl
    {
        private string _organizationNo;
        /// <summary>
        /// Entity whose description holds the markers; SubmitChanges on _db saves edits made to it.
        /// </summary>
        gatherEntity _gatherEntity;
        readonly dataDBDataContext _db = new dataDBDataContext(EduClientTools.ConnectionString);

        public ApproveOrganizationControl()
        {
            InitializeComponent();
            dutyScopeComboBox.ItemsSource = EnumData.dutyScope;
            dutyScopeComboBox.SelectedIndex = 0;
            // Subscribing after SelectedIndex is set keeps the initial selection from calling Load
            // before an organization number exists.
            dutyScopeComboBox.SelectionChanged += (ss, ee) => Load();
        }

        /// <summary>
        /// Marker for the current scope; for a selected scope "X" it is "X审核完成". Each scope has its
        /// own marker, so several can sit in one description.
        /// </summary>
        private string Approve => dutyScopeComboBox.SelectedItem + "审核完成";

        private void Load()
        {
            // Status starts as unreviewed in red and turns blue only if the current marker is
            // found.
            approveTextBlock.Text = "未审核";
            approveTextBlock.Foreground = new SolidColorBrush(Colors.Red);
            if (_organizationNo == "360")//教育部
            {
                // Number "360" gets an entity built in memory with empty regions instead of a
                // database lookup.
                _gatherEntity = new gatherEntity
                {
                    gatherRegionA = "",
                    gatherRegionB = "",
                    gatherRegionC = "",
                    gatherRegionD = "",
                    gatherRegionE = "",
                    gatherOrganizationNo = "360",
                    gatherOrganizationName = "教育部"
                };
            }
            else
            {
                var gatherEntityList = _db.gatherEntity.Where(p => p.gatherOrganizationNo == _organizationNo).ToList();
                if (gatherEntityList.Count == 0)
                {
                    MessageBox.Show("无法找到对应机构");
                    // Clearing Content removes the whole control's UI when no entity matches.
                    Content = null;
                    return;
                }

                _gatherEntity = gatherEntityList[0];
                if (_gatherEntity.description == null) return;
                if (_gatherEntity.description.Contains(Approve))
                {
                    approveTextBlock.Text = Approve;
                    approveTextBlock.Foreground = new SolidColorBrush(Colors.Blue);
                }
            }
        }

        public void Load(string organizationNo)
        {
            _organizationNo = organizationNo;
            Load();
        }

        private void cancelButton_click(object sender, EventArgs e)
        {
            body.Content = null;
            // Removes only the current scope's marker and keeps any other text in the description.
            if (_gatherEntity.description == null) return;
            _gatherEntity.description = _gatherEntity.description.Replace(Approve, "");
            _db.SubmitChanges();
            Load();
        }

        private void okButton_click(object sender, EventArgs e)
        {
            textBox.Text = "";
            textBox.Visibility = Visibility.Collapsed;
            body.Content = null;
            //逻辑校验
            var control = new Control.TaskControl();
            // The task check comes first; if it is incomplete its control is shown and validation
            // does not start.
            control.LoadTask(_organizationNo, dutyScopeComboBox.SelectedItem.ToString());
            if (!control.IsComplete)
            {
                body.Content = control;
                return;
            }

            var validationInfoControl = new ValidationInfoControl();
            validationInfoControl.Load();
            body.Content = validationInfoControl;

            // The first two characters of the organization number select templates owned by that
            // area, e.g. "110105" gives "11"; templates with an empty owner are included too.
            var areaNo = _organizationNo.Substring(0, 2);
            var sql = @"
    SELECT   templateNo   FROM excelTemplateTable where recordyear={0} and templateType={1} and templateCategory<>'表单表' and (templateGroup='基表' or templateGroup='县基' or templateGroup='省基') and (templateOwner='' or templateOwner={2})";
            // ExecuteQuery turns the {0} to {2} placeholders into query parameters.
            var templateNoList = EduClientTools.DataDB.ExecuteQuery<string>(sql, EduClientTools.OperateYear,
                dutyScopeComboBox.SelectedItem?.ToString() ?? "", areaNo).ToList();
            // Validation uses the current user's regions A to D, while the export below also
            // appends region E.
            var orgNo = EduClientTools.CurrentUser.regionA + EduClientTools.CurrentUser.regionB + EduClientTools.CurrentUser.regionC + EduClientTools.CurrentUser.regionD;
            validationInfoControl.Check(1, templateNoList, orgNo, "error", true);
            // The marker is written only when validation ends with zero errors; otherwise the user
            // is told approval cannot finish.
            validationInfoControl.ValidationComplete += (ss, ee) =>
            {
                if (validationInfoControl.ErrCount == 0)
                {
                    body.Content = null;
                    if (_gatherEntity.description == null) _gatherEntity.description = "";
                    // Removing before appending keeps exactly one copy of the marker even if
                    // approval runs twice.
                    _gatherEntity.description = _gatherEntity.description.Replace(Approve, "");
                    _gatherEntity.description = _gatherEntity.description + Approve;
                    _db.SubmitChanges();
                    Load();
                    approveButton.Visibility = Visibility.Visible;
                }
                else
                {
                    MessageBox.Show("逻辑校验未通过,不能完成审核");
                }
            };
        }

        private void approveButton_click(object sender, EventArgs e)
        {
            // A null description and one without the current scope's marker both block the export.
            if (_gatherEntity.description == null)
            {
                MessageBox.Show("只有完成审核才能上报");
                return;
            }

            if (!_gatherEntity.description.Contains(Approve))
            {
                MessageBox.Show("只有完成审核才能上报");
                return;
            }

            var dialog = new System.Windows.Forms.FolderBrowserDialog();
            if (dialog.ShowDialog() != System.Windows.Forms.DialogResult.OK) return;

            var outputConfig = new OutputConfig
            {
                appType = 1,
                configFileFormat = ALF.SYSTEM.DataModel.ConfigFileFormat.UTF8,
                organizationInfo = EduClientTools.CurrentUser.regionA + EduClientTools.CurrentUser.regionB +
                                   EduClientTools.CurrentUser.regionC + EduClientTools.CurrentUser.regionD +
                                   EduClientTools.CurrentUser.regionE,
                savePath = dialog.SelectedPath,
                schoolAttrib = dutyScopeComboBox.SelectedItem.ToString(),
                outputOrganizationType = "机构",
                configFileType = ALF.SYSTEM.DataModel.ConfigFileType.OutputOrg
            };
            var control = EduClientTools.OpenBatchSaveControl("上报机构数据");
            // Exports a single organization, identified by the joined region string.
            control.OutputData(outputConfig, new List<string> {outputConfig.organizationInfo}, "数据文件生成完成");
        }
    }
}
