/*
 * WPF user control code-behind whose constructor only loads the control's XAML-defined layout.
 */
using System.Windows;
using System.Windows.Controls;

namespace EduClient2016.DynamicTable
{
    public partial class GZ3Head : UserControl
    {
        public GZ3Head()
        {
            this.InitializeComponent();
        }
    }
}
