using System;
using System.IO;
using System.Reflection;
using Microsoft.Windows.Design;
using Microsoft.Windows.Design.Features;
using Microsoft.Windows.Design.Metadata;

namespace DesignHost
{
    /// <summary>
    /// Does the designer's part of loading a design assembly and no more: reads its ProvideMetadata
    /// attributes, creates each named store and prints the attribute table that the store gives.
    /// Usage: DesignHost [path of a design assembly; Sketchables.Controls.Design.dll beside this program by default]
    /// </summary>
    internal static class Program
    {
        private static void Main(string[] args)
        {
            string path = args.Length > 0 ? args[0] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Sketchables.Controls.Design.dll");
            Assembly designAssembly = Assembly.LoadFrom(path);

            foreach (ProvideMetadataAttribute provideMetadata in designAssembly.GetCustomAttributes(typeof(ProvideMetadataAttribute), false))
            {
                Console.WriteLine("Metadata store: " + provideMetadata.MetadataProviderType.FullName);
                var store = (IProvideAttributeTable)Activator.CreateInstance(provideMetadata.MetadataProviderType);
                AttributeTable table = store.AttributeTable;

                foreach (Type type in table.AttributedTypes)
                {
                    Console.WriteLine(type.FullName);
                    foreach (Attribute attribute in table.GetCustomAttributes(type))
                    {
                        Console.WriteLine("    " + Describe(attribute));
                    }
                }
            }
        }

        private static string Describe(Attribute attribute)
        {
            var feature = attribute as FeatureAttribute;
            if (feature != null)
                return "Feature: " + feature.FeatureProviderType.FullName;

            var toolboxCategory = attribute as ToolboxCategoryAttribute;
            if (toolboxCategory != null)
                return "Toolbox category: " + toolboxCategory.CategoryPath;

            return attribute.GetType().FullName;
        }
    }
}
