/*
 * Searches school business relation records whose organization name or number starts with the
 * typed text, shows up to 1000 matches in a grid, and opens the selected school's full set of
 * relations in a new window; Find is public, so callers can run a search and fill the search box
 * before the window is shown.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using static EduClient2016.EduClientTools;
using EduClient2016.Control;
using System.Windows.Forms;
namespace EduClient2016
{
    /// <summary>
    /// SearchWindow.xaml 的交互逻辑
    /// </summary>
    public partial class SearchWindow : Window
    {
        /// <summary>
        /// Holds the latest search result and is the grid's item source; each Find replaces it.
        /// </summary>
        private List<schoolBusinessRelation> _list;
        public SearchWindow()
        {
            InitializeComponent();
        }

        public void Find(string valueString)
        {
            // Null or empty input leaves the grid and search box unchanged.
            if (string.IsNullOrEmpty(valueString)) return;
            // Both {0} take the same valueString, so "ab" matches names or numbers beginning with
            // ab.
            string sql = "SELECT top 1000 *  FROM schoolBusinessRelation  where  organizationName like {0} + '%' or  organizationNo  like {0} + '%'";
            _list =DataDB.ExecuteQuery<schoolBusinessRelation>( sql, valueString).ToList();
            schoolBusinessDataGrid.ItemsSource = _list;
            searchTextBox.Text = valueString;
        }
        private void imageButton_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (searchTextBox.Text == "")
            { System.Windows.MessageBox.Show("请输入查询内容");
                return;
            }
            Find(searchTextBox.Text);
        }

        private void loadDataButton_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            var schoolBusinessRelation = schoolBusinessDataGrid.SelectedItem as schoolBusinessRelation;
            // With no row selected, the click does nothing.
            if(schoolBusinessRelation==null) return;
            // The school's business relations are found by its organizationNo.
            var list = DataDB.schoolBusinessRelation.Where(p => p.organizationNo == schoolBusinessRelation.organizationNo).ToList();

            // Each click opens a separate non-modal window, and earlier ones stay open.
            var tempControl = new SchoolOfficeControl();
            tempControl.LoadTemplate(list);
            var tempwindow = new Window();
            tempwindow.Content = tempControl;
            tempwindow.Show();
        }
    }
}
