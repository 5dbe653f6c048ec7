/*
 * Fills the party grid once, at construction, with every codeParty row from EduClientTools.DataDB,
 * unsorted.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace EduClient2016.Code
{
    /// <summary>
    /// codePartyInfo.xaml 的交互逻辑
    /// </summary>
    public partial class codePartyInfo : UserControl
    {
        public codePartyInfo()
        {
            InitializeComponent();
            // Any query failure is swallowed, leaving the grid empty with no message.
            try
            {
                this.dgParty.ItemsSource = null;
                this.dgParty.ItemsSource = EduClientTools.DataDB.codeParty.ToList();
            }
            catch
            {

            }
        }
    }
}
