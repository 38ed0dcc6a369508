/*
 * Maps abstract sketchable platform kinds to concrete WPF control types, and picks a markup
 * converter for a designer model item. GetPlatformType resolves each SketchablePlatformTypes value
 * to a type held in a static readonly field, and throws for any value it does not list.
 * GetConverter tests the item against the same cached TabControl and ListBox types. Both methods
 * therefore agree on which WPF types stand for tab controls and list boxes.
 */
namespace Sketchables.WPF.Design
{
    using System;
    using System.Collections.Generic;
    using Microsoft.Windows.Design.Model;
    using Sketchables.Controls;
    using Sketchables.Design;
    using Sketchables.Design.Markup;
    using System.Windows.Controls;

    /// <summary>
    /// Exposes access to extended sketchable types to the designer.
    /// </summary>
    internal class WpfTypeFactory : SketchableTypeFactory
    {
        // Statics
        private static readonly Type SketchableControlType = typeof(SketchableControl);
        /// <summary>
        /// Each type is looked up once, when the class is initialised, and both methods reuse it.
        /// </summary>
        private static readonly Type TabControlType = typeof(TabControl);
        private static readonly Type SketchableTabControlType = typeof(SketchableTabControl);
        private static readonly Type ListBoxType = typeof(ListBox);
        private static readonly Type SketchableListBoxType = typeof(SketchableListBox);
        private static readonly Type SketchableBreadCrumbType = typeof(SketchableBreadCrumb);
        private static readonly Type SketchableDataGridType = typeof(SketchableDataGrid);

        /// <summary>
        /// Gets the default type of the platform.
        /// </summary>
        /// <param name="platformType">Type of the platform.</param>
        /// <returns></returns>
        /// <exception cref="System.ArgumentOutOfRangeException">
        /// </exception>
        public override Type GetPlatformType(SketchablePlatformTypes platformType)
        {
            switch (platformType)
            {
                case SketchablePlatformTypes.SketchableControl:
                    return SketchableControlType;
                case SketchablePlatformTypes.TabControl:
                    return TabControlType;
                case SketchablePlatformTypes.SketchableTabControl:
                    return SketchableTabControlType;
                case SketchablePlatformTypes.ListBox:
                    return ListBoxType;
                case SketchablePlatformTypes.SketchableListBox:
                    return SketchableListBoxType;
                case SketchablePlatformTypes.SketchableBreadCrumb:
                    return SketchableBreadCrumbType;
                case SketchablePlatformTypes.SketchableDataGrid:
                    return SketchableDataGridType;
                default:
                    // Unlisted values, such as an integer cast to the enum, raise
                    // ArgumentOutOfRangeException instead of returning a null type.
                    throw new ArgumentOutOfRangeException("platformType");
            }
        }

        /// <summary>
        /// Gets the converter.
        /// </summary>
        /// <param name="modelItem">The model item.</param>
        /// <returns></returns>
        public override ISketchingMarkupConverter GetConverter(ModelItem modelItem)
        {
            // The tab control check runs first, so an item that matches both checks gets the tab
            // control converter.
            if (modelItem.IsItemOfType(TabControlType))
            {
                return new WpfTabControlConverter();
            }
            if (modelItem.IsItemOfType(ListBoxType))
            {
                return new WpfListBoxConverter();
            }

            // Items that match neither type get the general SketchableMarkupConverter, and each
            // call creates a new converter.
            return new SketchableMarkupConverter();
        }

        protected override IEnumerable<Type> GetSupportedTypes()
        {
            throw new NotSupportedException();
        }
    }
}
