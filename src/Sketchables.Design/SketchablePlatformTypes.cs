/*
 * Lists platform control kinds, including plain and sketchable variants, as named values.
 */
namespace Sketchables.Design
{
    internal enum SketchablePlatformTypes
    {
        SketchableControl,
        TabControl,
        SketchableTabControl,
        ListBox,
        SketchableListBox,
        SketchableBreadCrumb,
        SketchableDataGrid,
    }
}
