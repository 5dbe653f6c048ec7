/*
 * A WPF user control that shows the J21002 rows for one organizationNo and businessTypeNo pair in
 * a data grid and lets the user add, delete, validate and save them through one LINQ to SQL data
 * context. load queries and numbers the rows and binds them to the grid, and each button handler
 * edits that collection or the database and then calls load again with the stored keys. Rows added
 * in the grid carry state 1 until they are saved, and delete and save use that marker to tell them
 * apart from stored rows. Per-column Loaded handlers fill combo boxes from J21002KV lists and lock
 * some cells on rows whose A is "1-老教职工". SelectionChanged handlers copy the chosen entry's codes
 * onto the row, and the sum button saves like the save button and then runs a stored procedure.
 */
using System;
using System.Collections.Generic;
using ALF.SYSTEM;
using ALF.MSSQL;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Collections.ObjectModel;
using System.Windows.Media.Animation;

namespace EduClient2016.FixedTable
{
    public partial class J21002Control : UserControl
    {
        /// <summary>
        /// Collection bound to the grid; rows with state 1 exist only here until a save inserts
        /// them.
        /// </summary>
        private ObservableCollection<J21002> _list;
        /// <summary>
        /// Keys stored by load so refresh, delete and both save buttons re-query the same rows;
        /// they stay "" and Guid.Empty until load is first called.
        /// </summary>
        private String _organizationNo = "";
        private String _businessTypeNo = "";
        private Guid _instanceID = Guid.Empty;

        /// <summary>
        /// One data context for the control's lifetime: the grid's stored rows come from it, so
        /// DeleteOnSubmit and SubmitChanges act on the same tracked objects.
        /// </summary>
        private readonly dataDBDataContext _db = new dataDBDataContext(EduClientTools.ConnectionString);

        public J21002Control()
        {
            InitializeComponent();
            // Runs load each time the control is loaded, with whatever keys were last stored;
            // before any outside call these are the empty defaults.
            this.Loaded += (ss, e) =>
                load(_organizationNo, _businessTypeNo, _instanceID);
        }

        public void load(String organizationNo, String businessTypeNo, Guid instanceID)
        {
            // Stored before querying so every later reload repeats this call's keys.
            _organizationNo = organizationNo;
            _businessTypeNo = businessTypeNo;
            _instanceID = instanceID;

            // Filters on both keys and sorts only by A, so rows with equal A values have no set
            // order among themselves.
            var list = (from p in _db.J21002
                        where p.organizationNo == organizationNo &&
                        p.businessTypeNo == businessTypeNo
                        orderby p.A
                        select p).ToList();

            // Numbers rows 1..n in query order and stamps the current instance ID on each; three
            // rows get DID 1, 2 and 3. These values are set on the loaded objects after the query.
            for (int i = 0; i < list.Count; i++)
            {
                list[i].instanceID = this._instanceID;
                list[i].DID = i + 1;
            }

            // DIDs are already ascending, so this sort keeps the query order; the grid is rebound
            // to the queried rows only, so added rows not yet saved no longer appear.
            this._list = EduClientTools.GetObservableCollection(list.OrderBy(p => p.DID));
            this.dataGrid.ItemsSource = _list;
        }

        private void refreshButton_click(object sender, EventArgs e)
        {
            // Unbinds the grid before load binds the reloaded rows; any unsaved added rows are
            // dropped.
            this.dataGrid.ItemsSource = null;
            load(this._organizationNo, this._businessTypeNo, this._instanceID);
        }

        private void delButton_click(object sender, EventArgs e)
        {
            var row = this.dataGrid.SelectedItem as J21002;
            // A row must be selected, and rows whose A is "1-老教职工" are refused with a message.
            if (row == null)
            {
                MessageBox.Show("请选择要删除的行");
                return;
            }
            if (row.A == "1-老教职工")
            {
                MessageBox.Show("上年职工不允许删除");
                return;
            }

            // A state-1 row was never inserted, so removing it from the collection is enough and
            // the other rows keep their DIDs; a stored row is deleted from the database at once,
            // and the reload renumbers the list.
            if (row.state == 1)
                this._list.Remove(row);
            else
            {
                _db.J21002.DeleteOnSubmit(row);
                _db.SubmitChanges();

                load(this._organizationNo, this._businessTypeNo, this._instanceID);
            }
        }

        private void addButton_click(object sender, EventArgs e)
        {
            // New rows start with state 1, A "2-新增职工", and the current organization, business
            // type, year and instance; the V and W fields start as "", and the P, Q and U fields
            // with their Group and No fields start as a single space.
            var row = new J21002
            {
                rowID = Guid.NewGuid(),
                DID = 0,
                A = "2-新增职工",
                ANo = "2",
                state = 1,
                organizationNo = _organizationNo,
                recordYear = EduClientTools.OperateYear,
                updateTime = DateTime.Now,
                businessTypeNo = _businessTypeNo,
                V = "",
                VGroup = "",
                VNo = "",
                W = "",
                WGroup = "",
                WNo = "",
                P = " ",
                PGroup = " ",
                PNo = " ",
                QGroup = " ",
                QNo = " ",
                Q = " ",
                U = " ",
                UGroup = " ",
                UNo = " ",
                instanceID = _instanceID,
            };
            // Numbers the row after the last one, so a list of 5 rows gives DID 6; the next load
            // renumbers all rows.
            row.DID = _list.Count + 1;
            _list.Add(row);
        }

        private void saveButton_click(object sender, EventArgs e)
        {
            // Checks only rows whose A is "2-新增职工"; the first row with an empty required field or
            // a bad date stops the whole save before anything is written.
            foreach (var row in _list.Where(p => p.A == "2-新增职工"))
            {
                // Covers B through U except R; a null or empty value fails.
                if (string.IsNullOrEmpty(row.B) || string.IsNullOrEmpty(row.C) || string.IsNullOrEmpty(row.D) ||
                    string.IsNullOrEmpty(row.E) || string.IsNullOrEmpty(row.F) || string.IsNullOrEmpty(row.G) ||
                    string.IsNullOrEmpty(row.H) || string.IsNullOrEmpty(row.I) || string.IsNullOrEmpty(row.J) ||
                    string.IsNullOrEmpty(row.K) || string.IsNullOrEmpty(row.L) || string.IsNullOrEmpty(row.M) ||
                    string.IsNullOrEmpty(row.N) || string.IsNullOrEmpty(row.O) || string.IsNullOrEmpty(row.P) ||
                    string.IsNullOrEmpty(row.Q) || string.IsNullOrEmpty(row.S) || string.IsNullOrEmpty(row.T) || string.IsNullOrEmpty(row.U)
                    )
                {
                    MessageBox.Show("行" + row.DID + "有必填项没有完成");
                    return;
                }

                // Reached only when E is non-empty, so Length cannot fail on null; only the length
                // is checked, and a seven-character value such as "1980-10" passes.
                if (row.E.Length != 7)
                {
                    MessageBox.Show("行" + row.DID + "出生年月格式不正确");
                    return;
                }
            }
            // Only state-1 rows are inserted, so rows loaded from the database are not inserted
            // again; state is cleared first so the rows are stored without the marker.
            var list = _list.Where(p => p.state == 1).ToList();
            foreach (var row in list)
            {
                row.state = null;
                _db.J21002.InsertOnSubmit(row);
            }
            // Submits all pending inserts together, then reloads so the grid shows the stored rows
            // with fresh DIDs.
            _db.SubmitChanges();
            load(this._organizationNo, this._businessTypeNo, this._instanceID);
        }

        private void B_ComboBox_Loaded(object sender, RoutedEventArgs e)
        {
            var box = sender as ComboBox;
            if (box == null)
                return;
            // Lists the Item3 text of every bList entry; unlike the D box, this box stays enabled
            // on old-staff rows.
            box.ItemsSource = (from p in J21002KV.bList select p.Item3).ToList();
        }

        private void B_ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var box = sender as ComboBox;
            if (box == null)
                return;

            // Works from row.B, not the event arguments, so the lookup finds an entry only when
            // the row's value matches an Item3 text.
            var row = box.DataContext as J21002;

            if (row == null)
                return;

            // The two heading entries cannot be chosen: the box and B, BGroup and BNo are cleared,
            // and the user is asked to pick a sub-item. The SelectionChanged raised by clearing
            // sees B as "" and skips this branch.
            if (row.B == "一、计入本校教职工数" || row.B == "二、不计入本校教职工数")
            {
                box.SelectedItem = null;
                row.B = "";
                row.BGroup = "";
                row.BNo = "";
                MessageBox.Show("请选择子项");
                return;
            }

            // Takes the first entry whose Item3 equals B and copies Item1 to BGroup and Item2 to
            // BNo; when nothing matches, both keep their old values.
            var list = (from p in J21002KV.bList
                        where p.Item3 == row.B
                        select p).ToList();
            if (list.Count != 0)
            {
                row.BGroup = list[0].Item1;
                row.BNo = list[0].Item2;
            }
        }

        private void C_TextBox_Loaded(object sender, RoutedEventArgs e)
        {
            var box = sender as TextBox;
            if (box == null)
                return;
            var row = box.DataContext as J21002;

            if (row == null)
                return;

            // Old-staff rows get a read-only grey box (RGB 210, 210, 210) and other rows an
            // editable white one; both branches set both properties, so the look depends only on
            // the current row.
            if (row.A == "1-老教职工")
            {
                box.IsReadOnly = true;
                box.Background = new SolidColorBrush(new Color { R = 210, G = 210, B = 210, A = 255 });
            }
            else
            {
                box.IsReadOnly = false;
                box.Background = new SolidColorBrush(new Color { R = 255, G = 255, B = 255, A = 255 });
            }
        }

        private void D_ComboBox_Loaded(object sender, RoutedEventArgs e)
        {
            var box = sender as ComboBox;
            if (box == null)
                return;
            var row = box.DataContext as J21002;

            if (row == null)
                return;
            // Disabled for old-staff rows; the list is filled only when the DataContext is a
            // J21002 row.
            box.IsEnabled = row.A != "1-老教职工";

            box.ItemsSource = (from p in J21002KV.dList select p.Item3).ToList();
        }

        private void D_ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var box = sender as ComboBox;
            if (box == null)
                return;

            var row = box.DataContext as J21002;

            if (row == null)
                return;

            // Works like the B lookup but sets only DNo from Item2, with no group field for D.
            var list = (from p in J21002KV.dList
                        where p.Item3 == row.D
                        select p).ToList();
            if (list.Count != 0)
            {
                row.DNo = list[0].Item2;
            }
        }

        private void E_TextBox_Loaded(object sender, RoutedEventArgs e)
        {
            var box = sender as TextBox;
            if (box == null)
                return;
            var row = box.DataContext as J21002;

            if (row == null)
                return;

            // Applies the same read-only grey or editable white rule as the C box, here for E.
            if (row.A == "1-老教职工")
            {
                box.IsReadOnly = true;
                box.Background = new SolidColorBrush(new Color { R = 210, G = 210, B = 210, A = 255 });
            }
            else
            {
                box.IsReadOnly = false;
                box.Background = new SolidColorBrush(new Color { R = 255, G = 255, B = 255, A = 255 });
            }
        }

        private void F_ComboBox_Loaded(object sender, RoutedEventArgs e)
        {
            var box = sender as ComboBox;
            if (box == null)
                return;
            // F, G, J, K, L and N follow the D pattern: items come from their own J21002KV list,
            // and a selection updates only the matching No field.
            box.ItemsSource = (from p in J21002KV.fList select p.Item3).ToList();
        }

        private void F_ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var box = sender as ComboBox;
            if (box == null)
                return;

            var row = box.DataContext as J21002;

            if (row == null)
                return;

            var list = (from p in J21002KV.fList
                        where p.Item3 == row.F
                        select p).ToList();
            if (list.Count != 0)
            {
                row.FNo = list[0].Item2;
            }
        }

        private void G_ComboBox_Loaded(object sender, RoutedEventArgs e)
        {
            var box = sender as ComboBox;
            if (box == null)
                return;
            box.ItemsSource = (from p in J21002KV.gList select p.Item3).ToList();
        }

        private void G_ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var box = sender as ComboBox;
            if (box == null)
                return;

            var row = box.DataContext as J21002;

            if (row == null)
                return;

            var list = (from p in J21002KV.gList
                        where p.Item3 == row.G
                        select p).ToList();
            if (list.Count != 0)
            {
                row.GNo = list[0].Item2;
            }
        }

        private void H_ComboBox_Loaded(object sender, RoutedEventArgs e)
        {
            var box = sender as ComboBox;
            if (box == null)
                return;
            box.ItemsSource = (from p in J21002KV.trueOrFalseList select p.Item3).ToList();
        }

        private void H_ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var box = sender as ComboBox;
            if (box == null)
                return;

            var row = box.DataContext as J21002;

            if (row == null)
                return;

            var list = (from p in J21002KV.trueOrFalseList
                        where p.Item3 == row.H
                        select p).ToList();
            if (list.Count != 0)
            {
                row.HNo = list[0].Item2;
            }
        }

        private void I_ComboBox_Loaded(object sender, RoutedEventArgs e)
        {
            var box = sender as ComboBox;
            if (box == null)
                return;
            box.ItemsSource = (from p in J21002KV.trueOrFalseList select p.Item3).ToList();
        }

        private void I_ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var box = sender as ComboBox;
            if (box == null)
                return;

            var row = box.DataContext as J21002;

            if (row == null)
                return;

            var list = (from p in J21002KV.trueOrFalseList
                        where p.Item3 == row.I
                        select p).ToList();
            if (list.Count != 0)
            {
                row.INo = list[0].Item2;
            }
        }

        private void J_ComboBox_Loaded(object sender, RoutedEventArgs e)
        {
            var box = sender as ComboBox;
            if (box == null)
                return;
            box.ItemsSource = (from p in J21002KV.jList select p.Item3).ToList();
        }

        private void J_ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var box = sender as ComboBox;
            if (box == null)
                return;

            var row = box.DataContext as J21002;

            if (row == null)
                return;

            var list = (from p in J21002KV.jList
                        where p.Item3 == row.J
                        select p).ToList();
            if (list.Count != 0)
            {
                row.JNo = list[0].Item2;
            }
        }

        private void K_ComboBox_Loaded(object sender, RoutedEventArgs e)
        {
            var box = sender as ComboBox;
            if (box == null)
                return;
            box.ItemsSource = (from p in J21002KV.kList select p.Item3).ToList();
        }

        private void K_ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var box = sender as ComboBox;
            if (box == null)
                return;

            var row = box.DataContext as J21002;

            if (row == null)
                return;

            var list = (from p in J21002KV.kList
                        where p.Item3 == row.K
                        select p).ToList();
            if (list.Count != 0)
            {
                row.KNo = list[0].Item2;
            }
        }

        private void L_ComboBox_Loaded(object sender, RoutedEventArgs e)
        {
            var box = sender as ComboBox;
            if (box == null)
                return;
            box.ItemsSource = (from p in J21002KV.lList select p.Item3).ToList();
        }

        private void L_ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var box = sender as ComboBox;
            if (box == null)
                return;

            var row = box.DataContext as J21002;

            if (row == null)
                return;

            var list = (from p in J21002KV.lList
                        where p.Item3 == row.L
                        select p).ToList();
            if (list.Count != 0)
            {
                row.LNo = list[0].Item2;
            }
        }

        private void M_ComboBox_Loaded(object sender, RoutedEventArgs e)
        {
            var box = sender as ComboBox;
            if (box == null)
                return;
            box.ItemsSource = (from p in J21002KV.mList select p.Item3).ToList();
        }

        private void M_ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var box = sender as ComboBox;
            if (box == null)
                return;

            var row = box.DataContext as J21002;

            if (row == null)
                return;

            // Five marker entries are rejected the way B's headings are, by clearing the box with
            // M, MGroup and MNo and prompting; any other matching entry sets both MGroup and MNo.
            if (row.M == "◆专任教师" || row.M == "◆行政人员" || row.M == "◆教辅人员" || row.M == "◆工勤人员" || row.M == "◆校企人员")
            {
                box.SelectedItem = null;
                row.M = "";
                row.MGroup = "";
                row.MNo = "";
                MessageBox.Show("请选择子项");
                return;
            }

            var list = (from p in J21002KV.mList
                        where p.Item3 == row.M
                        select p).ToList();
            if (list.Count != 0)
            {
                row.MGroup = list[0].Item1;
                row.MNo = list[0].Item2;
            }
        }

        private void N_ComboBox_Loaded(object sender, RoutedEventArgs e)
        {
            var box = sender as ComboBox;
            if (box == null)
                return;
            box.ItemsSource = (from p in J21002KV.nList select p.Item3).ToList();
        }

        private void N_ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var box = sender as ComboBox;
            if (box == null)
                return;

            var row = box.DataContext as J21002;

            if (row == null)
                return;

            var list = (from p in J21002KV.nList
                        where p.Item3 == row.N
                        select p).ToList();
            if (list.Count != 0)
            {
                row.NNo = list[0].Item2;
            }
        }

        private void O_ComboBox_Loaded(object sender, RoutedEventArgs e)
        {
            var box = sender as ComboBox;
            if (box == null)
                return;
            // O, P and Q all draw from opqList, and each rejects the same three marker entries
            // before copying Item1 and Item2 to its own Group and No fields.
            box.ItemsSource = (from p in J21002KV.opqList select p.Item3).ToList();
        }

        private void O_ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var box = sender as ComboBox;
            if (box == null)
                return;

            var row = box.DataContext as J21002;

            if (row == null)
                return;

            if (row.O == "█一、课程代码" || row.O == "█二、其他课代码" || row.O == "█三、不任课原因代码")
            {
                box.SelectedItem = null;
                row.O = "";
                row.OGroup = "";
                row.ONo = "";
                MessageBox.Show("请选择子项");
                return;
            }

            var list = (from p in J21002KV.opqList
                        where p.Item3 == row.O
                        select p).ToList();
            if (list.Count != 0)
            {
                row.OGroup = list[0].Item1;
                row.ONo = list[0].Item2;
            }
        }

        private void P_ComboBox_Loaded(object sender, RoutedEventArgs e)
        {
            var box = sender as ComboBox;
            if (box == null)
                return;
            box.ItemsSource = (from p in J21002KV.opqList select p.Item3).ToList();
        }

        private void P_ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var box = sender as ComboBox;
            if (box == null)
                return;

            var row = box.DataContext as J21002;

            if (row == null)
                return;

            if (row.P == "█一、课程代码" || row.P == "█二、其他课代码" || row.P == "█三、不任课原因代码")
            {
                box.SelectedItem = null;
                row.P = "";
                row.PGroup = "";
                row.PNo = "";
                MessageBox.Show("请选择子项");
                return;
            }


            var list = (from p in J21002KV.opqList
                        where p.Item3 == row.P
                        select p).ToList();
            if (list.Count != 0)
            {
                row.PGroup = list[0].Item1;
                row.PNo = list[0].Item2;
            }
        }

        private void Q_ComboBox_Loaded(object sender, RoutedEventArgs e)
        {
            var box = sender as ComboBox;
            if (box == null)
                return;
            box.ItemsSource = (from p in J21002KV.opqList select p.Item3).ToList();
        }

        private void Q_ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var box = sender as ComboBox;
            if (box == null)
                return;

            var row = box.DataContext as J21002;

            if (row == null)
                return;
            if (row.Q == "█一、课程代码" || row.Q == "█二、其他课代码" || row.Q == "█三、不任课原因代码")
            {
                box.SelectedItem = null;
                row.Q = "";
                row.QGroup = "";
                row.QNo = "";
                MessageBox.Show("请选择子项");
                return;
            }

            var list = (from p in J21002KV.opqList
                        where p.Item3 == row.Q
                        select p).ToList();
            if (list.Count != 0)
            {
                row.QGroup = list[0].Item1;
                row.QNo = list[0].Item2;
            }
        }

        private void S_ComboBox_Loaded(object sender, RoutedEventArgs e)
        {
            var box = sender as ComboBox;
            if (box == null)
                return;
            box.ItemsSource = (from p in J21002KV.sList select p.Item3).ToList();
        }

        private void S_ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var box = sender as ComboBox;
            if (box == null)
                return;

            var row = box.DataContext as J21002;

            if (row == null)
                return;

            var list = (from p in J21002KV.sList
                        where p.Item3 == row.S
                        select p).ToList();
            if (list.Count != 0)
            {
                row.SNo = list[0].Item2;
            }
        }

        private void T_ComboBox_Loaded(object sender, RoutedEventArgs e)
        {
            var box = sender as ComboBox;
            if (box == null)
                return;
            // T draws from J21002KV.list rather than a letter-named list, and only TNo is set.
            box.ItemsSource = (from p in J21002KV.list select p.Item3).ToList();
        }

        private void T_ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var box = sender as ComboBox;
            if (box == null)
                return;

            var row = box.DataContext as J21002;

            if (row == null)
                return;

            var list = (from p in J21002KV.list
                        where p.Item3 == row.T
                        select p).ToList();
            if (list.Count != 0)
            {
                row.TNo = list[0].Item2;
            }
        }

        private void U_ComboBox_Loaded(object sender, RoutedEventArgs e)
        {
            var box = sender as ComboBox;
            if (box == null)
                return;
            box.ItemsSource = (from p in J21002KV.uList select p.Item3).ToList();
        }

        private void U_ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var box = sender as ComboBox;
            if (box == null)
                return;

            var row = box.DataContext as J21002;

            if (row == null)
                return;
            // U rejects two marker entries the same way; any other matching entry sets UGroup and
            // UNo.
            if (row.U == "█一、增加原因代码" || row.U == "█二、减少原因代码")
            {
                box.SelectedItem = null;
                row.U = "";
                row.UGroup = "";
                row.UNo = "";
                MessageBox.Show("请选择子项");
                return;
            }

            var list = (from p in J21002KV.uList
                        where p.Item3 == row.U
                        select p).ToList();
            if (list.Count != 0)
            {
                row.UGroup = list[0].Item1;
                row.UNo = list[0].Item2;
            }
        }

        private void sumButton_click(object sender, EventArgs e)
        {
            // Applies the same checks as saveButton_click, with a date message that shows the
            // expected form.
            foreach (var row in _list.Where(p => p.A == "2-新增职工"))
            {
                if (string.IsNullOrEmpty(row.B) || string.IsNullOrEmpty(row.C) || string.IsNullOrEmpty(row.D) ||
                    string.IsNullOrEmpty(row.E) || string.IsNullOrEmpty(row.F) || string.IsNullOrEmpty(row.G) ||
                    string.IsNullOrEmpty(row.H) || string.IsNullOrEmpty(row.I) || string.IsNullOrEmpty(row.J) ||
                    string.IsNullOrEmpty(row.K) || string.IsNullOrEmpty(row.L) || string.IsNullOrEmpty(row.M) ||
                    string.IsNullOrEmpty(row.N) || string.IsNullOrEmpty(row.O) || string.IsNullOrEmpty(row.P) ||
                    string.IsNullOrEmpty(row.Q) || string.IsNullOrEmpty(row.S) || string.IsNullOrEmpty(row.T) || string.IsNullOrEmpty(row.U)
                    )
                {
                    MessageBox.Show("行" + row.DID + "有必填项没有完成");
                    return;
                }

                if (row.E.Length != 7)
                {
                    MessageBox.Show("行" + row.DID + "出生年月格式不正确格式为[1980-10]");
                    return;
                }
            }

            // Performs the same insert and reload as saving; the rows are committed before the
            // procedure runs, so they stay stored even if the procedure reports an error.
            var list = _list.Where(p => p.state == 1).ToList();
            foreach (var row in list)
            {
                row.state = null;
                _db.J21002.InsertOnSubmit(row);
            }
            _db.SubmitChanges();

            load(this._organizationNo, this._businessTypeNo, this._instanceID);

            // Builds an EXEC of J21002DP_Region in the database named by EduDataDBName, passing
            // the operating year, app type 7, and the organization number with single quotes
            // doubled; a null organization number becomes "".
            var sql = string.Format("exec {3}.dbo.J21002DP_Region @recordYear = {0},@appType = '{1}',\t@regionAD = '{2}'",
                EduClientTools.OperateYear, '7', (_organizationNo ?? "").Replace("'", "''"), EduClientTools.EduDataDBName);
            var result = Tools.ExecSql(sql, 36000);

            // A non-empty result is shown as the message; an empty one counts as success, which
            // reports completion and refreshes the current SchoolOfficeControl.
            if (result != "")
            {
                MessageBox.Show(result);
            }
            else 
            {
                MessageBox.Show("数据已保存并生成");
                Control.SchoolOfficeControl.Current.Refresh();
            }
        }

        private void saveExcelButton_click(object sender, EventArgs e)
        {
            // Exports whatever collection the grid is bound to; if it is not an
            // ObservableCollection<J21002>, nothing is written.
            var source = this.dataGrid.ItemsSource as ObservableCollection<J21002>;

            if (source == null) 
                return;
            // Each row becomes 24 comma-separated values, DID and then A through W including R, V
            // and W, with every line ending in CRLF; the "" seed lets an empty grid give ""
            // instead of an exception from Aggregate.
            String content = source.Select(item => String.Format(
                "{0},{1},{2},{3},{4},{5},{6},{7},{8},{9},{10},{11},{12},{13},{14},{15},{16},{17},{18},{19},{20},{21},{22},{23}",
                item.DID, item.A, item.B, item.C, item.D, item.E, item.F, item.G, item.H
                , item.I, item.J, item.K, item.L, item.M, item.N, item.O, item.P, item.Q, item.R, item.S, item.T, item.U, item.V, item.W)).Aggregate(
                 (""),
                (current, s) => current + s + "\r\n");
            // The header also has 24 names, in the same order as the row values.
            EduClientTools.SaveCsv("序号,职工分类,编制情况,姓名,性别,出生年月,民族,政治面貌,华侨,特级教师,骨干教师,最高学历,最高学位,岗位类别,专业技术职务,第一课程,第二课程,第三课程,周任课时数,少数民族双语教师,学前、特教专业情况,变动情况,初始岗位类别,初始编制情况", content);
        }

        private void printButton_click(object sender, EventArgs e)
        {
            var control = new Dialog.PrintControl();
            // Lays out the body element at the configured page width and height in a print
            // control, then shows that control in a new window.
            control.print(this.body, EduClientTools.PageWidth, EduClientTools.PageHeight);
            var window = new Window { Content = control };
            window.Show();
        }
    }
}
