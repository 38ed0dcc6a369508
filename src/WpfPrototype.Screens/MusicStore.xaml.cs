/*
 * WPF user control whose constructor only loads the XAML-defined layout.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace WpfPrototypeScreens {
	/// <summary>
	/// MusicStore
	/// </summary>
	public partial class MusicStore : System.Windows.Controls.UserControl {
		
		public MusicStore() {
			// Loads the markup and assigns named element fields; use them only afterward.
			InitializeComponent();
		}
	}
}
