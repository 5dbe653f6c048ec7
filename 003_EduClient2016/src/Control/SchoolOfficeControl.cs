/*
 * Hosts a list of report templates beside a content area and shows an editor for whichever report
 * is selected. LoadTemplate stores the school–business relation list, fills the template list and,
 * when loading from Access, routes the list's check requests to this control's CheckFunc. Each
 * selection change runs LoadData. LoadData picks an editor by templateCategory, finds or creates
 * the data instance first when needed, and places the editor in body. LoadData reads the stored
 * relation list, so LoadTemplate must have received a non-null list before any item is selected.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using EduClient2016.Control;

namespace EduClient2016.Control
{
    /// <summary>
    /// SchoolOfficeControl.xaml 的交互逻辑
    /// </summary>
    public partial class SchoolOfficeControl : UserControl
    {
        /// <summary>
        /// Set only by LoadTemplate when it gets a non-null list, and read by Refresh and LoadData;
        /// it stays null until then.
        /// </summary>
        private List<schoolBusinessRelation> _schoolBusinessRelationList;
        /// <summary>
        /// Points at the most recently constructed instance, since every constructor overwrites it.
        /// </summary>
        public static SchoolOfficeControl Current = null;

        /// <summary>
        /// Only passed on to the table-style editor built in LoadData; the other editors do not
        /// receive it.
        /// </summary>
        public bool IsReadonly { get; set; }


        #region CheckFunc
        /// <summary>
        /// Called by FuncCheckApp when the template list raises a check; if nothing is attached,
        /// those checks are dropped.
        /// </summary>
        public Action<int, List<string>, string, string, bool> CheckFunc;//应用类型    //规则集合     //校验对象   //对象类型
        #endregion


        public SchoolOfficeControl()
        {
            InitializeComponent();


            // The info panel stays visible until LoadTemplate receives a non-null list.
            sysInfo.Visibility = Visibility.Visible;

            // Every selection change clears and rebuilds the body through LoadData.
            instanceSchoolControlList.SelectChange += (ss, ee) => LoadData();
            Current = this;
        }






        /// <summary>
        /// Replays the last list given to LoadTemplate; before any successful load the stored list
        /// is null, so this only shows the info panel.
        /// </summary>
        public void Refresh()
        {
            LoadTemplate(_schoolBusinessRelationList);
        }

        public void LoadTemplate(List<schoolBusinessRelation> list)
        {
            // A null list leaves the previously stored list and the loaded template list
            // unchanged; only the info panel is shown again.
            if (list == null)
            {
                sysInfo.Visibility = Visibility.Visible;
                return;
            }



            _schoolBusinessRelationList = list;
            sysInfo.Visibility = Visibility.Hidden;


            // Placeholder shown until the user picks a report.
            body.Content = new SysInfo() { infoValue = "请选择报表..." };
            instanceSchoolControlList.LoadTemplateTable(list);
            // The null check keeps repeated LoadTemplate or Refresh calls from attaching
            // FuncCheckApp more than once.
            if (EduClientTools.IsLoadFromAccess && instanceSchoolControlList.CheckFunc == null)
            {
                instanceSchoolControlList.CheckFunc += FuncCheckApp;
            }

            pushpinTextBlock.Text = "打开报表列表";
            // Puts the side panel back in its expanded 310-wide state, the same state the pushpin
            // handler restores.
            pushpinColumnDefinition.Width = new GridLength(310);
            pushpinTextBlock.Visibility = Visibility.Hidden;
            pushpinPanel.VerticalAlignment = VerticalAlignment.Top;

        }

        private void LoadData()
        {
            // Cleared first so that every early return below (no selection, failed instance
            // creation, duplicate rows) leaves the body empty.
            body.Content = null;
            var templateAndInstance = instanceSchoolControlList.SelectItem;
            if (templateAndInstance == null)
                return;

            if (templateAndInstance.templateCategory == "办学类型")
            {
                BusinessInfoControl businessInfoControl = new BusinessInfoControl();
                // Single throws unless exactly one relation has this businessTypeNo; the flag
                // passed is whether that relation's businessLevel equals 2.
                businessInfoControl.LoadBusiness(templateAndInstance.organizationNo, 
                    templateAndInstance.businessTypeNo, 
                    _schoolBusinessRelationList.Single(p => p.businessTypeNo==templateAndInstance.businessTypeNo).businessLevel == 2);

                body.Content = businessInfoControl;
            }
            else if (templateAndInstance.templateCategory == "学校信息")
            {

                SchoolInfoControl schoolInfoControl = new SchoolInfoControl();
                // Any businessLevel other than 0 counts, so both level 1 and level 2 show the
                // principal.
                var isShowPrincipal = _schoolBusinessRelationList.Single(p => p.businessTypeNo==templateAndInstance.businessTypeNo).businessLevel != 0;
                schoolInfoControl.LoadSchool(templateAndInstance.organizationNo, isShowPrincipal);

                body.Content = schoolInfoControl;
            }
            else
            {
                // An empty instanceID means no instance is known yet. The first matching instance
                // is used if one exists; otherwise one is created, and on failure the message is
                // shown and nothing is loaded.
                if (templateAndInstance.instanceID == Guid.Empty)
                {
                    // Looks up existing instances matching the selected organization, template and
                    // business type in the local data context.
                    var tempList = from p in EduClientTools.DataDB.instanceTable
                                   where p.organizationNo == templateAndInstance.organizationNo
                                   && p.templateNo == templateAndInstance.templateNo
                                   && templateAndInstance.businessTypeNo == p.businessTypeNo
                                   select p.instanceID;

                    var instanceIDList = tempList.ToList();

                    if(instanceIDList.Count == 0)
                    {
                        // Success is detected only by this exact returned message; any other text
                        // is shown to the user and nothing is loaded.
                        var msg = EduClientTools.CreateInstance(templateAndInstance);
                        if(msg != "初始化实例数据成功")
                        {
                            MessageBox.Show(msg);
                            return;
                        }
                    }
                    else { 
                        // When several instances match, only the first one returned is used.
                        templateAndInstance.instanceID = instanceIDList[0];
                    }

                }

                if (templateAndInstance.templateCategory == "表单表")
                {
                    EduClient2016.FixedTable.J21002Control j21002Control = new EduClient2016.FixedTable.J21002Control();
                    j21002Control.load(templateAndInstance.organizationNo, templateAndInstance.businessTypeNo, templateAndInstance.instanceID);
                    body.Content = j21002Control;
                }
                else if (templateAndInstance.templateCategory == "表格表")  
                {
                    // The duplicate check runs against the server database only when the data is
                    // not loaded from Access.
                    if (!EduClientTools.IsLoadFromAccess && isHasSame(templateAndInstance.templateNo, templateAndInstance.instanceID))
                    {
                        MessageBox.Show(templateAndInstance.templateNo + "表数据出现重复,请重新初始化该表后重新填写数据");
                        return;
                    }


                    EduClient2016.Dialog.ExcelTableControl excelTableControl = new EduClient2016.Dialog.ExcelTableControl()
                    {
                        IsReadonly = IsReadonly
                };

                    // For the base group the selected item's own businessType is passed along.
                    if (templateAndInstance.templateGroup == "基表")
                    {
                        excelTableControl.LoadTemplateTable(templateAndInstance.templateCategory, templateAndInstance.templateGroup,
                            templateAndInstance.organizationNo,
                            templateAndInstance.organizationName,
                            templateAndInstance.businessType,
                            templateAndInstance.templateNo,
                            templateAndInstance.instanceID,
                            templateAndInstance.businessID,
                            "",
                            templateAndInstance.businessTypeNo,
                            templateAndInstance.templateName);
                    }

                    // For this group the group name itself is passed in the business type
                    // position.
                    if (templateAndInstance.templateGroup == "县基")
                    {
                        excelTableControl.LoadTemplateTable(templateAndInstance.templateCategory, templateAndInstance.templateGroup,
                            templateAndInstance.organizationNo,
                            templateAndInstance.organizationName,
                            "县基",
                            templateAndInstance.templateNo,
                            templateAndInstance.instanceID,
                            templateAndInstance.businessID,
                            "",
                            templateAndInstance.businessTypeNo,
                            templateAndInstance.templateName);
                    }

                    body.Content = excelTableControl;
                }
                else if (templateAndInstance.templateCategory == "浮动行表")
                {
                    
                    EduClient2016.Dialog.DynamicTableControl dynamicTableControl = new EduClient2016.Dialog.DynamicTableControl();

                    // This editor receives the Access flag as its final argument in place of a
                    // template name.
                    dynamicTableControl.LoadTemplateTable(templateAndInstance.templateCategory, templateAndInstance.templateGroup,
                        templateAndInstance.organizationNo,
                        templateAndInstance.organizationName,
                        templateAndInstance.businessType,
                        templateAndInstance.templateNo,
                        templateAndInstance.instanceID,
                        templateAndInstance.businessID,
                        "",
                        templateAndInstance.businessTypeNo,
                        EduClientTools.IsLoadFromAccess);

                    body.Content = dynamicTableControl;
                }
                else
                    MessageBox.Show("缺少浮动行表模板");
            }
        }

        //数据出现问题时候进行判断
        bool isHasSame(string templateNo,Guid instanceID)
        {
            //实例出错时
            string sql = string.Format("select count(1) from {0}.dbo.instanceTable where instanceID='{1}'", EduClientTools.EduDataDBName,instanceID);
            // Counts the instance rows carrying this instanceID; more than one row counts as a
            // broken instance.
            int insNum = EduClientTools.ExecSqlReturnCount(sql);
            //数据重复时
            sql = string.Format("select count(1) from (select count(1) as num from {0}.dbo.{1} where instanceID='{2}' group by instanceID,DID having count(1)>1) as A", 
                EduClientTools.EduDataDBName, QuoteIdentifier(templateNo), instanceID);
            int datNum = EduClientTools.ExecSqlReturnCount(sql);
            // Either fault is enough: two instance rows, or any single duplicated DID, makes this
            // return true.
            if (insNum > 1 || datNum > 0)
                return true;
            return false;
        }

        /// <summary>
        /// Wraps a name in square brackets and doubles each closing bracket inside it, so "a]b"
        /// becomes "[a]]b]"; a null name becomes "[]".
        /// </summary>
        static string QuoteIdentifier(string name)
        {
            return "[" + (name ?? string.Empty).Replace("]", "]]") + "]";
        }

        private void pushpinButton_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // A width of 25 or less means the panel is collapsed, so the click expands it;
            // otherwise it collapses the panel to a strip showing the selected template's name or
            // the default label.
            if (pushpinColumnDefinition.Width.Value <= 25)
            {
                pushpinColumnDefinition.Width = new GridLength(310);
                pushpinTextBlock.Visibility = Visibility.Hidden;
                pushpinPanel.VerticalAlignment = VerticalAlignment.Top;
            }
            else
            {
                pushpinColumnDefinition.Width = new GridLength(25);
                pushpinPanel.Width = 25;
                pushpinTextBlock.Visibility = Visibility.Visible;
                pushpinPanel.VerticalAlignment = VerticalAlignment.Stretch;
                var templateAndInstance = instanceSchoolControlList.SelectItem;
                pushpinTextBlock.Text = templateAndInstance == null ? "打开报表列表" : templateAndInstance.templateName;
            }
        }


        #region CheckFunc

        /// <summary>
        /// Forwards a check from the template list to whoever set CheckFunc, passing every argument
        /// through unchanged.
        /// </summary>
        void FuncCheckApp(int appType, List<string> templateNoList, string businessIDString, string checkType, bool isShowInfo)//应用类型,规则集合,校验对象,对象类型
        {
            if (CheckFunc == null)
                return;
            CheckFunc(appType, templateNoList, businessIDString, checkType, isShowInfo);
        }
        #endregion
        
    }
}
