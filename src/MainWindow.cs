/*
 * Holds part of the main WPF window's state: a shared version object, two string fields, two
 * static integers and events of the Mhand and M_clock delegate types.
 */
using System.CodeDom.Compiler;
using System.IO.Ports;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Timers;
using System.Windows;
using System.Windows.Annotations;
using System.Windows.Automation;
using System.Windows.Automation.Peers;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents.Serialization;
using System.Windows.Ink;
using System.Windows.Markup;
using System.Windows.Media.Animation;
using System.Windows.Media.Effects;
using System.Windows.Resources;
using System.Windows.Threading;
using System.Xml.XPath;
using System.Windows.Automation.Text;
using System.Xml.Serialization;
using System.Printing;
using System.Windows.Xps;

namespace WpfApplication13
{
	public partial class MainWindow : Window, IComponentConnector, IStyleConnector
	{
		/// <summary>
		/// Static, so one instance is created on first use of the class and shared by every window.
		/// </summary>
		public static version Ver = new version();

		public string xuanju_time;

		public string pingfen_time;

		/// <summary>
		/// Static fields start at zero and are shared by all windows.
		/// </summary>
		public static int Flag_M_Vol;

		public static int M_clock_int;

		public event Mhand MhandEvent;

		public event M_clock M_clockEvent;
	}
}
