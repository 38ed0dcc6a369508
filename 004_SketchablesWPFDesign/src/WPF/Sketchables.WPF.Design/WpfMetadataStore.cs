using Sketchables.Design;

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
