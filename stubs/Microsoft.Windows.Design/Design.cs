// Stand-in for the Visual Studio / Blend designer's extensibility API (Microsoft.Windows.Design),
// which no package registry serves: only the members that the design assemblies call. The real
// designer supplies its own assemblies at design time.
using System;
using Microsoft.Windows.Design.Metadata;
using Microsoft.Windows.Design.Model;

namespace Microsoft.Windows.Design
{
    /// <summary>The designer's editing context; the host creates the model items.</summary>
    public abstract class EditingContext
    {
        public abstract ModelItem CreateItem(Type itemType, CreateOptions options);
        public abstract ModelItem CreateItem(TypeIdentifier typeIdentifier, CreateOptions options);
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class ToolboxCategoryAttribute : Attribute
    {
        public ToolboxCategoryAttribute(string categoryPath)
        {
            CategoryPath = categoryPath;
        }

        public string CategoryPath { get; private set; }
    }
}
