/*
 * Adapts the inherited tab control markup conversion to Silverlight. Each tab is given
 * Silverlight's tab item type and a Grid as its content, and UseDynamicResource returns false.
 */
using System;
using System.Windows;
using System.Windows.Controls.Primitives;
using Microsoft.Windows.Design.Model;
using Sketchables.Design.Markup;
using Sketchables.Design;
using Sketchables.Design.Markup.Converters;
using Sketchables.Silverlight.Design.Types;

namespace Sketchables.Silverlight.Design {
    public class SLTabControlConverter : TabControlMarkupConverter {

        protected override Type GetChildItemType() {
            return SilverlightTypes.TabItemType;
        }
        /// <summary>
        /// Only the tab's Context is read, so a new, empty Grid model item is created in the same
        /// editing context on each call.
        /// </summary>
        protected override ModelItem GetTabContentItem(ModelItem tabModelItem) {
            return ModelFactory.CreateItem(tabModelItem.Context, SilverlightTypes.GridType);
        }
        protected override bool UseDynamicResource {
            get { return false ; }
        }
    }
}
