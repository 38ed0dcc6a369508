/*
 * Describes one item of a sketched control and decides whether a parsed SketchItem refers to that
 * item by comparing the item's identifying text with the sketch line's markup.
 */
using System;
using System.Linq.Expressions;
using System.Windows.Controls;
using Microsoft.Windows.Design.Model;
using Microsoft.Windows.Design.Metadata;
using Sketchables.Design.Markup;

namespace Sketchables.Design.Markup.Converters
{
    public abstract class ItemInfo
    {
        public int Index { get; set; }
        public ModelItem Model { get; set; }
        public bool IsUsed { get; set; }

        protected abstract string Identifier { get; }

        public virtual bool Matches(SketchItem other)
        {            
            // Both sides are trimmed and compared case-insensitively, so an Identifier of " Home "
            // matches the markup "home"; a null Identifier counts as empty.
            string otherId = other.ContentMarkup.Trim();
            string id = (Identifier ?? "").Trim();
            return id.Equals(otherId, StringComparison.InvariantCultureIgnoreCase);
        }
    }

    public class ContentControlInfo : ItemInfo
    {
        protected override string Identifier
        {
            get
            {
                return Model.GetPropertyValue<ContentControl, string>(cc => cc.Content, "");
            }
        }
    }
}
