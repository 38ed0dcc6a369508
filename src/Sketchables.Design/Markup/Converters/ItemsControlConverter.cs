/*
 * Converts the child items of a designer ItemsControl to one text line per item and back again.
 * GetMarkup writes each item's value property as a line. UpdateSketchObject parses edited text and
 * reuses an existing child model whose info matches each line. It creates a styled new child for
 * any line without a match, then rebuilds the Items collection in line order. Subclasses supply
 * the item type, the property names and the style, and may override two hooks around the update.
 */
using System;
using System.Linq;
using System.Text;

using System.Collections.Generic;
using Microsoft.Windows.Design.Model;
using System.Windows.Controls;

namespace Sketchables.Design.Markup.Converters
{
	public abstract class ItemsControlConverter<TParent, TItemInfo> : ISketchingMarkupConverter
		where TParent : ItemsControl
		where TItemInfo : ItemInfo, new()
	{
		protected abstract Type GetChildItemType();
		protected abstract string GetItemValueProperty();
		protected abstract string GetIsEnabledPropertyName();
		protected abstract void CustomizeItemDefaults(ModelItem item);

		protected abstract string GetItemStyleName();
		protected abstract bool UseDynamicResource { get; }

		public virtual string GetMarkup(ModelItem sketchedItem)
		{
			ModelItemCollection itemsCollection = sketchedItem.GetProperty<TParent>(p => p.Items).Collection;

			StringBuilder markup = new StringBuilder();
			SketchItem sketchItem;
			var valuePropertyName = this.GetItemValueProperty();

			foreach (ModelItem itemModel in itemsCollection)
			{
				// An item without the value property gives an empty line, and one without the
				// enabled property counts as enabled because the default passed is true.
				var value = itemModel.GetPropertyValue<string>(valuePropertyName, "");
				sketchItem = new SketchItem
				{
					Value = value
				};

				var isEnabledPropertyName = this.GetIsEnabledPropertyName();
				bool isEnabled = itemModel.GetPropertyValue<bool>(isEnabledPropertyName, true);
				if (!isEnabled)
				{
					sketchItem.AddAttributeDirective(new Directive(Directive.Disabled));
				}

				markup.AppendLine(sketchItem.Value);
			}

			return markup.ToString();
		}

		public virtual void UpdateSketchObject(ModelItem sketchedItem, string newMarkup)
		{
			ModelItemCollection itemsCollection = sketchedItem.GetProperty<TParent>(p => p.Items).Collection;
			List<SketchItem> sketchItems = SketchItem.ParseMarkup(newMarkup);

			// This hook runs before any matching, so an override sees the collection still
			// unchanged.
			this.PrepareParentItemForUpdate(sketchedItem, itemsCollection, sketchItems);

			List<TItemInfo> existingItems = itemsCollection
				.Select((itemModel, index) => new TItemInfo { Index = index, Model = itemModel })
				.ToList();
			var isEnabledPropertyName = this.GetIsEnabledPropertyName();
			var orderedItems = new List<ModelItem>();

			foreach (SketchItem sketch in sketchItems)
			{
				// IsUsed stops one model from serving two lines: with two identical lines and one
				// matching item, that item is reused once and a new item is created for the second
				// line.
				TItemInfo match = existingItems.FirstOrDefault(i => !i.IsUsed && i.Matches(sketch));
				ModelItem itemModel;
				if (match != null)
				{
					match.IsUsed = true;
					itemModel = match.Model;
				}
				else
				{
					itemModel = this.CreateChildItem(sketch, sketchedItem);
				}

				// The enabled state is set on reused items too, so an existing item is re-enabled
				// when its line no longer carries the disabled directive.
				itemModel.SetPropertyValue(isEnabledPropertyName, !sketch.IsDisabled());
				orderedItems.Add(itemModel);
			}

			// items that no line names go; the others come back in the markup's order
			existingItems.ForEach(i => itemsCollection.Remove(i.Model));
			orderedItems.ForEach(i => itemsCollection.Add(i));

			// This hook runs after the collection is rebuilt, so overrides see the final items in
			// order.
			this.CustomizeParentItem(sketchedItem, itemsCollection, sketchItems);
		}

		protected virtual void PrepareParentItemForUpdate(ModelItem parentModel, ModelItemCollection itemsCollection, IEnumerable<SketchItem> sketchItems)
		{
			// Intentionally left blank
		}

		protected virtual void CustomizeParentItem(ModelItem parentModel, ModelItemCollection itemsCollection, IEnumerable<SketchItem> sketchItems)
		{
			// Intentionally left blank
		}

		private ModelItem CreateChildItem(SketchItem sketch, ModelItem parentModel)
		{
			var itemModel = ModelFactory.CreateItem(parentModel.Context, this.GetChildItemType());

			itemModel.SetPropertyValue(this.GetItemValueProperty(), sketch.ContentMarkup);

			// The next lines build a markup extension string: with UseDynamicResource true and the
			// style name ListBoxItem-Sketch they give {DynamicResource ListBoxItem-Sketch}, and
			// with it false they give StaticResource instead.
			var resourceReferenceType = UseDynamicResource ? "DynamicResource" : "StaticResource";
			var itemStyleName = this.GetItemStyleName();
			var markup = string.Format("{0} {1}", resourceReferenceType, itemStyleName);
			markup = "{" + markup + "}";

			itemModel.SetPropertyValue("Style", markup);

			// Subclass defaults run last, so they can overwrite the Style and value set above.
			this.CustomizeItemDefaults(itemModel);

			return itemModel;
		}
	}
}
