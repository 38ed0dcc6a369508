/*
 * Holds shared Type handles for the Sketchables controls and several standard Silverlight
 * controls, plus two property names, all as static fields that callers read without creating an
 * instance.
 */
using System;

namespace Sketchables.Silverlight.Design.Types
{
    /// <summary>
    /// With no access modifier the class is internal, so these fields are reachable only from this
    /// assembly.
    /// </summary>
    class SilverlightTypes
    {
        public static readonly Type SketchableControlType
            = typeof(Sketchables.Controls.SketchableControl);

        public static readonly Type SketchableBreadCrumbType
            = typeof(Sketchables.Controls.SketchableBreadCrumb);

        public static readonly Type SketchableDataGridType
            = typeof(Sketchables.Controls.SketchableDataGrid);

        public static readonly Type SketchableTabControlType
            = typeof(Sketchables.Controls.SketchableTabControl);

        public static readonly Type SketchableListBoxType
            = typeof(Sketchables.Controls.SketchableListBox);

        public static readonly Type TabControlType
            = typeof(System.Windows.Controls.TabControl);

        public static readonly Type TabItemType
            = typeof(System.Windows.Controls.TabItem);

        public static readonly Type ListBoxType
            = typeof(System.Windows.Controls.ListBox);

        public static readonly Type ListBoxItemType
            = typeof(System.Windows.Controls.ListBoxItem);

        public static readonly Type GridType
            = typeof(System.Windows.Controls.Grid);

        /// <summary>
        /// Unlike the readonly Type fields, these names are assignable, so any reassignment changes
        /// the value for every later reader.
        /// </summary>
        public static string TabItemsPropertyName = "Items";
        public static string TabItemHeaderPropertyName = "Header";
    }
}
