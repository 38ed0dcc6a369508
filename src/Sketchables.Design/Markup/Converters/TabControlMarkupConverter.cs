/*
 * Item info and converter base for tab controls: each tab is identified by its Header text. The
 * ItemsControlConverter base is given TabItem's Header and IsEnabled property names and the
 * TabItem-Sketch style.
 */
using System.Linq.Expressions;
using System.Windows.Controls;
using Microsoft.Windows.Design.Model;

namespace Sketchables.Design.Markup.Converters
{
    public class HeaderedContentControlInfo : ItemInfo
    {
        protected override string Identifier
        {
            get
            {
                return Model.GetPropertyValue<HeaderedContentControl, string>(cc => cc.Header, "");
            }
        }
    }

    public abstract class TabControlMarkupConverter : ItemsControlConverter<TabControl, HeaderedContentControlInfo>
    {
        protected abstract ModelItem GetTabContentItem(ModelItem tabItem);

        protected override string GetItemValueProperty()
        {
            return Extensions.GetPropertyName<TabItem>(ti => ti.Header);
        }

        protected override string GetIsEnabledPropertyName()
        {
            return Extensions.GetPropertyName<TabItem>(ti => ti.IsEnabled);
        }

        /// <summary>
        /// Fills a new tab's Content with the element that the subclass builds for that tab.
        /// </summary>
        protected override void CustomizeItemDefaults(ModelItem item)
        {
            ModelItem content = GetTabContentItem(item);
            item.SetPropertyValue<TabItem>(i => i.Content, content);
        }

        protected override string GetItemStyleName()
        {
            return "TabItem-Sketch";
        }
    }
}
