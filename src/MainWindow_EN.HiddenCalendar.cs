/*
 * Click and check handlers for MainWindow_EN that write small integer codes into static state
 * reached through type names: Id1 on MainWindow_EN.SI_win2 and MId on Window3.M_. The last handler
 * to run decides each value.
 */
using Microsoft.Win32;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Markup;
using System.Windows.Media.Media3D;

namespace WpfApplication13
{
	/// <summary>
	/// Interaction logic for MainWindow_EN.xaml
	/// </summary>
	public partial class MainWindow_EN : Window
	{
		private void JG_Bj_Click(object sender, RoutedEventArgs e)
		{
			//此窗体已隐藏,主人禁使用<--- 2018 05 26

			MainWindow_EN.SI_win2.Id1 = 3;
		}
		/// <summary>
		/// Writes 0 to the same Id1 that JG_Bj_Click sets to 3.
		/// </summary>
		private void Button_Click_1(object sender, RoutedEventArgs e)
		{
			//此窗体已隐藏,主人禁使用<--- 2018 05 26

			MainWindow_EN.SI_win2.Id1 = 0;
		}

		public void SetDataBaseIsEnabled()
		{
			
		}

		private void Button_Click(object sender, RoutedEventArgs e)
		{
			//此窗体已隐藏,主人禁使用<--- 2018 05 26

		}

		private void T_B_6_Checked(object sender, RoutedEventArgs e)
		{
			// Sets MId to 0 each time T_B_6 becomes checked.
			Window3.M_.MId = 0;
		}

		private void Name_new_TextChanged(object sender, TextChangedEventArgs e)
		{

		}

		private void Button_Click_2(object sender, RoutedEventArgs e)
		{

			//此窗体已隐藏,主人禁使用<--- 2018 05 26

		}

		private void Button_Click_5(object sender, RoutedEventArgs e)
		{
			//此窗体已隐藏,主人禁使用<--- 2018 05 26

		}

	}
}
