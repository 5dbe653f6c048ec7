/*
 * Lets the user drill down through three linked lists (major category, then type, then major) and
 * collect chosen majors into a fourth list. Each list loads through an Access SQL query via
 * AccessTools or through a LINQ query on EduClientTools.DataDB, depending on
 * EduClientTools.IsLoadFromAccess at the moment of loading. Picking a category fills the type
 * list, and picking a type fills the major list; each change first clears every list below it. The
 * add handler copies highlighted majors into selectMajorNameListBox without duplicating a rowID,
 * selectItems reads that list back, and isSelect shows or hides the selection area.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace EduClient2016.Code
{
    /// <summary>
    /// CodeProfessionMajorInfo.xaml 的交互逻辑
    /// </summary>
    public partial class CodeProfessionMajorInfo : UserControl
    {
        public CodeProfessionMajorInfo()
        {
            InitializeComponent();

            try
            {
                // Receives the out message from each AccessTools call and is shared by all three
                // queries, including the ones inside the lambdas; nothing here reads it.
                string result = "";

                // Categories load once, unfiltered and unsorted, when the control is built; both
                // branches produce a materialized list.
                this.majorCategoryListBox.ItemsSource = EduClientTools.IsLoadFromAccess ? ALF.MSSQL.AccessTools.ExecuteDataList<codeProfessionMajorCategory>(new codeProfessionMajorCategory(), "select * from codeProfessionMajorCategory", out result, "")
                                                : EduClientTools.DataDB.codeProfessionMajorCategory.ToList()
                                                    ;

                // Both handlers are attached inside the try, so if the category load throws,
                // neither is attached and the type and major lists never fill.
                this.majorCategoryListBox.SelectionChanged += (ss, ee) =>
                {
                    // Clearing both lower lists first means a deselection leaves types and majors
                    // empty instead of showing rows from the previous category.
                    this.majorTypeListBox.ItemsSource = null;
                    this.majorNameListBox.ItemsSource = null;

                    codeProfessionMajorCategory majorCategory = this.majorCategoryListBox.SelectedItem as codeProfessionMajorCategory;

                    // A null selection stops here; otherwise types are filtered by the category
                    // string and ordered by majorTypeNo. In the SQL branch a null category becomes
                    // an empty string and each quote is doubled, so a'b is sent as 'a''b'.
                    if (majorCategory == null)
                        return;
                    //codeProfessionMajorType
                    this.majorTypeListBox.ItemsSource = EduClientTools.IsLoadFromAccess ? ALF.MSSQL.AccessTools.ExecuteDataList<codeProfessionMajorType>(new codeProfessionMajorType(), String.Format("select * from codeProfessionMajorType where majorCategory = '{0}' order by majorTypeNo", (majorCategory.majorCategory ?? "").Replace("'", "''")), out result, "")
                                                : EduClientTools.DataDB.codeProfessionMajorType.Where(p => p.majorCategory == majorCategory.majorCategory).OrderBy(p => p.majorTypeNo).ToList()
                                                    ;
                };

                 // Choosing a type clears only the major list; the category and type lists keep
                 // their contents.
                 this.majorTypeListBox.SelectionChanged += (ss, ee) =>
                {
                    this.majorNameListBox.ItemsSource = null;

                    codeProfessionMajorType majorType = this.majorTypeListBox.SelectedItem as codeProfessionMajorType;

                    // Majors are filtered on both majorCategory and majorType read from the
                    // selected type row, with the same quote doubling in SQL, and ordered by
                    // majorNo.
                    if (majorType != null)
                    {
                        this.majorNameListBox.ItemsSource = EduClientTools.IsLoadFromAccess ? ALF.MSSQL.AccessTools.ExecuteDataList<codeProfessionMajor>(new codeProfessionMajor(), String.Format("select * from codeProfessionMajor where majorCategory = '{0}' and majorType='{1}' order by majorNo",
                            (majorType.majorCategory ?? "").Replace("'", "''"), (majorType.majorType ?? "").Replace("'", "''")), out result, "") :
                                                EduClientTools.DataDB.codeProfessionMajor.Where(p => p.majorCategory == majorType.majorCategory && p.majorType == majorType.majorType).OrderBy(p => p.majorNo).ToList()
                                                    ;
                    }
                };
            }
            catch (Exception ex)
            {
                // Only failures during the category load or handler setup reach here; they go to
                // the console and the control still appears. Exceptions inside the handlers happen
                // after the constructor returns and are not caught here.
                Console.WriteLine(ex.Message);
            }
        }

        

        /// <summary>
        /// The getter returns false whatever was set; the setter shows or hides the panel and the
        /// selected list together, and Hidden keeps their layout space.
        /// </summary>
        public bool isSelect
        {
            get
            {
                return false;
            }
            set
            {
                if (value)
                {
                    this.panel.Visibility = Visibility.Visible;
                    this.selectMajorNameListBox.Visibility = Visibility.Visible;

                }
                else
                {
                    this.panel.Visibility = Visibility.Hidden;
                    this.selectMajorNameListBox.Visibility = Visibility.Hidden;
                }
            }
        }

        /// <summary>
        /// Adds each highlighted major whose rowID is not already in the selected list; for
        /// example, with rows 5 and 7 highlighted and 5 already chosen, only 7 is added. Items that
        /// are not codeProfessionMajor are skipped.
        /// </summary>
        private void addButton_click(object sender, EventArgs e)
        {
            foreach (Object item in this.majorNameListBox.SelectedItems)
            {
                codeProfessionMajor majorName = item as codeProfessionMajor;

                if (majorName == null)
                    continue;

                // Stays true unless the inner loop finds a matching rowID; the loop does not stop
                // early, but the outcome is the same.
                bool canAdd = true;

                foreach (Object item2 in this.selectMajorNameListBox.Items)
                {
                    codeProfessionMajor majorName2 = item2 as codeProfessionMajor;

                    if (majorName2 != null && majorName2.rowID == majorName.rowID)
                        canAdd = false;
                }

                if (canAdd)
                {
                    this.selectMajorNameListBox.Items.Add(majorName);
                }
            }
        }
        /// <summary>
        /// Builds a new list on every read, in display order; an item that is not a
        /// codeProfessionMajor becomes a null entry.
        /// </summary>
        public List<codeProfessionMajor> selectItems
        {
            get
            {
                List<codeProfessionMajor> list = new List<codeProfessionMajor>();

                foreach(Object item in this.selectMajorNameListBox.Items)
                {
                    codeProfessionMajor majorType = item as codeProfessionMajor;

                    list.Add(majorType);
                }

                return list;
            }
        }
        /// <summary>
        /// Removes only the single SelectedItem even if several are highlighted, and does nothing
        /// when none is selected.
        /// </summary>
        private void remoueButton_click(object sender, EventArgs e)
        {
            codeProfessionMajor majorName = this.selectMajorNameListBox.SelectedItem as codeProfessionMajor;

            if (majorName != null)
            {
                this.selectMajorNameListBox.Items.Remove(majorName);
            }
        }
    }
}
