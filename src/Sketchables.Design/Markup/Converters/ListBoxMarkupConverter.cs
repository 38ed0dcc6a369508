/*
 * Sets up item conversion for a ListBox: lines map to ListBoxItem children through Content and
 * IsEnabled, new items get the ListBoxItem-Sketch style, and several selected lines switch the
 * list to multiple selection.
 */
using System;
using System.Linq;
using System.Collections.Generic;

using System.Windows.Controls;
using Microsoft.Windows.Design.Model;

namespace Sketchables.Design.Markup.Converters
{
	public abstract class ListBoxMarkupConverter : ItemsControlConverter<ListBox, ContentControlInfo>
	{
		protected override void CustomizeParentItem(ModelItem parentModel, ModelItemCollection itemsCollection, IEnumerable<SketchItem> sketchItems)
		{
			// Only more than one selected line changes the mode; with one or none, the list keeps
			// whatever SelectionMode it already has.
			if (sketchItems.Count(i => i.IsSelected()) > 1)
			{
				parentModel.SetPropertyValue<ListBox>(l => l.SelectionMode, SelectionMode.Multiple.ToString());
			}
		}

		protected override string GetItemValueProperty()
		{
			return Extensions.GetPropertyName<ListBoxItem>(i => i.Content);
		}

		protected override string GetIsEnabledPropertyName()
		{
			return Extensions.GetPropertyName<ListBoxItem>(i => i.IsEnabled);
		}

		protected override void CustomizeItemDefaults(ModelItem item)
		{
			// ListBoxIems don't need to be customized
		}
		
		protected override string GetItemStyleName()
		{
			return "ListBoxItem-Sketch";
		}
	}
}
