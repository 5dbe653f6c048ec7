/*
 * Fills the degree grid once, at construction, with every codeDegree row from
 * EduClientTools.DataDB, sorted by degreeNo.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace EduClient2016.Code
{
    /// <summary>
    /// codeDegreeInfo.xaml 的交互逻辑
    /// </summary>
    public partial class codeDegreeInfo : UserControl
    {
        public codeDegreeInfo()
        {
            InitializeComponent();
            // Any query failure is swallowed, leaving the grid empty with no message.
            try
            {
                this.dgDegree.ItemsSource = null;
                this.dgDegree.ItemsSource = EduClientTools.DataDB.codeDegree.OrderBy(p => p.degreeNo).ToList();
            }
            catch
            {

            }
        }
    }
}
