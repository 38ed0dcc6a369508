/*
 * WPF user control whose code-behind just loads its XAML layout on construction.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace WpfPrototypeScreens {
	/// <summary>
	/// Data_Entry
	/// </summary>
	public partial class Data_Entry : System.Windows.Controls.UserControl {
		
		public Data_Entry() {
			// Creates the markup's element tree and assigns fields for named elements.
			InitializeComponent();
		}
	}
}
