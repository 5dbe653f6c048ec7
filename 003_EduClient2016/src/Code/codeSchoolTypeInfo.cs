/*
 * Lists the school types from the shared EduClientTools.DataDB context in a grid when the control
 * is built.
 */
namespace EduClient2016.Code
{
    using System.Linq;
    using System.Data.Linq;
    using System.Linq.Expressions;
    using System.Data.Linq.Mapping;
    using System.Windows.Controls;
    public partial class codeSchoolTypeInfo : UserControl
    {
        public codeSchoolTypeInfo()
        {
            this.InitializeComponent();
            try
            {
                this.dgSchoolType.ItemsSource = null;
                // Rows are sorted by schoolTypeNo ascending, and ToList runs the query here so any
                // failure lands in the empty catch.
                this.dgSchoolType.ItemsSource = EduClientTools.DataDB.codeSchoolType.OrderBy(p => p.schoolTypeNo).ToList();
            }
            catch
            {
            }
        }
    }
}
