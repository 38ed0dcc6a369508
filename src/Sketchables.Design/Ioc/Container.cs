/*
 * Static registry that maps a type to a builder function; each Get calls that builder, so a
 * registered instance is returned as the same object every time.
 */
using System;
using System.Collections.Generic;

namespace Sketchables.Design.Ioc
{
    public static class Container
    {
        public static void Register<T>(Func<T> builderFunc)
        {
            // Dictionary.Add throws on a second registration of the same type, and Get throws
            // KeyNotFoundException for a type that was never registered.
            Repository.Add(typeof(T), builderFunc);
        }

        public static void Register<T>(T instance)
        {
            Register(() => instance);
        }

        public static T Get<T>()
        {
            return ((Func<T>)Repository[typeof(T)])();
        }

        private static readonly Dictionary<Type, object> Repository = new Dictionary<Type, object>();
    }
}
