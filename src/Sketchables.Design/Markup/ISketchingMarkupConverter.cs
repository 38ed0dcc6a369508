/*
 * Reads a design model item's markup as text and writes edited markup back.
 */
using Microsoft.Windows.Design.Model;

namespace Sketchables.Design.Markup
{
    internal interface ISketchingMarkupConverter
    {
        string GetMarkup(ModelItem sketchedItem);
        void UpdateSketchObject(ModelItem sketchedItem, string newMarkup);
    }
}
