/*
 * Code-behind of a TextBlock subclass; its constructor loads the part defined in XAML through
 * InitializeComponent.
 */
using System.Windows.Controls;


namespace Jaltavia.OfficeControl
{
	/// <summary>
	/// logoTextBlock.xaml 的交互逻辑
	/// </summary>
	public partial class logoTextBlock : TextBlock
	{
		public logoTextBlock()
		{
			this.InitializeComponent();
		}
	}
}
