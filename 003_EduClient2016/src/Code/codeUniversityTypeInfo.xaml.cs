/*
 * Shows the university type code rows in the grid, sorted by universityTypeNo, queried once at
 * construction.
 */
using System.Linq;
using System.Windows.Controls;

namespace EduClient2016.Code
{
    /// <summary>
    /// codeUniversityTypeInfo.xaml 的交互逻辑
    /// </summary>
    public partial class codeUniversityTypeInfo : UserControl
    {
        public codeUniversityTypeInfo ()
        {
            InitializeComponent ();
            // Query errors are swallowed; the grid is then left without rows.
            try {
                dgUniversityType.ItemsSource = null;
                dgUniversityType.ItemsSource = EduClientTools.DataDB.codeUniversityType.OrderBy (p => p.universityTypeNo)
                    .ToList ();
            }
            catch
            {
                
            }
        }
    }
}
