/*
 * Code-behind for a UserControl; its constructor only loads the XAML content.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace WpfApplication13
{
	public partial class x : UserControl
	{
		public x()
		{
			this.InitializeComponent();
		}
	}
}
