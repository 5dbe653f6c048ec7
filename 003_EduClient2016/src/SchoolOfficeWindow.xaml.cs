/*
 * Lists the business relations of the current user's organization in a combo box and in
 * schoolOfficeControl. When a template is picked, it builds a synthesized-table query for the
 * selected relation and shows the result in a new read-only ExcelTableControl. _list is shared by
 * the constructor, LoadTemplate and the selection handler, and the combo box is always bound to
 * that same list.
 */
using EduClient2016.Control;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using ALF.MSSQL;
using System.Windows.Threading;
using System.Windows.Documents;
using EduClient2016.Dialog;

namespace EduClient2016
{
    public partial class SchoolOfficeWindow : UserControl
    {
        bool _isReadonly = false;
        List<schoolBusinessRelation> _list = null;
        public bool IsReadonly
        {
            get
            {
                return _isReadonly;
            }
            set
            {
                _isReadonly = value;
                // The ExcelTableControl created on template selection is read-only whatever this
                // is set to.
                schoolOfficeControl.IsReadonly = value;
            }
        }

        public SchoolOfficeWindow()
        {
            InitializeComponent();
            _list = EduClientTools.DataDB.schoolBusinessRelation.Where(p => p.organizationNo == EduClientTools.CurrentUser.organizationNo).ToList();
            schoolOfficeControl.LoadTemplate(_list);
            templateControl.LoadTemplate(1);
            templateControl.SelectChange += new EventHandler(templateControl_selectChange);

            schoolBusinessRelationComboBox.DisplayMemberPath = "businessType";
            schoolBusinessRelationComboBox.ItemsSource = _list;
            // With an empty list no item is selected, so the selection handler returns early.
            schoolBusinessRelationComboBox.SelectedIndex = 0;
        }

        private void templateControl_selectChange(object sender, EventArgs e)
        {
            if (templateControl.SelectItem == null)
                return;

            schoolBusinessRelation businessRelation = schoolBusinessRelationComboBox.SelectedItem as schoolBusinessRelation;
            excelTemplateTable template = templateControl.SelectItem;
            if (businessRelation == null)
                return;

            // The code is the two values joined, e.g. businessTypeNo "2" and organizationNo "3601"
            // give "23601".
            string organizationNo = businessRelation.businessTypeNo + businessRelation.organizationNo;
            string sql = SynthesizeTableControl.createSynthesizeTableSql(template, 5, organizationNo, "", "", "", 0, 0, "");
            var excelTableControl = new ExcelTableControl() { IsReadonly = true };
            // The organization number and name always come from the first list entry, whatever
            // relation is selected. A selected relation implies a non-empty list, since the combo
            // box is bound to _list. Each selection replaces body's content.
            excelTableControl.LoadTemplateTable(template.templateGroup, template.templateGroup, _list[0].organizationNo, _list[0].organizationName, template.templateNoDisplay, template.templateNo, Guid.Empty, Guid.Empty, sql, "", template.templateName);
            body.Content = excelTableControl;
        }

        public void LoadTemplate(List<schoolBusinessRelation> listParam)
        {
            // Replaces the shared list and rebinds the combo box, which resets the selection to
            // the first entry.
            _list = listParam;
            schoolBusinessRelationComboBox.ItemsSource = listParam;
            schoolBusinessRelationComboBox.SelectedIndex = 0;
            schoolOfficeControl.LoadTemplate(listParam);
        }
    }
}
