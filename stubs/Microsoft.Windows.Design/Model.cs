// Stand-in for the Visual Studio / Blend designer's extensibility API (Microsoft.Windows.Design.Model),
// which no package registry serves: only the members that the design assemblies call. The model
// objects are the designer's own and stay abstract: the host supplies them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using Microsoft.Windows.Design.Metadata;

namespace Microsoft.Windows.Design.Model
{
    public enum CreateOptions
    {
        None,
        InitializeDefaults,
    }

    public abstract class ModelItem : INotifyPropertyChanged
    {
        public abstract event PropertyChangedEventHandler PropertyChanged;
        public abstract ModelPropertyCollection Properties { get; }
        public abstract Type ItemType { get; }
        public abstract EditingContext Context { get; }
        public abstract string Name { get; set; }
        public abstract object GetCurrentValue();
        public abstract bool IsItemOfType(Type itemType);
        public abstract bool IsItemOfType(TypeIdentifier typeIdentifier);
    }

    public abstract class ModelPropertyCollection
    {
        public abstract ModelProperty this[string propertyName] { get; }
        public abstract ModelProperty this[PropertyIdentifier propertyIdentifier] { get; }
    }

    public abstract class ModelProperty
    {
        public abstract ModelItemCollection Collection { get; }
        public abstract ModelItem Value { get; }
        public abstract object ComputedValue { get; }
        public abstract bool IsSet { get; }
        public abstract ModelItem SetValue(object value);
    }

    public abstract class ModelItemCollection : IEnumerable<ModelItem>
    {
        public abstract ModelItem Add(object value);
        public abstract bool Remove(ModelItem item);
        public abstract IEnumerator<ModelItem> GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    /// <summary>Creates model items through the designer's editing context.</summary>
    public static class ModelFactory
    {
        public static ModelItem CreateItem(EditingContext context, Type itemType)
        {
            return context.CreateItem(itemType, CreateOptions.None);
        }

        public static ModelItem CreateItem(EditingContext context, TypeIdentifier typeIdentifier, CreateOptions options)
        {
            return context.CreateItem(typeIdentifier, options);
        }
    }

    /// <summary>A feature provider that sets the defaults of an item created from the toolbox.</summary>
    public class DefaultInitializer
    {
        public virtual void InitializeDefaults(ModelItem item)
        {
        }
    }
}
