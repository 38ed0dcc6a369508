/*
 * Code-behind for the toolbar adorner: a click on its editor button raises Edit, which
 * InPlaceEditorProvider handles to toggle the markup editor.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace Sketchables.Design.ContentEditor
{
    public partial class SketchableToolbarAdorner : UserControl
    {
        public event Action Edit;

        public SketchableToolbarAdorner()
        {
            InitializeComponent();
        }

        private void EditorButton_Click(object sender, RoutedEventArgs e)
        {
            Edit();
        }
    }
}
