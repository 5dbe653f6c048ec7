/*
 * Fills the owner-type grid with every codeOwnerType row sorted by ownerTypeNo; any exception
 * raised while loading is caught and ignored.
 */
using System.Linq;
using System.Windows.Controls;

namespace EduClient2016.Code;

public partial class codeOwnerTypeInfo : UserControl
{
    public codeOwnerTypeInfo()
    {
        InitializeComponent();
        try
        {
            dgOwnerType.ItemsSource = null;
            dgOwnerType.ItemsSource = EduClientTools.DataDB.codeOwnerType.OrderBy(p => p.ownerTypeNo).ToList();
        }
        catch { }
    }
}
