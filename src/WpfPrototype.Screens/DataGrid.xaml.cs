/*
 * WPF user control; its only code loads the XAML layout when constructed.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace WpfPrototypeScreens {
	/// <summary>
	/// DataGrid
	/// </summary>
	public partial class DataGrid : System.Windows.Controls.UserControl {
		
		public DataGrid() {
			// Must run before any named XAML element is used, or those fields are null.
			InitializeComponent();
		}
	}
}
