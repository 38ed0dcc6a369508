/*
 * Tells the shared list box markup converter to build ListBoxItem children and to emit dynamic
 * rather than static resource references.
 */
namespace Sketchables.WPF.Design
{
    using System;
    using Sketchables.Design;
    using Sketchables.Design.Markup.Converters;
    using System.Windows.Controls;

    internal class WpfListBoxConverter : ListBoxMarkupConverter
    {
        protected override Type GetChildItemType()
        {
            return typeof(ListBoxItem);
        }

        protected override bool UseDynamicResource
        {
            get { return true; }
        }
    }
}
