/*
 * Shows the region type code rows in the grid, sorted by organizationLevel, queried once at
 * construction.
 */
using System.Linq;
using System.Windows.Controls;

namespace EduClient2016.Code
{
    /// <summary>
    /// codeRegionTypeInfo.xaml 的交互逻辑
    /// </summary>
    public partial class codeRegionTypeInfo : UserControl
    {
        public codeRegionTypeInfo ()
        {
            InitializeComponent ();
            // An exception during the query is swallowed and the grid stays empty.
            try {
                dgRegionType.ItemsSource = null;
                dgRegionType.ItemsSource =
                    EduClientTools.DataDB.codeRegionType.OrderBy (p => p.organizationLevel).ToList ();
            }
            catch
            {
                
            }
        }
    }
}
