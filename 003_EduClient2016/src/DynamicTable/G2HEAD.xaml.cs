/*
 * Hosts a XAML-defined header control for a dynamic table; the constructor only loads its markup.
 */
namespace EduClient2016.DynamicTable {
  using System.Windows;
  using System.Windows.Media.Animation;
  using System.Windows.Media.Media3D;
  
  
  /// <summary>
  /// GZ2Head
  /// </summary>
  public partial class GZ2Head : System.Windows.Controls.UserControl {
    public GZ2Head() {
      InitializeComponent();
    }
  }
}
