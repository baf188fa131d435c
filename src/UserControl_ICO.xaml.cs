/*
 * Code-behind for a user control whose constructor only loads its XAML-defined content through
 * InitializeComponent.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace WpfApplication13
{
    public partial class UserControl_ICO : UserControl
    {
        public UserControl_ICO()
        {
            InitializeComponent();
        }
    }
}
