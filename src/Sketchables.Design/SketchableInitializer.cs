/*
 * Fills a new control's Content with the StringTable entry named after its type, for example
 * SketchableListBox_Default, turning CRLF into LF; types without an entry keep their defaults.
 */
using Microsoft.Windows.Design.Model;

namespace Sketchables.Design
{
    public class SketchableInitializer : DefaultInitializer
    {
        public override void InitializeDefaults(ModelItem item)
        {
            string key = string.Format("{0}_{1}", item.ItemType.Name, "Default");
            string content = StringTable.ResourceManager.GetString(key);
            if (content != null)
            {
                content = content.Replace("\r\n", "\n");
                item.Properties["Content"].SetValue(content);
            }
            base.InitializeDefaults(item);
        }
    }
}
