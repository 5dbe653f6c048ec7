/*
 * UserControl with two pass-through properties: infoValue reads and writes infoTextBlock's text,
 * and angleValue reads and writes the Angle of the XAML element named angle; it keeps no state of
 * its own.
 */
using System.Windows.Controls;

namespace EduClient2016.Control
{
    /// <summary>
    /// SysInfo.xaml 的交互逻辑
    /// </summary>
    public partial class SysInfo : UserControl
    {
        public SysInfo()
        {
            InitializeComponent();
        }

        public string infoValue
        {
            get
            {
                return this.infoTextBlock.Text;
            }
            set
            {
                this.infoTextBlock.Text = value;
            }
        }

        public double angleValue
        {
            get
            {
                return this.angle.Angle;
            }
            set
            {
                this.angle.Angle = value;
            }
        }
    }
}
