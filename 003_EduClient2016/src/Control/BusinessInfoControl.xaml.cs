/*
 * Edits one school's business-condition record, chosen by organization number and business type
 * code. LoadBusiness reads the relation and detail rows either from EduClientMiniTool's in-memory
 * lists (when IsLoadFromAccess is set) or from the LINQ to SQL context _db. It binds them to the
 * panels, loads keyValuePanel, shows the panels that apply to the type code and fills the
 * read-only combo boxes. Save and print use the properties that LoadBusiness fills, so
 * LoadBusiness must run first. Save writes through the same context that loaded the rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using EduClient2016.Dialog;
using EduClient2016.TemplateTable;

namespace EduClient2016.Control
{
    /// <summary>
    ///     办学条件
    /// </summary>
    public partial class BusinessInfoControl
    {
        /// <summary>
        /// A single context for the life of the control, so SubmitChanges in saveButton_click
        /// stores the edits made to the entities that LoadBusiness loaded through it.
        /// </summary>
        private readonly dataDBDataContext _db = new dataDBDataContext(EduClientTools.ConnectionString);

        public BusinessInfoControl()
        {
            InitializeComponent();
        }

        public schoolBusinessRelation SchoolBusinessRelation { get; set; }
        public schoolDetailBusiness SchoolDetailBusiness { get; set; }
        public schoolBasicInfo SchoolBasicInfo { get; set; }

        public void LoadBusiness(string organizationNo, string businessTypeNo, bool isReadOnly)
        {
            // Returns before anything is loaded, so on a fresh control SchoolBusinessRelation
            // stays null and save and print then do nothing.
            if (isReadOnly)
            {
                saveButton.Visibility = Visibility.Hidden;
                MessageBox.Show("上年度办学类型无需填写该表");
                return;
            }
            if (EduClientTools.IsLoadFromAccess)
            {
                // Single throws if no row, or more than one row, matches organization and type.
                SchoolBusinessRelation =
                    EduClientMiniTool.SchoolBusinessRelations.Single(
                        p => p.organizationNo == organizationNo && p.businessTypeNo == businessTypeNo);
                SchoolDetailBusiness =
                    EduClientMiniTool.SchoolDetailBusinesss.Single(
                        p => p.businessID == SchoolBusinessRelation.businessID);
            }
            else
            {
                // In the database branch, the first matching relation is taken even if there are
                // several; with none, indexing [0] throws.
                SchoolBusinessRelation =
                    _db.schoolBusinessRelation.Where(
                        p => p.organizationNo == organizationNo && p.businessTypeNo == businessTypeNo).ToList()[0];
                SchoolDetailBusiness =
                    _db.schoolDetailBusiness.Single(p => p.businessID == SchoolBusinessRelation.businessID);
                // Basic info (infoNo 2) is read only for type "111" in database mode. That is the
                // same case in which Visiable shows schoolBasicInfoPanel.
                if (businessTypeNo == "111")
                {
                    try
                    {
                        // Any failure, such as no matching row, is swallowed. SchoolBasicInfo then
                        // keeps its earlier value, which is null on a first load.
                        SchoolBasicInfo = _db.schoolBasicInfo.Single(p => p.organizationID == SchoolBusinessRelation.organizationID && p.infoNo == 2);
                    }
                    catch
                    {
                    }
                }
            }

            dataRoot.DataContext = SchoolBusinessRelation;
            detailBusinessPanel.DataContext = SchoolDetailBusiness;
            schoolBasicInfoPanel.DataContext = SchoolBasicInfo;

            // keyValuePanel also receives the relation's isLastYearCancel flag.
            keyValuePanel.loadData(organizationNo, businessTypeNo, SchoolBusinessRelation.isLastYearCancel);
            Visiable(businessTypeNo);
            Binding();
        }

        /// <summary>
        /// Fills the four age and years combo boxes from fixed lists and selects the stored values.
        /// The boxes are disabled, so they only display values. A stored value outside its list,
        /// for example a primary entry age of 8, shows no selection.
        /// </summary>
        private void Binding()
        {
            var primaryAge = new[] { 6, 7 };
            var primaryProvisionsYear = new[] { 5, 6 };
            var middleAttendAge = new[] { 11, 12, 13 };
            var middleProvisionsYear = new[] { 3, 4 };
            primaryAttendAgeComboBox.ItemsSource = primaryAge;
            primaryAttendAgeComboBox.SelectedItem = SchoolBusinessRelation.primaryAttendAge;
            primaryAttendAgeComboBox.IsEnabled = false;
            primaryAttendAgeComboBox.IsReadOnly = true;
            primaryProvisionsYearComboBox.ItemsSource = primaryProvisionsYear;
            primaryProvisionsYearComboBox.SelectedItem = SchoolBusinessRelation.primaryProvisionsYear;
            primaryProvisionsYearComboBox.IsReadOnly = true;
            primaryProvisionsYearComboBox.IsEnabled = false;
            middleAttendAgeComboBox.ItemsSource = middleAttendAge;
            middleAttendAgeComboBox.SelectedItem = SchoolBusinessRelation.middleAttendAge;
            middleAttendAgeComboBox.IsReadOnly = true;
            middleAttendAgeComboBox.IsEnabled = false;
            middleProvisionsYearComboBox.ItemsSource = middleProvisionsYear;
            middleProvisionsYearComboBox.SelectedItem = SchoolBusinessRelation.middleProvisionsYear;
            middleProvisionsYearComboBox.IsReadOnly = true;
            middleProvisionsYearComboBox.IsEnabled = false;
        }

        private void saveButton_click(object sender, EventArgs e)
        {
            if (SchoolBusinessRelation == null)
            {
                return;
            }
            // The detail row must name the person who filled in the form before anything is
            // written.
            if (string.IsNullOrEmpty(SchoolDetailBusiness.operatorName))
            {
                MessageBox.Show("填表人不能为空");
                return;
            }

            // keyValuePanel saves its own data first, and then the relation and detail rows are
            // stored.
            keyValuePanel.save();


            if (EduClientTools.IsLoadFromAccess)
            {
                // In Access mode the relation is handed over as a one-item list.
                EduClientMiniTool.SaveBusinessData(new List<schoolBusinessRelation> { SchoolBusinessRelation }, "");
            }
            else
                _db.SubmitChanges();
        }

        /// <summary>
        /// Each check only switches panels to Visible and never hides them. A type code can fall
        /// into several groups: "211" shows the primary panels and the city/country panels, and
        /// "312" shows the primary, middle and city/country panels. Panels shown for an earlier
        /// type stay visible if the control is loaded again.
        /// </summary>
        public void Visiable(string businessTypeNo)
        {
            string[] primaryArray = { "211", "218", "219" };
            if (primaryArray.Contains(businessTypeNo))
            {
                primaryAttendAgeStackPanel.Visibility = Visibility.Visible;
                primaryProvisionsYearStackPanel.Visibility = Visibility.Visible;
            }

            string[] middleArray = { "311", "321","319" ,"341"};
            if (middleArray.Contains(businessTypeNo))
            {
                middleAttendAgeStackPanel.Visibility = Visibility.Visible;
                middleProvisionsYearStackPanel.Visibility = Visibility.Visible;
            }

            string[] middleArray2 = { "312", "345" };
            if (middleArray2.Contains(businessTypeNo))
            {
                primaryAttendAgeStackPanel.Visibility = Visibility.Visible;
                primaryProvisionsYearStackPanel.Visibility = Visibility.Visible;
                middleAttendAgeStackPanel.Visibility = Visibility.Visible;
                middleProvisionsYearStackPanel.Visibility = Visibility.Visible;

            }

            string[] otherArray =
            {
        "111", "119", "211", "218", "219", "311", "312", "319", "321", "329",
        "341", "342", "345", "349", "371", "511", "512", "513", "514", "519"
      };
            if (otherArray.Contains(businessTypeNo))
            {
                cityCountryTypeStackPanel.Visibility = Visibility.Visible;
                cityCountryTypeNoStackPanel.Visibility = Visibility.Visible;
                isNationStackPanel.Visibility = Visibility.Visible;
            }

            string[] universityArray = { "411", "412", "413", "414", "415", "419" };
            if (universityArray.Contains(businessTypeNo))
            {
                universityTypeStackPanel.Visibility = Visibility.Visible;
                universityTypeNoStackPanel.Visibility = Visibility.Visible;
                isNetSchoolStackPanel.Visibility = Visibility.Visible;
            }

            string[] schoolInfoArray = { "111" };
            if (schoolInfoArray.Contains(businessTypeNo) && EduClientTools.IsLoadFromAccess == false)
            {
                schoolBasicInfoPanel.Visibility = Visibility.Visible;
            }
        }

        private void printButton_click(object sender, EventArgs e)
        {
            if (SchoolBusinessRelation == null)
            {
                return;
            }
            // Builds the T112 table for the same organization and type. The table is shown in a
            // maximized window before the window's content is replaced by PrintControl, which
            // prints table.body at the page size set in EduClientTools.
            var win = new Window { WindowState = WindowState.Maximized };
            var table = new T112
            {
                HorizontalAlignment = HorizontalAlignment.Left,
                VerticalAlignment = VerticalAlignment.Top
            };
            table.load(SchoolBusinessRelation.organizationNo, SchoolBusinessRelation.businessTypeNo);
            win.Content = table;
            win.Show();
            var pc = new PrintControl();
            win.Content = pc;
            pc.print(table.body, EduClientTools.PageWidth, EduClientTools.PageHeight);
        }
    }
}
