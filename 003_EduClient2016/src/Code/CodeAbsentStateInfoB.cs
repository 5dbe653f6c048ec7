/*
 * Binds every codeAbsentState row from EduClientTools.DataDB, unsorted, to dgAbsentState once the
 * constructor has built the controls.
 */
namespace EduClient2016.Code
    {
    using System.Linq;

    public partial class codeAbsentStateInfo
        {

        public codeAbsentStateInfo()
            {
            InitializeComponent();
            // Any failure leaves ItemsSource null, and the window still opens.
            try
                {
                dgAbsentState.ItemsSource = null;
                dgAbsentState.ItemsSource = EduClientTools.DataDB.codeAbsentState.ToList();
                }
            catch
                { }
            }
        }
    }
