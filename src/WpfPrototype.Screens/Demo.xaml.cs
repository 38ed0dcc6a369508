/*
 * WPF user control; constructing it loads its XAML layout, nothing more.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace WpfPrototypeScreens {
	/// <summary>
	/// Demo
	/// </summary>
	public partial class Demo : System.Windows.Controls.UserControl {
		
		public Demo() {
			// Named XAML elements are null until this call builds the tree.
			InitializeComponent();
		}
	}
}
