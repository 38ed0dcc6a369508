/*
 * WPF user control whose code-behind only loads its XAML-defined layout on construction.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace WpfPrototypeScreens {
	/// <summary>
	/// Artist_Details
	/// </summary>
	public partial class Artist_Details : System.Windows.Controls.UserControl {
		
		public Artist_Details() {
			// Named XAML elements stay null until this call returns.
			InitializeComponent();
		}
	}
}
