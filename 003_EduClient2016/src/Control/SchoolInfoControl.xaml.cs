/*
 * Shows and edits one school's entity, detail, presentation and basic-info records. When
 * EduClientTools.IsLoadFromAccess is set, the records come from in-memory EduClientMiniTool data;
 * otherwise they come from the database through one data context. LoadSchool must run first: it
 * fills the public record properties, binds them to the panels, loads the fixed table and applies
 * the read-only and school-attribute layout. saveButton_click validates SchoolDetail and saves the
 * fixed table, then writes back through EduClientMiniTool or by submitting the context. A
 * presentation row is inserted only if LoadSchool created it. printButton_click prints a T111
 * table for the loaded school.
 */
using EduClient2016.Dialog;
using EduClient2016.FixedTable;
using EduClient2016.TemplateTable;
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace EduClient2016.Control
{
    /// <summary>
    /// SchoolInfoControl.xaml 的交互逻辑
    /// </summary>
    public partial class SchoolInfoControl : UserControl
    {
        /// <summary>
        /// The businessLevel 0 relation of the loaded school; it supplies businessTypeNo,
        /// organizationID and the owner and attribute values that drive the layout.
        /// </summary>
        private schoolBusinessRelation _schoolBusinessRelation;
        /// <summary>
        /// One context lives as long as the control, so rows read in LoadSchool stay tracked and
        /// edits made through the bindings are written by SubmitChanges in saveButton_click.
        /// </summary>
        private readonly dataDBDataContext _db = new dataDBDataContext(EduClientTools.ConnectionString);
        /// <summary>
        /// 1 while the schoolPresentation built in LoadSchool still has to be inserted; 0 when the
        /// row already exists or was saved.
        /// </summary>
        private int _state;
        public SchoolInfoControl()
        {
            InitializeComponent();
        }
        public schoolEntity SchoolEntity { get; set; }

        public schoolDetail SchoolDetail { get; set; }

        public schoolPresentation SchoolPresentation { get; set; }

        public schoolBasicInfo SchoolBasicInfo { get; set; }

        public void LoadSchool(string schoolNo, bool isReadOnly)
        {
            if (EduClientTools.IsLoadFromAccess)
            {
                // Single throws unless exactly one relation has businessLevel 0. No
                // schoolBasicInfo is loaded in this mode, so its panel is hidden.
                _schoolBusinessRelation = EduClientMiniTool.SchoolBusinessRelations.Single(p => p.businessLevel == 0);
                _schoolBusinessRelation = EduClientMiniTool.SchoolBusinessRelations.Single(p => p.businessLevel == 0);
                SchoolDetail = EduClientMiniTool.SchoolDetail;
                SchoolPresentation = EduClientMiniTool.SchoolPresentation;
                SchoolEntity = new schoolEntity
                {
                    isExistsDoubleLanguage = _schoolBusinessRelation.isExistsDoubleLanguage,
                    organizationNo = _schoolBusinessRelation.organizationNo,
                    schoolTypeNo = _schoolBusinessRelation.schoolTypeNo,
                    organizationName = _schoolBusinessRelation.organizationName,
                    schoolAttrib = _schoolBusinessRelation.schoolAttrib,
                    schoolTypeGroup = _schoolBusinessRelation.schoolTypeGroup,
                    schoolType = _schoolBusinessRelation.schoolType,
                };
                schoolBasicInfoPanel.Visibility=Visibility.Collapsed;
            }
            else
            {
                // Each Single throws if the school has no matching row or more than one, so a
                // school missing any of these records cannot be opened.
                _schoolBusinessRelation = _db.schoolBusinessRelation.Single(p => p.organizationNo == schoolNo && p.businessLevel == 0);
                SchoolDetail = _db.schoolDetail.Single(p => p.organizationNo == schoolNo);
                SchoolEntity = _db.schoolEntity.Single(p => p.organizationNo == schoolNo);

                // Only when no row matches is a fresh presentation row created; otherwise the
                // first matching row is used.
                if (_db.schoolPresentation.Count(p =>
                        p.organizationNo == schoolNo && p.businessTypeNo == _schoolBusinessRelation.businessTypeNo)
                    == 0)
                {
                    // The new row exists only in memory until a save inserts it; it gets a fresh
                    // Guid key and an empty organizationID.
                    _state = 1;
                    SchoolPresentation = new schoolPresentation
                    {
                        rowID = Guid.NewGuid(),
                        updateTime = DateTime.Now,
                        recordYear = EduClientTools.OperateYear,
                        organizationID = "",
                        organizationNo = schoolNo,
                        businessTypeNo = _schoolBusinessRelation.businessTypeNo
                    };
                }
                else
                {
                    _state = 0;
                    SchoolPresentation = _db.schoolPresentation.First(p =>
                        p.organizationNo == schoolNo &&
                        p.businessTypeNo == _schoolBusinessRelation.businessTypeNo);
                }
                try
                {
                    // Any exception, such as no row or several rows with infoNo 1, is swallowed.
                    // SchoolBasicInfo then keeps its earlier value, which is null on a first load.
                    SchoolBasicInfo = _db.schoolBasicInfo.Single(p =>
                        p.organizationID == _schoolBusinessRelation.organizationID && p.infoNo == 1);
                }
                catch
                {
                }

            }
            // Hides both this control and the element holding its parent panel, but only when the
            // parent is a Panel whose own parent is a UIElement; otherwise nothing is hidden.
            if (SchoolEntity == null)
            {
                var p = Parent as Panel;
                if (p != null)
                {
                    var q = p.Parent as UIElement;
                    if (q != null)
                    {
                        q.Visibility = Visibility.Collapsed;
                        Visibility = Visibility.Collapsed;
                    }
                }
            }
            else
            {
                // The concatenation matches, e.g., ownerAttrib 中央 with ownerTypeGroup 其他部门. Either
                // that or the group 教育部门 locks the custom owner box.
                if (_schoolBusinessRelation.ownerAttrib + _schoolBusinessRelation.ownerTypeGroup == "中央其他部门" ||
                    _schoolBusinessRelation.ownerTypeGroup == "教育部门")
                {
                    customOwnerTextBox.IsEnabled = false;
                }
                // The fixed table is loaded only in database mode; in Access mode it stays
                // unloaded.
                if (!EduClientTools.IsLoadFromAccess)
                {
                    fixedTableControl.Load(schoolNo, _schoolBusinessRelation.businessTypeNo);
                }
                schoolEntityInfo.DataContext = SchoolEntity;
                schoolDetailPanel.DataContext = SchoolDetail;
                schoolBasicInfoPanel.DataContext = SchoolBasicInfo;
                isDoubleComboBoxEntity.ItemsSource = new List<string> { "是", "否" , "不可填"};
                // Maps 1, 0 and -1 to the three combo entries; any other value leaves the combo
                // without a selection.
                if (SchoolEntity.isExistsDoubleLanguage == 1)
                {
                    isDoubleComboBoxEntity.SelectedItem = "是";
                }
                if (SchoolEntity.isExistsDoubleLanguage == 0)
                {
                    isDoubleComboBoxEntity.SelectedItem = "否";
                }
                if (SchoolEntity.isExistsDoubleLanguage == -1)
                {
                    isDoubleComboBoxEntity.SelectedItem = "不可填";
                }
                schoolPresentationTabItem.DataContext = SchoolPresentation;
                // Read-only mode lays coverGrid over the form, hides saving and makes the long
                // text boxes unfocusable.
                if (isReadOnly)
                {
                    coverGrid.Visibility = Visibility.Visible;
                    saveButton.Visibility = Visibility.Collapsed;
                    SetFocusFalse();
                }
                else
                {
                    saveButton.Visibility = Visibility.Visible;
                }


                // 基础教育 hides both noJStackPanel and gjStackPanel, and 中等职业教育 hides only
                // gjStackPanel; other attributes show both.
                if (_schoolBusinessRelation.schoolAttrib == "基础教育")
                {
                    noJStackPanel.Visibility = Visibility.Collapsed;
                    gjStackPanel.Visibility = Visibility.Collapsed;
                }
                if (_schoolBusinessRelation.schoolAttrib == "中等职业教育")
                {
                    gjStackPanel.Visibility = Visibility.Collapsed;
                }
            }

        }

        private void saveButton_click(object sender, EventArgs e)
        {
            if (SchoolEntity == null) return;
            // Checks run in order and stop at the first empty field with its own message, so one
            // problem is reported per click.
            if (string.IsNullOrEmpty(SchoolDetail.administratorName))
            {
                MessageBox.Show("行政负责人姓名不能为空");
                return;
            }
            if (string.IsNullOrEmpty(SchoolDetail.administratorDuty))
            {
                MessageBox.Show("行政负责人职务不能为空");
                return;
            }

            if (string.IsNullOrEmpty(SchoolDetail.areacode))
            {
                MessageBox.Show("电话区号不能为空");
                return;
            }
            if (string.IsNullOrEmpty(SchoolDetail.officeTelephone))
            {
                MessageBox.Show("办公电话不能为空");
                return;
            }
            if (string.IsNullOrEmpty(SchoolDetail.zipcode))
            {
                MessageBox.Show("邮政编码不能为空");
                return;
            }
            if (string.IsNullOrEmpty(SchoolDetail.organizationAddress))
            {
                MessageBox.Show("机构地址不能为空");
                return;
            }
            // A zero x or y counts as missing coordinates.
            if (string.IsNullOrEmpty(SchoolDetail.x.ToString(CultureInfo.InvariantCulture)) || string.IsNullOrEmpty(SchoolDetail.y.ToString(CultureInfo.InvariantCulture)) || SchoolDetail.x == 0 || SchoolDetail.y == 0)
            {
                MessageBox.Show("经纬度不能为空");
                return;
            }
            
            // An empty string means the fixed table saved; any other text is shown and the school
            // records are left unsaved.
            var result = fixedTableControl.Save();
            if (result != "")
            {
                MessageBox.Show(result);
                return;
            }
           
            if (EduClientTools.IsLoadFromAccess)
            {
                EduClientMiniTool.SchoolDetail = SchoolDetail;
                EduClientMiniTool.SaveBusinessData(new List<schoolBusinessRelation> { _schoolBusinessRelation }, "");
            }
            else
            {
                // The row is queued for insert once: resetting _state to 0 after SubmitChanges
                // keeps a second click from inserting it again. SubmitChanges also writes the
                // bound edits to the rows loaded through _db.
                if (_state == 1)
                {
                    _db.schoolPresentation.InsertOnSubmit(SchoolPresentation);
                }
                _db.SubmitChanges();
                _state = 0;
            }
            MessageBox.Show("保存成功！");
        }

        private void SetFocusFalse()
        {
            historyTextBox.Focusable = false;
            academeTextBox.Focusable = false;
            majorTextBox.Focusable = false;
            researchOrganizationTextBox.Focusable = false;
            publicationTextBox.Focusable = false;
            scholarshipTextBox.Focusable = false;
            industryTextBox.Focusable = false;
        }

        private void printButton_click(object sender, EventArgs e)
        {
            // Needs SchoolEntity from LoadSchool. The T111 table is first shown in a maximized
            // window. The window's content is then swapped for a PrintControl, which prints the
            // table at the EduClientTools page width and height.
            var window = new Window { WindowState = WindowState.Maximized };
            var table = new T111 { HorizontalAlignment = HorizontalAlignment.Left, VerticalAlignment = VerticalAlignment.Top };
            table.Load(SchoolEntity.organizationNo,SchoolEntity.schoolTypeNo,true);
            window.Content = table;

            window.Show();

            var printControl=new PrintControl();
            window.Content = printControl;
            printControl.print(table, EduClientTools.PageWidth, EduClientTools.PageHeight);
        }
    }
}
