/*
 * Fills the education business type grid once, at construction, with every
 * codeEducationBusinessType row from EduClientTools.DataDB, sorted by businessTypeNo.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace EduClient2016.Code
{
    /// <summary>
    /// codeEducationBusinessTypeInfo.xaml 的交互逻辑
    /// </summary>
    public partial class codeEducationBusinessTypeInfo : UserControl
    {
        public codeEducationBusinessTypeInfo()
        {
            InitializeComponent();
            // Any query failure is swallowed, so the grid stays empty and no error is shown.
            try
            {
                this.dgEducationBusinessType.ItemsSource = null;
                this.dgEducationBusinessType.ItemsSource = EduClientTools.DataDB.codeEducationBusinessType.OrderBy(p => p.businessTypeNo).ToList();
            }
            catch
            {

            }
        }
    }
}
