/*
 * Shows template records in a grid, filtered in two stages. LoadTemplate queries the shared data
 * context once for one template category and the user's region, and caches the rows in
 * _excelTemplateTableList. Load then filters that cache again by the two combo boxes and
 * IsShowAll, and binds the result to the grid. Combo changes and the IsShowAll setter call Load
 * again. Grid selection changes are passed on through SelectChange. Until LoadTemplate runs, the
 * cache is empty, so the grid shows nothing.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Linq;
using System.Data.Linq;
namespace EduClient2016.Control
{
    /// <summary>
    /// TemplateControl.xaml 的交互逻辑
    /// </summary>
    public partial class TemplateControl : UserControl
    {
        public event EventHandler SelectChange;
        private List<excelTemplateTable> _excelTemplateTableList=new List<excelTemplateTable>();
        private Boolean _isShowAll = true;
        /// <summary>
        /// 是否位只读状态
        /// </summary>
        public bool IsReadonly
        {
            get { return _isReadonly; }
            set { _isReadonly = value; }
        }
        /// <summary>
        /// 载入指定类型模板
        /// </summary>
        /// <param name="templateType">0报表模板1底表模板2年鉴模板3直属模板</param>
        public void LoadTemplate(int templateType)
        {
            // Looks up the current user's region rows. org takes the first two characters of the
            // first match's regionANo. If there is no match, org stays "", and only templates with
            // an empty owner pass the owner test.
            List<codeRegionA> newCodeRegionA = EduClientTools.DataDB.codeRegionA.Where(p => p.regionA == EduClientTools.CurrentUser.regionA).ToList();
            string org = "";//用户locale（代码前2位）
            if (newCodeRegionA.Count > 0)
            {
                org = newCodeRegionA[0].regionANo.Substring(0, 2);
            }
            //报表模板
            if (templateType == 0)
            {
                // Each category branch replaces the cache with templates of version "1" that
                // either have no owner or belong to org. A templateType outside 0–3 leaves the
                // previous cache in place, and Load re-filters it.
                _excelTemplateTableList = EduClientTools.DataDB.excelTemplateTable.Where(p => (p.templateGroup == "基表" || p.templateGroup == "县基" || p.templateGroup == "省基")
                    && (p.templateOwner == "" || p.templateOwner == org) && p.ver == "1").ToList();
            }
            if (templateType == 1)
            {
                _excelTemplateTableList = EduClientTools.DataDB.excelTemplateTable.Where(p => (p.templateGroup == "综表" || p.templateGroup == "县综" || p.templateGroup == "省综")
                    && (p.templateOwner == "" || p.templateOwner == org) && p.ver == "1").ToList();
            }
            //年鉴模板
            if (templateType == 2)
            {
                _excelTemplateTableList = EduClientTools.DataDB.excelTemplateTable.Where(p => p.templateGroup == "年鉴"
                    && (p.templateOwner == "" || p.templateOwner == org) && p.ver == "1").ToList();
            }
            //直属模板
            if (templateType == 3)
            {
                _excelTemplateTableList = EduClientTools.DataDB.excelTemplateTable.Where(p => p.templateGroup == "直属"
                    && (p.templateOwner == "" || p.templateOwner == org) && p.ver == "1").ToList();
            }
            // Rebuilds the grid from the new cache under the current combo selections.
            Load();
        }
        private Boolean _isReadonly=false;
        public TemplateControl()
        {
            InitializeComponent();
            // Any exception during wiring is only written to the console. Handlers after the
            // failing line are then never attached.
            try
            {
                dutyScopeComboBox.ItemsSource = EnumData.dutyScope;
                dutyScopeComboBox.SelectedIndex = 0;
                // The handler is attached after the initial index is set, so that first selection
                // does not call Load.
                dutyScopeComboBox.SelectionChanged += (ss, ee) => { Load(); };
                templateBusinessGroupComboBox.ItemsSource = EnumData.templateBusinessGroup;
                // This handler is attached before the index is set, so the next line can run Load
                // once against the still-empty cache.
                templateBusinessGroupComboBox.SelectionChanged += (ss, ee) => { Load(); };
                templateBusinessGroupComboBox.SelectedIndex = 0;
                templateDataGrid.SelectionChanged += (ss, ee) =>
                {
                    // SelectChange is raised only when a subscriber exists.
                    if (SelectChange != null)
                    {
                        SelectChange(this, EventArgs.Empty);
                    }
                };
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        public Boolean IsShowAll
        {
            get
            {
                return _isShowAll;
            }
            set
            {
                _isShowAll = value;
                // The setter reloads the grid on every assignment, even when the value is
                // unchanged.
                Load(); 
            }
        }
        /// <summary>
        /// Both combo SelectedItem values are read inside the filters, and ToList evaluates the
        /// filters at once. If the business group is "全部", only the duty scope filter applies. When
        /// IsShowAll is false, rows whose templateBusinessType is "组合" are also dropped. Results
        /// are always ordered by templateNo as strings.
        /// </summary>
        private void Load()
        {
            // The source is cleared first, so the grid stays empty if the new query throws.
            templateDataGrid.ItemsSource = null;
            //全部/组合
            if (templateBusinessGroupComboBox.SelectedItem.ToString() != "全部")
            {
                if (IsShowAll)
                {
                    templateDataGrid.ItemsSource = _excelTemplateTableList.Where(p => p.templateType == dutyScopeComboBox.SelectedItem.ToString()
                                     && p.templateBusinessGroup == templateBusinessGroupComboBox.SelectedItem.ToString()).OrderBy(p => p.templateNo).ToList();
                }
                else
                {
                    templateDataGrid.ItemsSource = _excelTemplateTableList.Where(p => p.templateType == dutyScopeComboBox.SelectedItem.ToString()
                                      && p.templateBusinessGroup == templateBusinessGroupComboBox.SelectedItem.ToString() && p.templateBusinessType != "组合").OrderBy(p => p.templateNo).ToList();
                }
            }
            else
            {
                if (IsShowAll)
                {
                    templateDataGrid.ItemsSource = _excelTemplateTableList.Where(p => p.templateType == dutyScopeComboBox.SelectedItem.ToString()).OrderBy(p => p.templateNo).ToList();
                }
                else
                {
                    templateDataGrid.ItemsSource = _excelTemplateTableList.Where(p => p.templateType == dutyScopeComboBox.SelectedItem.ToString() && p.templateBusinessType != "组合").OrderBy(p => p.templateNo).ToList();
                }
            }
        }

        public excelTemplateTable SelectItem
        {
            get
            {
                // Returns null when nothing is selected.
                return templateDataGrid.SelectedItem as excelTemplateTable;
            }
        }
        public List<excelTemplateTable> SelectItems
        {
            get
            {
                List<excelTemplateTable> SelectedItems = new List<excelTemplateTable>();
                foreach (var temp in templateDataGrid.SelectedItems)
                {
                    // Because this uses as, an item that is not an excelTemplateTable is added as
                    // null. SelectItemList skips such items instead.
                    excelTemplateTable selectExcelTemplateTable = temp as excelTemplateTable;
                    SelectedItems.Add(selectExcelTemplateTable);
                }
                return SelectedItems;
            }
        }
        public List<string> SelectItemList
        {
            get
            {
                // Returns the templateNo of each selected template, in grid selection order.
                return templateDataGrid.SelectedItems.OfType<excelTemplateTable>().Select(t => t.templateNo).ToList();
            }
        }

        public void SelectAll()
        {
            templateDataGrid.SelectAll();
        }
    }
}
