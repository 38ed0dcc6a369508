// Stand-in for the Visual Studio / Blend designer's extensibility API (Microsoft.Windows.Design.Features),
// which no package registry serves: only the members that the design assemblies call.
using System;

namespace Microsoft.Windows.Design.Features
{
    /// <summary>Names a feature provider that the designer creates for the attributed type.</summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class FeatureAttribute : Attribute
    {
        public FeatureAttribute(Type featureProviderType)
        {
            FeatureProviderType = featureProviderType;
        }

        public Type FeatureProviderType { get; private set; }
    }
}
