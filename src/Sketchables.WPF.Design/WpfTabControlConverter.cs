namespace Sketchables.WPF.Design
{
    using System;
    using Microsoft.Windows.Design.Model;
    using Sketchables.Design;
    using Sketchables.Design.Markup.Converters;
    using System.Windows.Controls;

    public class WpfTabControlConverter : TabControlMarkupConverter
    {
        /// <summary>
        /// Gets the tab content item.
        /// </summary>
        /// <param name="tabModelItem">The tab model item.</param>
        /// <returns></returns>
        protected override ModelItem GetTabContentItem(ModelItem tabModelItem)
        {
            // Each tab gets a new Grid as its content, created in the tab item's own editing
            // context so it belongs to the same model tree.
            return ModelFactory.CreateItem(tabModelItem.Context, typeof(Grid));
        }

        /// <summary>
        /// Gets the type of the child item.
        /// </summary>
        /// <returns></returns>
        protected override Type GetChildItemType()
        {
            // Tabs are created as WPF TabItem elements.
            return typeof(TabItem);
        }

        /// <summary>
        /// Gets a value indicating whether [use dynamic resource].
        /// </summary>
        /// <value><c>true</c> if [use dynamic resource]; otherwise, <c>false</c>.</value>
        protected override bool UseDynamicResource
        {
            get { return true; }
        }
    }
}
