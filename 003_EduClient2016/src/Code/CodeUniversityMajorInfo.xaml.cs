/*
 * Builds a three-level cascading picker for university majors: choosing a degree fills the
 * category list, choosing a category fills the type list, and choosing a type fills the major
 * list. Each stage clears every list below it before loading, so a stale lower level never stays
 * visible. Rows come either from an Access database through hand-built SQL or from
 * EduClientTools.DataDB through LINQ, chosen by EduClientTools.IsLoadFromAccess on every selection
 * change. Majors the user picks can be copied into a second list without duplicates, and
 * selectItems reads that list back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using ALF.MSSQL;

namespace EduClient2016.Code
{
    /// <summary>
    /// CodeUniversityMajorInfo.xaml 的交互逻辑
    /// </summary>
    public partial class CodeUniversityMajorInfo : UserControl
    {
        /// <summary>
        /// Wires all three cascade handlers once; InitializeComponent must run first because the
        /// lambdas and the item source refer to the named controls it creates.
        /// </summary>
        public CodeUniversityMajorInfo()
        {
            InitializeComponent();

            // These four strings are the only values the handlers below recognise; the degree
            // property returns whichever of them is selected.
            degreeComboBox.ItemsSource = new List<string> { "专科", "本科", "专业学位研究生", "学术学位研究生" };

            // One local captured by all three lambdas; each Access branch overwrites it just
            // before running it, so its value carries no meaning between events.
            var accessSql = "";
            // Any degree change invalidates the whole cascade, so categories, types and majors are
            // all emptied before categories are reloaded.
            degreeComboBox.SelectionChanged += (ss, ee) =>
            {
                majorCategoryListBox.ItemsSource = null;
                majorTypeListBox.ItemsSource = null;
                majorNameListBox.ItemsSource = null;
                // The flag is read on every event, so switching it while the control is open
                // changes the source at the next selection.
                if (EduClientTools.IsLoadFromAccess)
                {
                    // The two associate and undergraduate choices filter on the degree column
                    // directly; the two graduate choices both map to the stored degree '研究生' and
                    // are told apart only by degreeType.
                    if (degree == "专科")
                    {
                        accessSql = "select * from codeUniversityMajorCategory where degree='专科' order by majorCategoryNo";
                    }

                    if (degree == "本科")
                    {
                        accessSql = "select * from codeUniversityMajorCategory where degree='本科' order by majorCategoryNo";
                    }

                    if (degree == "专业学位研究生")
                    {
                        // degreeType 1 is professional only, 2 academic only and 3 both, so a
                        // category with degreeType 3 appears under either graduate choice while
                        // one with 1 appears only here.
                        accessSql = "select * from codeUniversityMajorCategory where degree='研究生' and (degreeType=1 or degreeType=3)  order by majorCategoryNo";
                    }
                    if (degree == "学术学位研究生")
                    {
                        accessSql = "select * from codeUniversityMajorCategory where degree='研究生' and (degreeType=2 or degreeType=3)  order by majorCategoryNo";
                    }
                    // The out result from the Access helper is not inspected, so this handler
                    // reads it only as the list it returns.
                    majorCategoryListBox.ItemsSource = AccessTools.ExecuteDataList<codeUniversityMajorCategory>(new codeUniversityMajorCategory(), accessSql, out string result);

                }
                else
                {

                    // Same four filters as the SQL above, expressed in LINQ and ordered by
                    // majorCategoryNo; a degree matching none of them leaves the list empty after
                    // the clear.
                    if (degree == "专科")
                    {
                        majorCategoryListBox.ItemsSource =
                            EduClientTools.DataDB.codeUniversityMajorCategory.Where(p => p.degree == "专科").OrderBy(p => p.majorCategoryNo).
                                                              ToList();
                    }

                    if (degree == "本科")
                    {
                        majorCategoryListBox.ItemsSource =
                            EduClientTools.DataDB.codeUniversityMajorCategory.Where(p => p.degree == "本科").OrderBy(p => p.majorCategoryNo).
                                                              ToList();
                    }

                    if (degree == "专业学位研究生")
                    {
                        majorCategoryListBox.ItemsSource =
                            EduClientTools.DataDB.codeUniversityMajorCategory.Where(p => p.degree == "研究生" && (p.degreeType == 1 || p.degreeType == 3)).OrderBy(p => p.majorCategoryNo).
                                                              ToList();
                    }
                    if (degree == "学术学位研究生")
                    {
                        majorCategoryListBox.ItemsSource =
                            EduClientTools.DataDB.codeUniversityMajorCategory.Where(p => p.degree == "研究生" && (p.degreeType == 2 || p.degreeType == 3)).OrderBy(p => p.majorCategoryNo).
                                                              ToList();
                    }
                }
            };

            // Fires when a category is picked and also when the list is cleared above; the null
            // check below turns the clearing case into a no-op after emptying the lower lists.
            majorCategoryListBox.SelectionChanged += (ss, ee) =>
            {
                majorTypeListBox.ItemsSource = null;
                majorNameListBox.ItemsSource = null;
                // The lower levels are matched on the selected row's own majorCategory,
                // majorCategoryNo and degree, so a graduate category stored as '研究生' is matched on
                // that value rather than on the combo text.
                var item = majorCategoryListBox.SelectedItem as codeUniversityMajorCategory;
                if (item == null)
                {
                    return;
                }
                if (EduClientTools.IsLoadFromAccess)
                {
                    if (degree == "专业学位研究生")
                    {
                        // Each value goes through EscapeSql before being placed in the quoted
                        // literal, so a name containing an apostrophe still yields valid SQL.
                        accessSql = string.Format(@"select * from codeUniversityMajorType where majorCategory='{0}'
                                                    and majorCategoryNo='{1}' and degree='{2}' and (degreeType = 1 or degreeType = 3) 
                                                    order by majorTypeNo", EscapeSql(item.majorCategory), EscapeSql(item.majorCategoryNo),
                                                                                                       EscapeSql(item.degree));
                    }

                    if (degree == "学术学位研究生")
                    {
                        accessSql = string.Format(@"select * from codeUniversityMajorType where majorCategory='{0}'
                                                    and majorCategoryNo='{1}' and degree='{2}' and (degreeType = 2 or degreeType = 3) 
                                                    order by majorTypeNo", EscapeSql(item.majorCategory), EscapeSql(item.majorCategoryNo),
                                                                                                       EscapeSql(item.degree));
                    }
                    // Associate and undergraduate types need no degreeType condition because those
                    // degree values already separate them.
                    if (degree == "本科" || degree == "专科")
                    {
                        accessSql = string.Format(@"select * from codeUniversityMajorType where majorCategory='{0}' 
                                                    and majorCategoryNo='{1}' and degree='{2}' order by majorTypeNo", EscapeSql(item.majorCategory), EscapeSql(item.majorCategoryNo),
                                                                                                       EscapeSql(item.degree));
                    }

                    // The branch above that matched the current degree has set accessSql, and the
                    // result is ordered by majorTypeNo.
                    majorTypeListBox.ItemsSource = AccessTools.ExecuteDataList<codeUniversityMajorType>(new codeUniversityMajorType(), accessSql, out string result);

                }
                else
                {

                    // The graduate cases return early so the unfiltered query at the end runs only
                    // for the remaining degrees.
                    if (degree == "专业学位研究生")
                    {
                        majorTypeListBox.ItemsSource =
                            EduClientTools.DataDB.codeUniversityMajorType.
                                Where(
                                    p =>
                                    p.majorCategory == item.majorCategory && p.majorCategoryNo == item.majorCategoryNo &&
                                    p.degree == item.degree && (p.degreeType == 1 || p.degreeType == 3)).OrderBy(
                                        p => p.majorTypeNo).ToList();
                        return;
                    }

                    if (degree == "学术学位研究生")
                    {
                        majorTypeListBox.ItemsSource =
                            EduClientTools.DataDB.codeUniversityMajorType.
                                Where(
                                    p =>
                                    p.majorCategory == item.majorCategory && p.majorCategoryNo == item.majorCategoryNo &&
                                    p.degree == item.degree && (p.degreeType == 2 || p.degreeType == 3)).OrderBy(
                                        p => p.majorTypeNo).ToList();
                        return;
                    }

                    // Reached for 本科, 专科 or any other degree text, with no degreeType restriction.
                    majorTypeListBox.ItemsSource =
                        EduClientTools.DataDB.codeUniversityMajorType.
                            Where(
                                p =>
                                p.majorCategory == item.majorCategory && p.majorCategoryNo == item.majorCategoryNo &&
                                p.degree == item.degree).OrderBy(p => p.majorTypeNo).ToList();
                }
            };



            // The final stage: a selected type loads its majors, and a cleared type only empties
            // the major list.
            majorTypeListBox.SelectionChanged += (ss, ee) =>
            {
                majorNameListBox.ItemsSource = null;
                // The type row carries its parent category fields, so all five key columns come
                // from this one object.
                var item = majorTypeListBox.SelectedItem as codeUniversityMajorType;
                if (item == null)
                {
                    return;
                }
                if (EduClientTools.IsLoadFromAccess)
                {
                    if (degree == "专业学位研究生")
                    {
                        // Majors must match both the category key and the type key plus the
                        // degreeType pair for this graduate choice, ordered by majorNo.
                        accessSql = string.Format(@"select * from codeUniversityMajor where majorCategory='{0}' 
                                                     and majorCategoryNo='{1}' and degree='{2}' and majorType='{3}' 
                                                     and majorTypeNo='{4}' and (degreeType = 1 or degreeType = 3)  
                                                     order by majorNo"
                                                                                                       , EscapeSql(item.majorCategory), EscapeSql(item.majorCategoryNo),
                                                                                                       EscapeSql(item.degree),
                                                                                                       EscapeSql(item.majorType), EscapeSql(item.majorTypeNo));
                    }
                    if (degree == "学术学位研究生")
                    {
                        accessSql = string.Format(@"select * from codeUniversityMajor where majorCategory='{0}' 
                                                     and majorCategoryNo='{1}' and degree='{2}' and majorType='{3}'
                                                     and majorTypeNo='{4}' and (degreeType = 2 or degreeType = 3)  
                                                     order by majorNo"
                                                                                                       , EscapeSql(item.majorCategory), EscapeSql(item.majorCategoryNo),
                                                                                                       EscapeSql(item.degree),
                                                                                                       EscapeSql(item.majorType), EscapeSql(item.majorTypeNo));
                    }
                    if (degree == "本科" || degree == "专科")
                    {
                        accessSql = string.Format(@"select * from codeUniversityMajor where majorCategory='{0}' 
                                                     and majorCategoryNo='{1}' and degree='{2}' and majorType='{3}' 
                                                     and majorTypeNo='{4}' order by majorNo"
                                                                                                       , EscapeSql(item.majorCategory), EscapeSql(item.majorCategoryNo),
                                                                                                       EscapeSql(item.degree),
                                                                                                       EscapeSql(item.majorType), EscapeSql(item.majorTypeNo));
                    }
                    // Fills the list that addButton_click reads from, whose SelectedItems may hold
                    // several majors.
                    majorNameListBox.ItemsSource = AccessTools.ExecuteDataList<codeUniversityMajor>(new codeUniversityMajor(), accessSql, out string result);

                }
                else
                {

                    // LINQ mirror of the SQL above, with the same early-return pattern as the type
                    // handler so the last query serves the non-graduate degrees.
                    if (degree == "专业学位研究生")
                    {
                        majorNameListBox.ItemsSource =
                            EduClientTools.DataDB.codeUniversityMajor.Where(p => p.majorCategory == item.majorCategory
                                                                                 && p.majorCategoryNo ==
                                                                                 item.majorCategoryNo
                                                                                 && p.degree == item.degree
                                                                                 && p.majorType == item.majorType
                                                                                 && p.majorTypeNo == item.majorTypeNo &&
                                                                                 (p.degreeType == 1 || p.degreeType == 3)).
                                                                         OrderBy(p => p.majorNo).
                                                                         ToList();

                        return;
                    }
                    if (degree == "学术学位研究生")
                    {
                        majorNameListBox.ItemsSource =
                            EduClientTools.DataDB.codeUniversityMajor.Where(p => p.majorCategory == item.majorCategory
                                                                                 && p.majorCategoryNo ==
                                                                                 item.majorCategoryNo
                                                                                 && p.degree == item.degree
                                                                                 && p.majorType == item.majorType
                                                                                 && p.majorTypeNo == item.majorTypeNo &&
                                                                                 (p.degreeType == 2 || p.degreeType == 3)).
                                                                         OrderBy(p => p.majorNo).
                                                                         ToList();

                        return;
                    }
                    // Five-column match with no degreeType filter, used for 本科, 专科 and any other
                    // degree text.
                    majorNameListBox.ItemsSource =
                        EduClientTools.DataDB.codeUniversityMajor.Where(p => p.majorCategory == item.majorCategory
                                                                             && p.majorCategoryNo == item.majorCategoryNo
                                                                             && p.degree == item.degree
                                                                             && p.majorType == item.majorType
                                                                             && p.majorTypeNo == item.majorTypeNo).
                                                                     OrderBy(p => p.majorNo).ToList();
                }
            };
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal, e.g. O'Neil
        /// becomes O''Neil; a null value stays null, which string.Format then writes as an empty
        /// string.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Only the setter has an effect: it shows or hides the picked-majors area.
        /// </summary>
        public bool isSelect
        {
            get
            {
                return false;
            }
            set 
            {
                if(value )
                {
                    panel.Visibility = Visibility.Visible;
                    selectMajorNameListBox.Visibility = Visibility.Visible;
                }
                else
                {
                    // Hidden, unlike Collapsed, keeps the space these elements take in the layout.
                    panel.Visibility = Visibility.Hidden;
                    selectMajorNameListBox.Visibility = Visibility.Hidden;   
                }
            }
        }

        /// <summary>
        /// Every handler compares against this text, so it is the single switch that decides which
        /// filters apply.
        /// </summary>
        public string degree
        {
            get
            {
                if (degreeComboBox.SelectedItem == null)
                {
                    return null;
                }
                // The items are plain strings, so ToString returns the same text shown in the
                // list.
                return degreeComboBox.SelectedItem.ToString();
            }
            set
            {
                // Assigning one of the four strings selects it and raises SelectionChanged, which
                // reloads the category list just as a user choice would.
                degreeComboBox.SelectedItem = value;
            }
        }

        /// <summary>
        /// Passes straight through to the combo box's IsEditable setting.
        /// </summary>
        public bool isEditableDegreeSelect
        {
            get
            {
                return degreeComboBox.IsEditable;
            }
            set
            {
                degreeComboBox.IsEditable = value;
            }
        }

        /// <summary>
        /// Copies every selected major into the picked list, skipping items that are not
        /// codeUniversityMajor and majors already present.
        /// </summary>
        private void addButton_click(object sender, EventArgs e)
        {
            foreach (var item in majorNameListBox.SelectedItems)
            {
                var n = item as codeUniversityMajor;
                if (n == null)
                {
                    continue;
                }
                // Duplicates are judged by rowID, not by object identity, so a fresh copy of a row
                // loaded by a later query is still recognised.
                var flag = true;
                foreach (var item1 in selectMajorNameListBox.Items)
                {
                    var n1 = item1 as codeUniversityMajor;
                    if (n1 == null)
                    {
                        continue;
                    }
                    // Without a break the loop keeps scanning, but once flag is false it cannot
                    // become true again, so the result is the same.
                    if (n1.rowID == n.rowID)
                    {
                        flag = false;
                    }
                }

                // Adding immediately means a repeat rowID later in the same selection is caught by
                // the inner loop on its turn.
                if (flag)
                {
                    selectMajorNameListBox.Items.Add(n);
                }
                
            }
        }

        /// <summary>
        /// Returns a new list on each read, so changing it does not change the control.
        /// </summary>
        public List<codeUniversityMajor> selectItems
        {
            get
            {
                // Uses as, so any entry that is not a codeUniversityMajor appears in the result as
                // null rather than being left out.
                return (from object item in selectMajorNameListBox.Items select item as codeUniversityMajor).ToList();
            }
        }

        /// <summary>
        /// Removes one picked major from the second list and leaves the source lists unchanged.
        /// </summary>
        private void remoueButton_click(object sender, EventArgs e)
        {
            // SelectedItem gives just one item, so each click removes one entry even when several
            // are highlighted; with nothing selected the click does nothing.
            var item = selectMajorNameListBox.SelectedItem as codeUniversityMajor;
            if (item == null)
            {
                return;
            }
            selectMajorNameListBox.Items.Remove(item);
        }
    }
}
