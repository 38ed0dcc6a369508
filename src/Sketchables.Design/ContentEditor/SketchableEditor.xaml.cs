/*
 * WPF control whose text box, Input, holds the edited text: EditorText reads and writes Input.Text
 * directly, and FocusEditor puts the keyboard on Input with its contents selected. Wrapping,
 * return and tab settings are exposed as dependency properties. The key handler raises
 * CommitChanges on Escape, or on Return when Input does not accept returns.
 */
using System;

using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Sketchables.Design.ContentEditor
{
    /// <summary>
    /// Interaction logic for SketchableEditor.xaml
    /// </summary>
    public partial class SketchableEditor : UserControl
    {
        /// <summary>
        /// The event carries no data, so a handler that needs the edited value must read
        /// EditorText.
        /// </summary>
        public event Action CommitChanges;

        /// <summary>
        /// Defaults to NoWrap, so text stays on one line unless a caller sets another mode.
        /// </summary>
        public static readonly DependencyProperty EditorWrapModeProperty = DependencyProperty.Register(
            "EditorWrapMode", typeof(TextWrapping), typeof(SketchableEditor), new PropertyMetadata(TextWrapping.NoWrap));

        public static readonly DependencyProperty AcceptReturnProperty = DependencyProperty.Register(
            "AcceptReturn", typeof(bool), typeof(SketchableEditor), new PropertyMetadata(true));

        public static readonly DependencyProperty AcceptTabProperty = DependencyProperty.Register(
            "AcceptTab", typeof(bool), typeof(SketchableEditor), new PropertyMetadata(false));

        public TextWrapping EditorWrapMode
        {
            get { return (TextWrapping)GetValue(EditorWrapModeProperty); }
            set { SetValue(EditorWrapModeProperty, value); }
        }

        public bool AcceptReturn
        {
            get { return (bool)GetValue(AcceptReturnProperty); }
            set { SetValue(AcceptReturnProperty, value); }
        }

        public bool AcceptTab
        {
            get { return (bool)GetValue(AcceptTabProperty); }
            set { SetValue(AcceptTabProperty, value); }
        }

        public string EditorText
        {
            get { return this.Input.Text; }
            set { this.Input.Text = value; }
        }

        public void FocusEditor()
        {
            // Selecting all after focusing means the first keystroke replaces the existing text.
            Keyboard.Focus(this.Input);
            this.Input.SelectAll();
        }

        public SketchableEditor()
        {
            InitializeComponent();
        }

        private void Input_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape commits in every case; Return commits only when Input.AcceptsReturn is false.
            // The test reads the inner box's AcceptsReturn rather than this control's AcceptReturn
            // property. With no subscriber the key is ignored.
            if (e.Key == Key.Escape || (!this.Input.AcceptsReturn && e.Key == Key.Return))
            {
                // commit
                if (CommitChanges != null)
                    this.CommitChanges();
            }
        }
    }
}
