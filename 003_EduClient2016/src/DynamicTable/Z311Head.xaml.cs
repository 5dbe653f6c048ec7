/*
 * Code-behind that only loads the header's XAML layout; it holds no state or logic.
 */
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Controls;

namespace EduClient2016.DynamicTable
{
    /// <summary>
    /// Z311Head.xaml 的交互逻辑
    /// </summary>
    public partial class Z311Head : UserControl
    {
        public Z311Head()
        {
            InitializeComponent();
        }
    }
}
