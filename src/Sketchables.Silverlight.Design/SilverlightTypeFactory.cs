/*
 * Maps shared platform identifiers and model items onto Silverlight types and converters.
 * GetPlatformType turns each handled SketchablePlatformTypes value into its SilverlightTypes
 * entry. GetConverter picks a converter for a ModelItem by testing the type it represents.
 */
using System;
using System.Collections.Generic;
using Sketchables.Design;
using Sketchables.Silverlight.Design.Types;
using Microsoft.Windows.Design.Model;
using Sketchables.Design.Markup;

namespace Sketchables.Silverlight.Design {
    class SilverlightTypeFactory : SketchableTypeFactory {
        public override Type  GetPlatformType(SketchablePlatformTypes platformType)
        {
            switch (platformType) {
                case SketchablePlatformTypes.SketchableControl:
                    return SilverlightTypes.SketchableControlType;
                case SketchablePlatformTypes.TabControl:
                    return SilverlightTypes.TabControlType;
                case SketchablePlatformTypes.SketchableTabControl:
                    return SilverlightTypes.SketchableTabControlType;
                case SketchablePlatformTypes.ListBox:
                    return SilverlightTypes.ListBoxType;
                case SketchablePlatformTypes.SketchableListBox:
                    return SilverlightTypes.SketchableListBoxType;
                case SketchablePlatformTypes.SketchableBreadCrumb:
                    return SilverlightTypes.SketchableBreadCrumbType;
                case SketchablePlatformTypes.SketchableDataGrid:
                    return SilverlightTypes.SketchableDataGridType;
                // An enum value with no case above, including an undefined value cast to the enum,
                // raises ArgumentOutOfRangeException naming the parameter.
                default:
                    throw new ArgumentOutOfRangeException("platformType");
            }
        }
         /// <summary>
         /// The TabControl test runs before the ListBox test. An item that matches neither gets the
         /// general SketchableMarkupConverter. A new converter instance is created on every call.
         /// </summary>
         public override ISketchingMarkupConverter GetConverter(ModelItem modelItem) {
            if (modelItem.IsItemOfType(SilverlightTypes.TabControlType))
                return new SLTabControlConverter();
            if (modelItem.IsItemOfType(SilverlightTypes.ListBoxType))
                return new SLListBoxConverter();
            return new SketchableMarkupConverter();
        }
        /// <summary>
        /// Every call throws NotSupportedException with an empty message, so no list of supported
        /// types can be obtained from this factory.
        /// </summary>
        protected override IEnumerable<Type> GetSupportedTypes()
        {
            throw new NotSupportedException("");
        }
    }
}
