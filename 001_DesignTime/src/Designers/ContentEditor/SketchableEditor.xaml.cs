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
        public event Action CommitChanges;

        public string EditorText
        {
            get { return this.Input.Text; }
            set { this.Input.Text = value; }
        }

        public void FocusEditor()
        {
            System.Windows.Input.Keyboard.Focus(this.Input);
            this.Input.SelectAll();
        }

        public SketchableEditor()
        {
            InitializeComponent();
        }

        private void Input_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape || (!this.Input.AcceptsReturn && (e.Key == Key.Return || e.Key == Key.Return)))
            {
                // commit
                if (CommitChanges != null)
                    this.CommitChanges();
            }
        }
    }
}
