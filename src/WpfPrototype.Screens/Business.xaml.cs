/*
 * WPF user control; construction loads its XAML layout and adds no other logic.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace WpfPrototypeScreens {
	/// <summary>
	/// Business
	/// </summary>
	public partial class Business : System.Windows.Controls.UserControl {
		
		public Business() {
			// Builds the element tree from markup; named fields are unset before this.
			InitializeComponent();
		}
	}
}
