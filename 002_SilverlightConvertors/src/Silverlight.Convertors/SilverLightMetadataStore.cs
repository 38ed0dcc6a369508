using Sketchables.Design;

namespace Sketchables.Silverlight.Design {
    class SilverlightMetadataStore : MetadataStore {
        public SilverlightMetadataStore()
            : base(new SilverlightTypeFactory()) {
        }
    }
}
