/*
 * Lists validation results (sysCheckInfoView rows) in a grid, with cascading filter combos, CSV
 * export, actions that open editor, school and explanation windows, and a routine that purges or
 * rebuilds invalid data. The constructor loads every row, from Access or from the database
 * context, into _sysCheckInfoViewList. That list is the shared source for everything else: the
 * filter combos are built from its distinct values, searchButton_click filters it into the grid,
 * ErrCount counts it, and the clear handlers scan it. When CheckInfoControl confirms, RefreshData
 * reloads the list and reapplies the current filters. The clear handlers build parameter lists
 * from template names and pass them to DealExpressID, which either runs stored SQL or creates
 * instances.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using ALF.MSSQL;
using EduClient2016.Control;

namespace EduClient2016.Dialog
{
    /// <summary>
    /// ValidationListControl.xaml 的交互逻辑
    /// </summary>
    public partial class ValidationListControl : UserControl
    {
        /// <summary>
        /// Backing list for the grid and the filters. It is replaced whole on reload and never
        /// changed in place; the grid receives filtered copies made with ToList.
        /// </summary>
        List<sysCheckInfoView> _sysCheckInfoViewList = new List<sysCheckInfoView>();
        public ValidationListControl()
        {
            this.InitializeComponent();
            // Load failures are reported; the control keeps whatever was assigned before the
            // failure, and any filter combo left without a selection falls back to "全部".
            try
            {
                if (EduClientTools.IsLoadFromAccess)
                {
                    // The out argument _tmp receives a message that this class never reads.
                    _sysCheckInfoViewList = AccessTools.ExecuteDataList<sysCheckInfoView>(new sysCheckInfoView(),
                        "select * from sysCheckInfoView",
                        out _tmp);
                }
                else
                {
                    _sysCheckInfoViewList = EduClientTools.DataDB.sysCheckInfoView.ToList();
                }
                dataGrid.ItemsSource = _sysCheckInfoViewList;
                // Statistics names are ordered by gatherOrganizationNo before duplicates are
                // removed, so that ordering sets the order of the combo entries.
                var list = _sysCheckInfoViewList.OrderBy(p => p.gatherOrganizationNo).
                    Select(p => p.statisticsOrganizationName).Distinct().ToList();
                // "全部" at index 0 is the sentinel that every filter compares against to mean "no
                // filter on this field".
                list.Insert(0, "全部");
                statisticsComboBox.ItemsSource = list;
                statisticsComboBox.SelectedIndex = 0;
                // The handler is attached only after SelectedIndex is set to 0, so the initial
                // selection does not fire it; the school combo is filled directly further down
                // instead.
                statisticsComboBox.SelectionChanged += statisticsComboBox_SelectionChanged;
                var templateList = _sysCheckInfoViewList.Select(p => p.templateName).Distinct().ToList();
                templateList.Insert(0, "全部");
                templateComboBox.ItemsSource = templateList;
                templateComboBox.SelectedIndex = 0;
                var businessTypeList = _sysCheckInfoViewList.Select(p => p.businessType).Distinct().ToList();
                businessTypeList.Insert(0, "全部");
                businessTypeComboBox.ItemsSource = businessTypeList;
                businessTypeComboBox.SelectedIndex = 0;
                schoolComboBox.ItemsSource = new List<string> {"全部"};
                schoolComboBox.SelectedIndex = 0;
                isFilledComboBox.ItemsSource = new List<string> { "全部", "已填写","未填写" };
                isFilledComboBox.SelectedIndex = 0;

                // The second count is the number of rows whose checkContent is null or empty,
                // meaning rows with no explanation entered yet.
                ShowCount(_sysCheckInfoViewList.Count, _sysCheckInfoViewList.Count(p => string.IsNullOrEmpty(p.checkContent)));
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                MessageBox.Show(e.Message, "错误");
                EnsureSelection(statisticsComboBox);
                EnsureSelection(templateComboBox);
                EnsureSelection(businessTypeComboBox);
                EnsureSelection(schoolComboBox);
                EnsureSelection(isFilledComboBox);
            }
        }

        /// <summary>
        /// Gives a combo a lone "全部" entry only if it has no selection. Combos filled before an
        /// exception keep their items, and every combo ends with a non-null SelectedItem for the
        /// ToString calls in the handlers.
        /// </summary>
        private static void EnsureSelection(ComboBox comboBox)
        {
            if (comboBox.SelectedItem != null) return;
            comboBox.ItemsSource = new List<string> {"全部"};
            comboBox.SelectedIndex = 0;
        }
       
        private void statisticsComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Choosing "全部" resets the school list to that single entry.
            if (statisticsComboBox.SelectedItem.ToString() == "全部")
            {
                schoolComboBox.ItemsSource = new List<string> {"全部"};
                schoolComboBox.SelectedIndex = 0;
            }
            else
            {
                // Schools are the distinct organizationName values of rows in the chosen
                // statistics organization. Selecting index 0 afterwards clears any earlier school
                // filter whenever the statistics choice changes.
                var list = _sysCheckInfoViewList.Where(p => p.statisticsOrganizationName == statisticsComboBox.SelectedItem.ToString())
                    .Select(p => p.organizationName).Distinct().ToList();
                list.Insert(0, "全部");
                schoolComboBox.ItemsSource = list;
                schoolComboBox.SelectedIndex = 0;
            }
        }


        /// <summary>
        /// Passed to the ExcelTableControl that loadDataButton opens.
        /// </summary>
        public bool IsReadonly { get; set; } = false;
        private void searchButton_click(object sender, EventArgs e)
        {
            // Starts from the full list reference. Each active filter builds a new list, so the
            // backing list itself is never narrowed.
            var resultList = _sysCheckInfoViewList;
            if (templateComboBox.SelectedItem.ToString() != "全部")
            {
                resultList = resultList.Where(p => p.templateName == templateComboBox.SelectedItem.ToString()).ToList();
            }
            if (statisticsComboBox.SelectedItem.ToString() != "全部")
            {
                resultList = resultList.Where(p => p.statisticsOrganizationName == statisticsComboBox.SelectedItem.ToString()).ToList();
            }
            if (schoolComboBox.SelectedItem.ToString() != "全部")
            {
                resultList = resultList.Where(p => p.organizationName == schoolComboBox.SelectedItem.ToString()).ToList();
            }
            if (businessTypeComboBox.SelectedItem.ToString() != "全部")
            {
                resultList = resultList.Where(p => p.businessType == businessTypeComboBox.SelectedItem.ToString()).ToList();
            }
            if (isFilledComboBox.SelectedItem.ToString() != "全部")
            {
                // Only the two exact labels filter; "已填写" keeps rows that have checkContent and
                // "未填写" keeps rows without it.
                if (isFilledComboBox.SelectedItem.ToString() == "已填写")
                {
                    resultList = resultList.Where(p => !string.IsNullOrEmpty(p.checkContent)).ToList();
                }
                if (isFilledComboBox.SelectedItem.ToString() == "未填写")
                {
                    resultList = resultList.Where(p => string.IsNullOrEmpty(p.checkContent)).ToList();
                }
            }

            // Column letters are upper-cased and the row text is appended, so col "b" and row "12"
            // give "B12", which must equal leftRegion exactly. With both boxes empty the string is
            // empty and no cell filter applies.
            var cr = (colTextBox.Text.ToUpperInvariant()) + (rowTextBox.Text);
            if (!string.IsNullOrEmpty(cr))
            {
                resultList = resultList.Where(p => p.leftRegion == cr).ToList();
            }

            // Clearing ItemsSource first makes the grid rebind even when resultList is the same
            // list object that is already bound, which happens when no filter is active.
            dataGrid.ItemsSource = null;
            dataGrid.ItemsSource = resultList;
            ShowCount(resultList.Count, resultList.Count(p => string.IsNullOrEmpty(p.checkContent)));
        }

        private void loadDataButton_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // In Access mode, editing from this list is not offered and the user is sent to the
            // data-entry tab.
            if (EduClientTools.IsLoadFromAccess)
            {
                MessageBox.Show("请直接在《数据填报》页签中查看、填写数据");
                return;
             }
            // Uses only the single current row, and does nothing when no row is selected.
            var item = dataGrid.SelectedItem as sysCheckInfoView;
            if (item == null) return;
            //错误的111、112表，不让直接编辑、保存数据
            if (item.expressID > 9990)
            {
                MessageBox.Show("111、112表错误以及未填写报表请在“业务办理”中修改、填写");
                return;
            }

            // The first template row with the matching templateNo supplies the category and group.
            var excelTemplateTableList = EduClientTools.DataDB.excelTemplateTable.Where(p => p.templateNo == item.templateNo).ToList();
            var excelTemplateTable = excelTemplateTableList[0];
            var templateCategory = excelTemplateTable.templateCategory;
            var templateGroup = excelTemplateTable.templateGroup;
            var excelListControl = new ExcelTableControl
            {
                IsReadonly = IsReadonly,
            };
            // For "基表", the row's own businessType is passed to the control.
            if (templateGroup == "基表")
            {
                excelListControl.LoadTemplateTable(templateCategory, templateGroup,
                                               item.organizationNo,
                                               item.organizationName,
                                               item.businessType, item.templateNo,
                                               item.instanceID, item.businessID, "", item.businessTypeNo,
                                               item.templateName);
            }
            // For "县基", the literal "县基" is passed in place of the business type.
            if (templateGroup == "县基")
            {
                excelListControl.LoadTemplateTable(templateCategory, templateGroup,
                   item.organizationNo,
                   item.organizationName,
                   "县基", item.templateNo,
                   item.instanceID, item.businessID, "", item.businessTypeNo,
                   item.templateName);
            }
            // Opened modeless, so several editors can be open alongside the list.
            var win = new Window
            {
                Content = excelListControl
            };
            win.Show();
        }
        private void saveExcelButton_click(object sender, EventArgs e)
        {
            // Exports whatever is bound to the grid, which is the current filtered result, not the
            // full list.
            var checkInfoList = dataGrid.ItemsSource as List<sysCheckInfoView>;
            if (checkInfoList == null) return; //检测结果列表转成sysCheckInfoView出错就返回
            // Each row becomes 30 fields, each wrapped in double quotes, joined by commas and
            // ended with CRLF. The header below lists the same 30 titles in the same order, so
            // adding a field means changing both.
            var codeContent = checkInfoList.Select(item =>
                                                    $"\"{item.templateName}\",\"{item.templateNoDisplay}\",\"{item.expressType}\",\"{item.templateNo}\",\"{item.expressID}\",\"{item.leftRegion}\",\"{item.expressOperator}\",\"{item.expressContent}\",\"{item.expressCondition}\",\"{item.expressMessage}\",\"{item.developDescription}\",\"{item.organizationNo}\",\"{item.organizationName}\",\"{item.businessType}\",\"{item.businessTypeNo}\",\"{item.statisticsOrganizationNo}\",\"{item.statisticsOrganizationName}\",\"{item.statisticsRegionA}\",\"{item.statisticsRegionB}\",\"{item.statisticsRegionC}\",\"{item.gatherOrganizationNo}\",\"{item.gatherOrganizationName}\",\"{item.gatherRegionA}\",\"{item.gatherRegionB}\",\"{item.gatherRegionC}\",\"{item.gatherRegionD}\",\"{item.DID}\",\"{item.updateTime}\",\"{item.submitOrganizationName}\",\"{item.checkContent}\"")
                .Aggregate("", (current, s) => current + s + "\r\n");
            if (EduClientTools.SaveCsv($"模板,模板名称,公式类型,公式名称,公式编号,单元格,运算符,公式,条件,说明,错误描述,机构编号,机构名称,办学类型,办学类型编号,统计部门编号,统计部门名称,统计部门所在省,统计部门所在市,统计部门所在县,采集部门编号,采集部门名称,采集部门所在省,采集部门所在市,采集部门所在县,采集部门所在乡,数据行编号,修改时间,说明提交部门,校验说明", codeContent))
            {
                // Shown only when SaveCsv returns true.
                MessageBox.Show($"导出完成！");
            }
        }

        private void loadSchoolDataButton_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Opens the selected row's organization in a SchoolInfoControl in a centered,
            // fixed-size, modeless window.
            var item = dataGrid.SelectedItem as sysCheckInfoView; if (item == null) return;
            var schoolInfoControl = new SchoolInfoControl();
            schoolInfoControl.LoadSchool(item.organizationNo, true);
            var window = new Window()
                         {
                             Content = schoolInfoControl,
                             WindowStartupLocation = WindowStartupLocation.CenterScreen,
                             HorizontalContentAlignment = HorizontalAlignment.Center,
                             SizeToContent = SizeToContent.Width,
                             ResizeMode = ResizeMode.NoResize
                         };
            window.Show();
        }

        /// <summary>
        /// Counts the whole loaded list, regardless of the filters applied to the grid.
        /// </summary>
        public int ErrCount
        {
            get
            {
                return _sysCheckInfoViewList.Count;
            }
        }


        private void submitData_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (dataGrid.SelectedItems == null || dataGrid.SelectedItems.Count == 0)
            {
                MessageBox.Show("请选择校验信息");
                return;
            }
            var selectedList = dataGrid.SelectedItems.Cast<sysCheckInfoView>().ToList();
            // The whole selection is rejected if any row has expressType "error"; only other kinds
            // can be submitted.
            if (selectedList.Any(p => p.expressType == "error"))
            {
                MessageBox.Show("所选校验中包含逻辑校验，请重新选择");
                return;
            }

            var checkInfoControl = new CheckInfoControl
            {
                WindowStartupLocation= WindowStartupLocation.CenterScreen,
                Width = 600,
                Height = 400
            };
            // Subscribed before ShowDialog, so a confirmation inside the dialog reloads this list.
            checkInfoControl.Confirmed += RefreshData;
            checkInfoControl.LoadData(selectedList);
            checkInfoControl.ShowDialog();
        }

        /// <summary>
        /// Reloads from the same source the constructor uses. The combos are not rebuilt, so they
        /// still offer only the values from the first load, while the search call reapplies their
        /// current selections to the fresh list.
        /// </summary>
        private void RefreshData()
        {
            _sysCheckInfoViewList = null;
            dataGrid.ItemsSource = null;
            _sysCheckInfoViewList = EduClientTools.IsLoadFromAccess ? AccessTools.ExecuteDataList<sysCheckInfoView>(new sysCheckInfoView(), "select * from sysCheckInfoView", out _tmp) : EduClientTools.DataDB.sysCheckInfoView.ToList();
            searchButton_click(null, null);
            ShowCount(_sysCheckInfoViewList.Count, _sysCheckInfoViewList.Count(p => string.IsNullOrEmpty(p.checkContent)));
        }

        private string _tmp; //临时存放信息值，没有什么用处

        /// <summary>
        /// The number goes into both the text and the tooltip, formatted with the invariant
        /// culture.
        /// </summary>
        private void ShowCount(int totalCount, int noInfoCount)
        {
            totalText.Text = totalCount.ToString(CultureInfo.InvariantCulture);
            totalText.ToolTip = totalCount.ToString(CultureInfo.InvariantCulture);
            noInfoText.Text = noInfoCount.ToString(CultureInfo.InvariantCulture);
            noInfoText.ToolTip = noInfoCount.ToString(CultureInfo.InvariantCulture);
        }

        private void clearButton_click(object sender, EventArgs e)
        {
            var codeList = new List<string>();
            // Returns early only when no row carries any of the four cleanup IDs.
            if (!_sysCheckInfoViewList.Any(p => p.expressID == 9951 || p.expressID == 9952 || p.expressID == 9953 || p.expressID == 9954))
            {
                MessageBox.Show("无垃圾数据，无需清理", "提示");
                return;
            }
            //9951无对应表，清理错误数据
            clearWrongData(9951);

            //9953 学校对应表没数据
            clearWrongData(9953);
            
            //9954 数据实例对照表、数据实例不存在
            clearWrongData(9954);

            //9952 表内实例丢失，重新生成实例
            var data9952 = _sysCheckInfoViewList.Where(p => p.expressID == 9952).ToList();
            if (data9952.Count != 0)
            {
                foreach (var excelTemplateTable in data9952)
                {
                    // For 9952 the parameters are the bracketed names taken from the template
                    // name, plus the database prefix in database mode. Unlike clearWrongData, no
                    // instance ID is added.
                    codeList = EduClientMiniTool.GetReg(RegType.ColNameInSquareBrace, excelTemplateTable.templateName);
                    if (!EduClientTools.IsLoadFromAccess) codeList.Add($"{EduClientTools.EduDataDBName}.dbo.");
                    //9951/9952/9954，生成删除表数据的Sql语句，然后删除对应的数据
                    DealExpressID(excelTemplateTable.expressID, codeList);
                }
            }
            MessageBox.Show("垃圾数据清除完成");
        }

        private void clearWrongData(int expressID)
        {
            // Every row with the given expressID is processed in turn.
            var data9951 = _sysCheckInfoViewList.Where(p => p.expressID == expressID).ToList();
            if (data9951.Count != 0)
            {
                foreach (var excelTemplateTable in data9951)
                {
                    // DealExpressID's 9953 branch reads the first three bracketed values from the
                    // template name as organizationNo, businessTypeNo and templateNo.
                    var codeList = EduClientMiniTool.GetReg(RegType.ColNameInSquareBrace, excelTemplateTable.templateName);
                    var instanceStr = EduClientTools.CreateInstanceID(5, EduClientTools.OperateYear, codeList[0], codeList[1], codeList[2]).ToString();

                    // In Access mode the instance ID is wrapped in braces, so "x" becomes "{x}".
                    // In database mode the plain ID is added and then the "<db>.dbo." prefix,
                    // which leaves the ID second from last.
                    if (EduClientTools.IsLoadFromAccess)
                    {
                        codeList.Add($"{{{instanceStr}}}");
                    }
                    else
                    {
                        codeList.Add(instanceStr);
                        codeList.Add($"{EduClientTools.EduDataDBName}.dbo.");
                    }
                    DealExpressID(excelTemplateTable.expressID, codeList);
                }
            }
        }

        /// <summary>
        /// IDs 9951, 9952 and 9954 run stored delete SQL, 9953 creates a missing instance, and any
        /// other ID does nothing. It returns after the first error, once the error has been shown.
        /// </summary>
        private void DealExpressID(int expressID, List<string> paramsList)
        {
            var msg = "";
            if (expressID == 9951 || expressID == 9952 || expressID == 9954)
            {
                if (expressID == 9954)
                {
                    // For 9954 the first two entries are dropped, so the format placeholders start
                    // at the third. For example, [a,b,c,id,prefix] becomes {0}=c, {1}=id,
                    // {2}=prefix.
                    paramsList.RemoveRange(0, 2);
                }
                // The entries are copied into an array so that string.Format receives them as its
                // positional arguments.
                var codeItem = new string[paramsList.Count];
                for (var i = 0; i < paramsList.Count; i++)
                {
                    codeItem[i] = paramsList[i];
                }
                // Single requires exactly one dealSql entry for this expressID with the matching
                // isAccess flag. The formatted text is split on '&' into separate statements.
                var codes = EduClientTools.IsLoadFromAccess
                    ? string.Format(EduClientTools.CheckExpressDetailList.Single(p => p.isAccess == 1 && p.expressID == expressID).dealSql, codeItem).Split('&')
                    : string.Format(EduClientTools.CheckExpressDetailList.Single(p => p.isAccess == 0 && p.expressID == expressID).dealSql, codeItem).Split('&');
                // Statements run in order; the first non-empty message is shown and the rest are
                // skipped.
                for (var i = 0; i < codes.Count(); i++)
                {
                    EduClientTools.ExecuteDeleteErrorDataSql(codes[i], false, out msg);
                    if (msg != "")
                    {
                        MessageBox.Show(msg, "错误");
                        return;
                    }
                }
            }

            if (expressID == 9953)//基表没有实例信息，需新建
            {
                if (EduClientTools.IsLoadFromAccess)
                {
                    // In Access mode a single TemplateAndInstance must match all three keys.
                    // GenerateData signals success with an empty string.
                    var item = EduClientMiniTool.TemplateAndInstances.Single(p => p.organizationNo == paramsList[0] && p.businessTypeNo == paramsList[1] && p.templateNo == paramsList[2]);
                    msg = EduClientMiniTool.GenerateData(item);
                    if (msg != "")
                    {
                        MessageBox.Show(msg, "错误");
                        return;
                    }
                }
                else
                {
                    // The template row and the school-business relation must each match exactly
                    // once.
                    var excelTemplateTable =
                        EduClientTools.DataDB.excelTemplateTable.Single(p => p.templateNo == paramsList[2]);
                    var schoolBusinessRelation = EduClientTools.DataDB.schoolBusinessRelation.Single(p =>
                            p.organizationNo == paramsList[0] && p.businessTypeNo == paramsList[1]);
                    //根据模板名称，从对应机构、对应办学类型的实例中查询实例号（作为对应机构将用户数据保存到对应实例中）
                    var templateAndInstance = new TemplateAndInstance
                    {
                        approveState = 0,
                        businessID = schoolBusinessRelation.businessID,
                        businessTypeNo = schoolBusinessRelation.businessTypeNo,
                        organizationNo = schoolBusinessRelation.organizationNo,
                        templateNo = excelTemplateTable.templateNo,
                        templateName = excelTemplateTable.templateName,
                        templateGroup = excelTemplateTable.templateGroup,
                        templateNoDisplay = excelTemplateTable.templateNoDisplay
                    };
                    var guidTemp = Guid.Empty;
                    // Reads the ID that clearWrongData appended just before the database prefix.
                    // If it does not parse, instanceID keeps its default.
                    if (Guid.TryParse(paramsList[paramsList.Count - 2], out guidTemp))
                        templateAndInstance.instanceID = guidTemp;
                    msg = EduClientTools.CreateInstance(templateAndInstance);
                    // Success is recognized only by this exact returned text; any other message is
                    // shown as an error.
                    if (msg != "初始化实例数据成功")
                    {
                        MessageBox.Show(msg, "错误");
                        return;
                    }
                }

            }
        }
    }
}
