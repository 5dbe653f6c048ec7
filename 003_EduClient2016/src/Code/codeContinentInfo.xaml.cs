/*
 * Shows every continent code row from the data context in the grid, queried once when the control
 * is built.
 */
using System.Linq;
using System.Windows.Controls;

namespace EduClient2016.Code
{
    /// <summary>
    /// codeContinentInfo.xaml 的交互逻辑
    /// </summary>
    public partial class codeContinentInfo : UserControl
    {
        public codeContinentInfo ()
        {
            InitializeComponent ();
            // Any failure while querying is swallowed, leaving the grid with no rows.
            try {
                dgContinent.ItemsSource = null;
                dgContinent.ItemsSource = EduClientTools.DataDB.codeContinent.ToList ();
            }
            catch
            {
                
            }
        }
    }
}
