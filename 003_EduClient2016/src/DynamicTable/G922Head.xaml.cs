/*
 * Code-behind for a WPF user control whose constructor only loads its XAML-defined layout.
 */
using System.Windows;
using System.Windows.Controls;
using EduClient2016;

namespace EduClient2016.DynamicTable
{
    /// <summary>
    /// G922Head.xaml 的交互逻辑
    /// </summary>
    public partial class G922Head : UserControl
    {
        public G922Head()
        {
            InitializeComponent();
        }
    }
}
