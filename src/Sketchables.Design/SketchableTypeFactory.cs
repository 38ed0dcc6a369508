/*
 * Abstract mapping from sketchable platform types to runtime types, and from model items to markup
 * converters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Windows.Design.Metadata;
using Microsoft.Windows.Design.Model;
using Sketchables.Design.Markup;

namespace Sketchables.Design
{
    internal abstract class SketchableTypeFactory
    {
        public Type GetPlatformType(TypeIdentifier id)
        {
            // Returns the supported type whose FullName equals the identifier's Name, or null when
            // no supported type matches.
            return GetSupportedTypes().FirstOrDefault(t => t.FullName == id.Name);
        }
        public abstract Type GetPlatformType(SketchablePlatformTypes platformType);
        public abstract ISketchingMarkupConverter GetConverter(ModelItem modelItem);
        protected abstract IEnumerable<Type> GetSupportedTypes();
    }
}
