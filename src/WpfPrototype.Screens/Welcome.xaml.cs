/*
 * WPF user control; its code-behind only loads its XAML layout when constructed.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace WpfPrototypeScreens {
	/// <summary>
	/// Welcome
	/// </summary>
	public partial class Welcome : System.Windows.Controls.UserControl {
		
		public Welcome() {
			// Builds the element tree from markup; named elements are null before it runs.
			InitializeComponent();
		}
	}
}
