/*
 * Lets the user pick an organisation and its schools, then exports that organisation's data as
 * DATA or DBF files into a chosen folder. The constructor wires the tree, the school list and the
 * combo boxes together. Picking a tree node reloads the school list for it, and the selected
 * schools are copied into schoolInoutWindow. The export button builds an OutputConfig from the
 * current selections and hands it to a batch save control.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using ALF.SYSTEM.DataModel;
using EduClient2016.Control;

namespace EduClient2016
{
    /// <summary>
    /// InoutWindow.xaml 的交互逻辑
    /// </summary>
    public partial class InoutWindow
    {
        public InoutWindow()
        {
            InitializeComponent();

            treeView.load(1, EduClientTools.OperateYear, false);
            // Every tree selection change reloads the school list using the newly selected node
            // and the tree's analysisType.
            treeView.selectChange += (ss, ee) => { schoolListControl.LoadSchool(treeView.selectItem, treeView.analysisType); };

            dutyScopeComboBox.ItemsSource = EnumData.dutyScope;
            dutyScopeComboBox.SelectedIndex = 0;

            // Extended mode lets several schools be selected at once, which is why the handler
            // below copies SelectItems rather than only SelectItem.
            schoolListControl.schoolBusinessListBoxA.SelectionMode = SelectionMode.Extended;
            schoolListControl.SelectChange += (ss, ee) =>
            {
                // A null SelectItem means nothing is selected, so the relation list is cleared
                // instead of being left empty.
                if (schoolListControl.SelectItem == null)
                {
                    schoolInoutWindow.SchoolBusinessRelationList = null;
                }
                else
                {
                    // A new list is built on each change, so earlier selections never carry over
                    // into the current one.
                    schoolInoutWindow.SchoolBusinessRelationList = new List<schoolBusinessRelation>();
                    foreach (schoolBusinessRelation item in schoolListControl.SelectItems)
                    {
                        schoolInoutWindow.SchoolBusinessRelationList.Add(item);
                    }
                }
            };

            formatComboBox.ItemsSource = new List<string>() { "DATA", "DBF" };
            formatComboBox.SelectedItem = "DATA";
        }

        private void outButton_click(object sender, EventArgs e)
        {
            string organizationInfo;
            // With no tree node selected, only a user whose organizationNo is "360" may continue,
            // and organizationInfo is then empty.
            if (treeView.selectItem == null)
            {
                if (EduClientTools.CurrentUser.organizationNo != "360")
                {
                    MessageBox.Show("请选择机构");
                    return;
                }

                organizationInfo = "";
            }
            else
            {
                // The organisation key is the five node parts joined with no separator.
                organizationInfo = treeView.selectItem.node1 + treeView.selectItem.node2 + treeView.selectItem.node3 + treeView.selectItem.node4 + treeView.selectItem.node5;
            }

            System.Windows.Forms.FolderBrowserDialog dlg = new System.Windows.Forms.FolderBrowserDialog();
            // Cancelling the folder dialog aborts the export before any config is built.
            if (dlg.ShowDialog() != System.Windows.Forms.DialogResult.OK)
            {
                return;
            }

            if (formatComboBox.SelectedItem.ToString() == "DATA" || formatComboBox.SelectedItem.ToString() == "DBF")
            {
                OutputConfig config = new OutputConfig()
                {
                    appType = treeView.appType,
                    configFileFormat = ALF.SYSTEM.DataModel.ConfigFileFormat.GBK,
                    organizationInfo = organizationInfo,
                    savePath = dlg.SelectedPath,
                    schoolAttrib = dutyScopeComboBox.SelectedItem.ToString(),
                    outputOrganizationType = "机构",
                    configFileType = formatComboBox.SelectedItem.ToString() == "DBF" ? ConfigFileType.DBF : ConfigFileType.Data,
                };

                // The export covers a single organisation, and the completion message starts with
                // the chosen format name.
                EduClientTools.OpenBatchSaveControl("机构数据导出").OutputData(config, new List<string>() { organizationInfo }, formatComboBox.SelectedItem + "文件生成完成");
            }
        }
    }
}
