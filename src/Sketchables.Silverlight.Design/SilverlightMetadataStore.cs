/*
 * The assembly-level ProvideMetadata attribute registers this store, whose base constructor
 * receives a new Silverlight type factory.
 */
using Microsoft.Windows.Design.Metadata;
using Sketchables.Design;

[assembly: ProvideMetadata(typeof(Sketchables.Silverlight.Design.SilverlightMetadataStore))]

namespace Sketchables.Silverlight.Design {
    class SilverlightMetadataStore : MetadataStore {
        public SilverlightMetadataStore()
            : base(new SilverlightTypeFactory()) {
        }
    }
}
