// Stand-in for the Visual Studio / Blend designer's extensibility API (Microsoft.Windows.Design.Metadata),
// which no package registry serves: only the members that the design assemblies and the example call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Microsoft.Windows.Design.Metadata
{
    public interface IProvideAttributeTable
    {
        AttributeTable AttributeTable { get; }
    }

    /// <summary>Names the class of a design assembly that provides its attribute table.</summary>
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public sealed class ProvideMetadataAttribute : Attribute
    {
        public ProvideMetadataAttribute(Type metadataProviderType)
        {
            MetadataProviderType = metadataProviderType;
        }

        public Type MetadataProviderType { get; private set; }
    }

    public class AttributeTableBuilder
    {
        private readonly List<KeyValuePair<Type, Attribute>> entries = new List<KeyValuePair<Type, Attribute>>();

        public void AddCustomAttributes(Type type, params Attribute[] attributes)
        {
            entries.AddRange(attributes.Select(a => new KeyValuePair<Type, Attribute>(type, a)));
        }

        public AttributeTable CreateTable()
        {
            return new AttributeTable(entries.ToLookup(e => e.Key, e => e.Value));
        }
    }

    /// <summary>The attributes collected by an AttributeTableBuilder, by type, in the order given.</summary>
    public class AttributeTable
    {
        private readonly ILookup<Type, Attribute> attributes;

        internal AttributeTable(ILookup<Type, Attribute> attributes)
        {
            this.attributes = attributes;
        }

        public IEnumerable<Type> AttributedTypes
        {
            get { return attributes.Select(g => g.Key); }
        }

        public IEnumerable<Attribute> GetCustomAttributes(Type type)
        {
            return attributes[type];
        }
    }

    public class TypeIdentifier
    {
        public TypeIdentifier(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }
    }

    public class PropertyIdentifier
    {
        public PropertyIdentifier(TypeIdentifier declaringTypeIdentifier, string name)
        {
            DeclaringTypeIdentifier = declaringTypeIdentifier;
            Name = name;
        }

        public TypeIdentifier DeclaringTypeIdentifier { get; private set; }
        public string Name { get; private set; }
    }
}
