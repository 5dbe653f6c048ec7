/*
 * Lists every codeReligious row from the shared EduClientTools.DataDB context in a grid when the
 * control is built.
 */
namespace EduClient2016.Code
{
    using System.Linq;
    using System.Data.Linq;
    using System.Linq.Expressions;
    using System.Data.Linq.Mapping;
    using System.Windows.Controls;
    public partial class codeReligiousInfo : UserControl
    {
        public codeReligiousInfo()
        {
            this.InitializeComponent();
            try
            {
                this.dgReligious.ItemsSource = null;
                // ToList runs the query here, so any failure is swallowed by the catch and the
                // grid stays empty.
                this.dgReligious.ItemsSource = EduClientTools.DataDB.codeReligious.ToList();
            }
            catch
            {
            }
        }
    }
}
