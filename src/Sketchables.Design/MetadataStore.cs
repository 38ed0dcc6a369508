/*
 * Builds the designer attribute table that attaches the in-place editor, the default-content
 * initializer, the item-action context menu and a toolbox category to the sketchable platform
 * types. Concrete stores pass in a type factory, which maps each SketchablePlatformTypes value to
 * a runtime type. The factory is registered in the container at construction so that
 * InPlaceEditorProvider can resolve it later. Constructing a second store throws, because the
 * container refuses a second registration of the same type.
 */
using Sketchables.Design.ContentEditor;
using Sketchables.Design.Ioc;
using System;
using System.Windows.Controls;
using Microsoft.Windows.Design.Metadata;
using Microsoft.Windows.Design.Features;
using Microsoft.Windows.Design;

namespace Sketchables.Design
{
    internal abstract class MetadataStore : IProvideAttributeTable
    {
        public SketchableTypeFactory TypeFactory { get; private set; }

        protected MetadataStore(SketchableTypeFactory typeFactory)
        {
            TypeFactory = typeFactory;
            // Registered under SketchableTypeFactory, the declared parameter type, which is the
            // key InPlaceEditorProvider asks for.
            Container.Register(typeFactory);
        }

        public AttributeTable AttributeTable
        {
            get
            {
                // A new builder and a new table are produced on every read of this property.
                var builder = new AttributeTableBuilder();
                RegisterSketchableControl(builder);
                RegisterTabControl(builder);
                RegisterListBoxControl(builder);
                return builder.CreateTable();
            }
        }

        #region SketchableControl__________________________________________________________________

        private void RegisterSketchableControl(AttributeTableBuilder tableBuilder)
        {
            Type type = TypeFactory.GetPlatformType(SketchablePlatformTypes.SketchableControl);

            tableBuilder.AddCustomAttributes(
                type, new FeatureAttribute(typeof(InPlaceEditorProvider)));

            tableBuilder.AddCustomAttributes(
                type, new FeatureAttribute(typeof(SketchableInitializer)));

            // Attaches the context-menu feature to the bread crumb, list box and data grid types,
            // not to the SketchableControl type itself.
            RegisterItemActionContextMenu(tableBuilder);

            tableBuilder.AddCustomAttributes(
                type, ToolBoxCategory);
        }

        private void RegisterItemActionContextMenu(AttributeTableBuilder tableBuilder)
        {
            var itemActionsAttribute = new FeatureAttribute(typeof(ItemActionContextMenuProvider));
            
            tableBuilder.AddCustomAttributes(
                TypeFactory.GetPlatformType(SketchablePlatformTypes.SketchableBreadCrumb), itemActionsAttribute);

            tableBuilder.AddCustomAttributes(
                TypeFactory.GetPlatformType(SketchablePlatformTypes.SketchableListBox), itemActionsAttribute);

            tableBuilder.AddCustomAttributes(
                TypeFactory.GetPlatformType(SketchablePlatformTypes.SketchableDataGrid), itemActionsAttribute);
        }
        #endregion

        #region TabControl_________________________________________________________________________

        private void RegisterTabControl(AttributeTableBuilder tableBuilder)
        {
            // Tab and list box controls get the editor and the toolbox category but no
            // initializer.
            Type type = TypeFactory.GetPlatformType(SketchablePlatformTypes.TabControl);

            tableBuilder.AddCustomAttributes(
                type, new FeatureAttribute(typeof(InPlaceEditorProvider)));

            tableBuilder.AddCustomAttributes(
                type, ToolBoxCategory);
        }
        #endregion
        #region ListBoxControl_____________________________________________________________________

        private void RegisterListBoxControl(AttributeTableBuilder tableBuilder)
        {
            Type type = TypeFactory.GetPlatformType(SketchablePlatformTypes.ListBox);

            tableBuilder.AddCustomAttributes(
                type, new FeatureAttribute(typeof(InPlaceEditorProvider)));

            tableBuilder.AddCustomAttributes(
                type, ToolBoxCategory);
        }
        #endregion

        /// <summary>
        /// One shared attribute instance puts every registered type into the Sketchables toolbox
        /// category.
        /// </summary>
        public static readonly ToolboxCategoryAttribute ToolBoxCategory = new ToolboxCategoryAttribute("Sketchables");
    }
}
