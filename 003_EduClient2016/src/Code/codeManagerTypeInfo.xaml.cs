/*
 * Fills the manager-type grid with the codeManagerType table in the order the query returns. Any
 * exception during the query is swallowed and leaves the grid empty.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace EduClient2016.Code
{
    /// <summary>
    /// codeManagerTypeInfo.xaml 的交互逻辑
    /// </summary>
    public partial class codeManagerTypeInfo : UserControl
    {
        public codeManagerTypeInfo()
        {
            InitializeComponent();

            try
            {
                dgManagerType.ItemsSource = null;
                dgManagerType.ItemsSource = EduClientTools.DataDB.codeManagerType.ToList();
            }
            catch
            {

            }
        }
    }
}
