/*
 * Fills the student source type grid once, at construction, with every codeStudentSourceType row
 * from EduClientTools.DataDB, with no explicit ordering.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace EduClient2016.Code
{
    /// <summary>
    /// codeStudentSourceTypeInfo.xaml 的交互逻辑
    /// </summary>
    public partial class codeStudentSourceTypeInfo : UserControl
    {
        public codeStudentSourceTypeInfo()
        {
            InitializeComponent();
            // Any query failure is swallowed, so the grid stays empty and nothing is reported.
            try
            {
                this.dgStudentSourceType.ItemsSource = null;
                this.dgStudentSourceType.ItemsSource = EduClientTools.DataDB.codeStudentSourceType.ToList();
            }
            catch
            {

            }
        }
    }
}
