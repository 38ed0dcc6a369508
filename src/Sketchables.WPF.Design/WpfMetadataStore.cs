/*
 * An assembly-level ProvideMetadata attribute registers WpfMetadataStore, whose base store is
 * constructed with a new WpfTypeFactory.
 */
using Microsoft.Windows.Design.Metadata;
using Sketchables.Design;

[assembly: ProvideMetadata(typeof(Sketchables.WPF.Design.WpfMetadataStore))]

namespace Sketchables.WPF.Design
{
    internal class WpfMetadataStore : MetadataStore
    {
        public WpfMetadataStore()
            : base(new WpfTypeFactory())
        {
        }
    }
}
