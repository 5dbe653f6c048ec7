/*
 * Fills the teach type grid with every codeTeachType row from EduClientTools.DataDB when the
 * control is built.
 */
using System.Linq;
using System.Windows.Controls;

namespace EduClient2016.Code
{
    /// <summary>
    /// codeTeachTypeInfo.xaml 的交互逻辑
    /// </summary>
    public partial class codeTeachTypeInfo : UserControl
    {
        public codeTeachTypeInfo()
        {
            InitializeComponent();
            // Any query failure is swallowed, which leaves the grid empty.
            try
            {
                this.dgTeachType.ItemsSource = null;
                this.dgTeachType.ItemsSource = EduClientTools.DataDB.codeTeachType.ToList();
            }
            catch
            { }
        }
    }
}
