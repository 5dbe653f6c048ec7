/*
 * A user control defined by its XAML; its code-behind only initializes the components.
 */
using static EduClient2016.EduClientTools;
using System.Windows;
using System.Windows.Controls;

namespace EduClient2016.DynamicTable
{
    /// <summary>
    /// G921Head.xaml 的交互逻辑
    /// </summary>
    public partial class G921Head : UserControl
    {
        public G921Head()
        {
            InitializeComponent();
        }
    }
}
