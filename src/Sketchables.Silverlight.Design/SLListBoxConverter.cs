/*
 * Adapts the inherited list box markup conversion to Silverlight by supplying Silverlight's list
 * box item type and returning false for UseDynamicResource.
 */
using System;
using Microsoft.Windows.Design.Model;
using System.Windows.Controls;
using System.Windows;
using Sketchables.Design.Markup.Converters;
using Sketchables.Silverlight.Design.Types;

namespace Sketchables.Silverlight.Design {
    class SLListBoxConverter : ListBoxMarkupConverter {
        protected override Type GetChildItemType() {
            return SilverlightTypes.ListBoxItemType;
        }
        protected override bool UseDynamicResource {
            get { return false; }
        }
    }
}
