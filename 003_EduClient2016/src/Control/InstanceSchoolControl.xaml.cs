/*
 * Shows the templates and instances for one school business relation. LoadTemplateTable stores the
 * relation, fetches the list from EduClientTools.GetTemplateAndInstanceList and binds it to the
 * list box. Selection changes raise SelectChange, and SelectItem and SelectItemList read the
 * current selection.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System;
using System.Windows.Controls;
using System.Linq;
using System.Data.Linq;
using System.Linq.Expressions;

namespace EduClient2016.Control
{
    /// <summary>
    /// InstanceSchoolControl.xaml 的交互逻辑
    /// </summary>
    public partial class InstanceSchoolControl : UserControl
    {
        #region 私有变量
        
        //存储当前的模板列表
        private List<TemplateAndInstance> _templateAndInstanceList;
        private schoolBusinessRelation _schoolBusinessRelation;

        

        #endregion

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public InstanceSchoolControl()
        {
            InitializeComponent();
            // Marking the bubbling SelectionChanged event handled keeps it from reaching parent
            // selectors that would otherwise treat it as their own selection change.
            templateTableListBox.SelectionChanged += (ss, ee) => { OnSelectChange(); ee.Handled = true; };

            
        }


        #endregion

        #region 公共属性

        /// <summary>
        /// 当前学校的模板和表格组合列表
        /// </summary>
        public List<TemplateAndInstance> TemplateAndInstanceList
        {
            get { return _templateAndInstanceList; }
            set { _templateAndInstanceList = value; }
        }

        /// <summary>
        /// 学校的业务关系记录。
        /// </summary>
        public schoolBusinessRelation SchoolBusinessRelation
        {
            get { return _schoolBusinessRelation; }
            set { _schoolBusinessRelation = value; }
        }
        #endregion

        #region 公共方法

        /// <summary>
        /// 填报学校中的列表
        /// </summary>
        /// <param name="business"></param>
        public void LoadTemplateTable(schoolBusinessRelation business)
        {
            // Detaching the old source first makes the list box rebind even if the new list is the
            // same instance.
            templateTableListBox.ItemsSource = null;
            SchoolBusinessRelation = business;
            // The fetched list is kept in TemplateAndInstanceList so callers can read it after
            // binding.
            TemplateAndInstanceList = EduClientTools.GetTemplateAndInstanceList(business);
            templateTableListBox.ItemsSource = TemplateAndInstanceList;
        }

        #endregion
        #region 公共事件

        /// <summary>
        /// Raised on every list selection change, including when the list is cleared during a
        /// reload.
        /// </summary>
        public event EventHandler SelectChange;

        private void OnSelectChange()
        {
            if (SelectChange != null)
            {
                SelectChange(this, EventArgs.Empty);
            }
        }
        #endregion


        #region 公共属性
        public TemplateAndInstance SelectItem
        {
            get
            {
                return this.templateTableListBox.SelectedItem as TemplateAndInstance;

            }
            set
            {
                // Only null is acted on, which clears the selection; other values are ignored.
                if (value==null)
                {                
                    this.templateTableListBox.SelectedItem = null;
                }
                
            }
        }

        /// <summary>
        /// 获取选中的模板项
        /// </summary>
        public List<TemplateAndInstance> SelectItemList
        {
            get
            {
                // Selected items that are not TemplateAndInstance become null entries in the
                // returned list.
                return this.templateTableListBox.SelectedItems.Cast<Object>().Select(item => item as TemplateAndInstance).ToList();

            }
        }
        #endregion



    }
}
