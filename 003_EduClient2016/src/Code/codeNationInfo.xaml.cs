/*
 * Fills the nation grid with every codeNation row from EduClientTools.DataDB when the control is
 * built.
 */
using System.Linq;
using System.Windows.Controls;

namespace EduClient2016.Code
{
    /// <summary>
    /// codeNationInfo.xaml 的交互逻辑
    /// </summary>
    public partial class codeNationInfo : UserControl
    {
        public codeNationInfo()
        {
            InitializeComponent();
            // Any query failure is swallowed, which leaves the grid empty.
            try
            {
                this.dgNation.ItemsSource = null;
                this.dgNation.ItemsSource = EduClientTools.DataDB.codeNation.ToList();
            }
            catch
            { }
        }
    }
}
