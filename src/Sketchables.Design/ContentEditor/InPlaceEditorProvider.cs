/*
 * Adds an in-place markup editor to the designer's primary selection: activation shows a toolbar
 * above the selected control, and the toolbar's Edit event opens an editor laid over the control.
 * The editor text is read from the model item, and written back to it, through a converter that
 * the type factory picks for that item. The adorner panel, toolbar and editor are each built once
 * on first use and afterwards only shown or hidden. The editor is added to the panel that is
 * created together with the toolbar. A SketchableTypeFactory must be registered in the container
 * before an instance is constructed.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Microsoft.Windows.Design.Interaction;
using Microsoft.Windows.Design.Model;
using Sketchables.Design.Ioc;

namespace Sketchables.Design.ContentEditor
{
    internal class InPlaceEditorProvider : PrimarySelectionAdornerProvider
    {
        /// <summary>
        /// The item currently adorned; it is set only through AdornedModelItem so that its
        /// PropertyChanged subscription moves with it.
        /// </summary>
        private ModelItem modelItem;
        private readonly SketchableTypeFactory typeFactory;

        protected ModelItem AdornedModelItem
        {
            get { return modelItem; }
            set
            {
                // Unhooking the old item first stops a previously selected item from still calling
                // the handler after the selection changes; Deactivate relies on this by setting
                // null.
                if (modelItem != null)
                    modelItem.PropertyChanged -= OnModelItemPropertyChanged;

                modelItem = value;

                if (modelItem != null)
                    modelItem.PropertyChanged += OnModelItemPropertyChanged;
            }
        }

        protected AdornerPanel AdornerPanel { get; set; }
        protected SketchableToolbarAdorner ToolbarAdorner { get; set; }
        protected SketchableEditor Editor { get; set; }

        public InPlaceEditorProvider()
        {
            // Throws if no SketchableTypeFactory has been registered yet; the MetadataStore
            // constructor does that registration.
            typeFactory = Ioc.Container.Get<SketchableTypeFactory>();
        }

        private void InitToolbarAdorner()
        {
            // The controls are built on the first activation only, so later activations just show
            // the toolbar again and the Edit handler is attached once.
            if (ToolbarAdorner != null)
            {
                ToolbarAdorner.Visibility = Visibility.Visible;
            }
            else
            {
                ToolbarAdorner = new SketchableToolbarAdorner { Cursor = Cursors.Hand };
                ToolTipService.SetToolTip(ToolbarAdorner, "Click to edit Sketch markup.");

                AdornerPanel = new AdornerPanel {IsContentFocusable = true};
                AdornerPanel.Children.Add(ToolbarAdorner);
                this.Adorners.Add(AdornerPanel);
                AdornerPanel.SetHorizontalStretch(ToolbarAdorner, AdornerStretch.None);
                AdornerPanel.SetVerticalStretch(ToolbarAdorner, AdornerStretch.None);

                var placements = new AdornerPlacementCollection();
                placements.SizeRelativeToContentWidth(1, 0);
                placements.SizeRelativeToAdornerDesiredHeight(1, 0);
                // Places the toolbar one of its own heights plus 5 above the content: a toolbar 20
                // high spans from -25 to -5.
                placements.PositionRelativeToAdornerHeight(-1, -5); 
                AdornerPanel.SetPlacements(ToolbarAdorner, placements);

                ToolbarAdorner.Edit += ToggleEditing;
            }
        }

        private void InitEditor()
        {
            // Needs AdornerPanel, which InitToolbarAdorner creates during Activate.
            if (Editor != null) return;

            Editor = new SketchableEditor { Visibility = Visibility.Collapsed };
            AdornerPanel.Children.Add(Editor);
            AdornerPanel.SetHorizontalStretch(Editor, AdornerStretch.Stretch);
            AdornerPanel.SetVerticalStretch(Editor, AdornerStretch.Stretch);

            var placements = new AdornerPlacementCollection();
            placements.SizeRelativeToContentWidth(1, 0);
            placements.SizeRelativeToContentHeight(1, 0);
            AdornerPanel.SetPlacements(Editor, placements);

            // Losing focus and an explicit commit both write the text back and hide the editor.
            Editor.LostFocus += (s, e) => CommitChangesAndHideEditor();

            Editor.GotFocus += (s, e) => ToolbarAdorner.Visibility = Visibility.Collapsed;

            Editor.CommitChanges += CommitChangesAndHideEditor;
        }

        protected override void Activate(ModelItem item)
        {
            InitToolbarAdorner();
            AdornedModelItem = item;
            base.Activate(item);
        }

        protected override void Deactivate()
        {
            AdornedModelItem = null;
            base.Deactivate();
        }

        private void ToggleEditing()
        {
            InitEditor();
            // Reloads the markup from the model on every toggle, so text that was never committed
            // is replaced by the current value.
            Editor.EditorText = ResolveConverter().GetMarkup(AdornedModelItem);
            // Toggles the editor: a visible one is hidden, and a hidden one is shown and then
            // focused.
            Editor.Visibility = Editor.IsVisible ? Visibility.Collapsed : Visibility.Visible;
            if (Editor.Visibility == Visibility.Visible)
                Editor.FocusEditor();
        }

        private Markup.ISketchingMarkupConverter ResolveConverter()
        {
            return typeFactory.GetConverter(AdornedModelItem);
        }

        private void CommitChangesAndHideEditor()
        {
            // Any exception is shown in a message box instead of leaving this handler; if the
            // update throws, the visibility lines are skipped and the editor stays visible.
            try
            {
                if (AdornedModelItem != null)
                {
                    var converter = ResolveConverter();
                    converter.UpdateSketchObject(AdornedModelItem, Editor.EditorText);
                }
                else
                {
                    // Reached when the editor loses focus after Deactivate has cleared the item;
                    // the text is dropped but the editor is still hidden.
                    MessageBox.Show("No model item anymore (editor lost focus event listener)...");
                }
                Editor.Visibility = Visibility.Collapsed;
                ToolbarAdorner.Visibility = Visibility.Visible;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Design time exception during editor lost focus: " + ex.ToString());
            }
        }

        /// <summary>
        /// Empty hook, called for each property change on the adorned item while it is active;
        /// subclasses override it.
        /// </summary>
        protected virtual void OnModelItemPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
        }
    }
}
