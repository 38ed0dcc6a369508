/*
 * Helpers that turn a property lambda into the property's name and use that name to read or write
 * a designer ModelItem property, so property names are checked by the compiler rather than written
 * as strings. Reads fall back to a default value when the property is not set. One further helper
 * attaches attributes to a type in a metadata table builder.
 */
using System;
using System.Linq.Expressions;
using Microsoft.Windows.Design.Metadata;
using Microsoft.Windows.Design.Model;

namespace Sketchables.Design
{
    internal static class Extensions
    {
        public static string GetPropertyName<T>(Expression<Func<T, object>> expression)
        {
            // Value-typed properties such as ti => ti.IsEnabled arrive wrapped in a Convert to
            // object, so the member is taken from the unary operand; ti => ti.Header is already a
            // MemberExpression. Any other lambda shape throws InvalidCastException.
            Expression body = expression.Body;
            var memberExpression = body as MemberExpression;
            if (memberExpression == null)
            {
                var unaryExpression = (UnaryExpression)body;
                memberExpression = (MemberExpression)unaryExpression.Operand;
            }
            return memberExpression.Member.Name;
        }

        public static void SetCollectionPropertyValue<T>(this ModelItem item, Expression<Func<T, object>> expression, object value)
        {
            string propertyName = GetPropertyName(expression);
            // Adds the value to the property's collection rather than replacing the property
            // value.
            item.Properties[propertyName].Collection.Add(value);
        }

        public static ModelProperty GetProperty<T>(this ModelItem item, Expression<Func<T, object>> expression)
        {
            string propertyName = GetPropertyName(expression);
            return item.Properties[propertyName];
        }

        public static void SetPropertyValue<T>(this ModelItem item, Expression<Func<T, object>> expression, object value)
        {
            string propertyName = GetPropertyName(expression);
            item.Properties[propertyName].SetValue(value);
        }

        public static void SetPropertyValue(this ModelItem item, string propertyName, object value)
        {
            item.Properties[propertyName].SetValue(value);
        }

        public static TVal GetPropertyValue<T, TVal>(this ModelItem item, Expression<Func<T, object>> expression, TVal defaultValue)
        {
            string propertyName = GetPropertyName(expression);
            return GetPropertyValue(item, propertyName, defaultValue);
        }

        public static TVal GetPropertyValue<TVal>(this ModelItem item, string propertyName, TVal defaultValue)
        {
            var prop = item.Properties[propertyName];
            // An unset property returns defaultValue without reading the model; a set value of
            // another type throws on the cast.
            return prop.IsSet ? (TVal)prop.Value.GetCurrentValue() : defaultValue;
        }

        public static ModelItem GetPropertyValueItem<T>(this ModelItem item, Expression<Func<T, object>> expression)
        {
            string propertyName = GetPropertyName(expression);
            return item.Properties[propertyName].Value;
        }

        public static void AddAttributes<T>(this AttributeTableBuilder tableBuilder, params Attribute[] attributes)
        {
            tableBuilder.AddCustomAttributes(typeof(T), attributes);
        }
    }
}
