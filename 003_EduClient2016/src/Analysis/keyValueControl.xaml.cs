/*
 * Code-behind for a UserControl whose constructor only loads its XAML layout.
 */
using System.Windows.Controls;

namespace EduClient2016.Analysis
{
    /// <summary>
    /// keyValueControl.xaml 的交互逻辑
    /// </summary>
    public partial class keyValueControl: UserControl
    {
        public keyValueControl ()
        {
            InitializeComponent ();
        }
    }
}
