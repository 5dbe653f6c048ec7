/*
 * Fills the degree-level grid with the codeDegreeLevel table sorted by degreeLevel. Any exception
 * during the query is swallowed and leaves the grid empty.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace EduClient2016.Code
{
    /// <summary>
    /// codeDegreeLevelInfo.xaml 的交互逻辑
    /// </summary>
    public partial class codeDegreeLevelInfo : UserControl
    {
        public codeDegreeLevelInfo()
        {
            InitializeComponent();

            try
            {
                dgDegreeLevel.ItemsSource = null;
                dgDegreeLevel.ItemsSource = EduClientTools.DataDB.codeDegreeLevel.OrderBy(p=>p.degreeLevel).ToList();
            }
            catch
            {

            }

        }
    }
}
