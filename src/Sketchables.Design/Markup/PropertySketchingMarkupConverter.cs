/*
 * Converts between a sketched control and its markup by reading and writing one named string
 * property of the model item; the Sketchable converter uses Content.
 */
using Microsoft.Windows.Design.Model;
using Microsoft.Windows.Design.Metadata;

namespace Sketchables.Design.Markup
{
    internal abstract class PropertySketchingMarkupConverter : ISketchingMarkupConverter
    {
        public string MarkupPropertyName { get; private set; }

        protected PropertySketchingMarkupConverter(string markupPropertyName)
        {
            MarkupPropertyName = markupPropertyName;
        }

        public string GetMarkup(ModelItem sketchedItem)
        {
            // Reads ComputedValue, so a value that is not set locally still yields its effective
            // value; a value that is not a string throws on the cast.
            return (string)sketchedItem.Properties[MarkupPropertyName].ComputedValue;
        }

        public void UpdateSketchObject(ModelItem sketchedItem, string newMarkup)
        {
            ModelProperty property = sketchedItem.Properties[MarkupPropertyName];
            property.SetValue(newMarkup);
        }
    }

    internal class SketchableMarkupConverter : PropertySketchingMarkupConverter
    {
        public SketchableMarkupConverter()
            : base("Content")
        {}
    }
}
