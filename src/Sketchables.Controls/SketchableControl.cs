/*
 * Turns a control's string Content into a numbered list of item names; the four sketch control
 * types below take this from SketchableControl and add nothing of their own. Each read of
 * ItemDescriptions reparses the current Content into a new list.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;

namespace Sketchables.Controls
{
    /// <summary>
    /// A control drawn from its sketch markup: Content holds the markup, one item per non-blank line.
    /// </summary>
    public class SketchableControl : ContentControl
    {
        public IEnumerable<ItemDescription> ItemDescriptions
        {
            get
            {
                // Content that is not a string, null included, counts as empty markup and gives an
                // empty list.
                string markup = Content as string ?? "";
                // Trim also drops the '\r' of CRLF line ends, and Index counts only kept lines, so
                // "A\r\n\r\nB" gives A at 0 and B at 1.
                return markup.Split('\n')
                    .Select(line => line.Trim())
                    .Where(line => line.Length > 0)
                    .Select((line, index) => new ItemDescription { Index = index, Name = line })
                    .ToList();
            }
        }
    }

    public class ItemDescription
    {
        public int Index { get; set; }
        public string Name { get; set; }
    }

    public class SketchableTabControl : SketchableControl
    {
    }

    public class SketchableListBox : SketchableControl
    {
    }

    public class SketchableBreadCrumb : SketchableControl
    {
    }

    public class SketchableDataGrid : SketchableControl
    {
    }
}
