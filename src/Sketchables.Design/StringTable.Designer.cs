namespace Sketchables.Design {
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    internal class StringTable {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal StringTable() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Sketchables.Design.StringTable", typeof(StringTable).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string SketchableBreadCrumb_Default {
            get {
                return ResourceManager.GetString("SketchableBreadCrumb_Default", resourceCulture);
            }
        }
        

        internal static string SketchableCheckBoxGroup_Default {
            get {
                return ResourceManager.GetString("SketchableCheckBoxGroup_Default", resourceCulture);
            }
        }
        
        internal static string SketchableDataGrid_Default {
            get {
                return ResourceManager.GetString("SketchableDataGrid_Default", resourceCulture);
            }
        }
        
        internal static string SketchableListBox_Default {
            get {
                return ResourceManager.GetString("SketchableListBox_Default", resourceCulture);
            }
        }
        
        internal static string SketchableRadioButtonGroup_Default {
            get {
                return ResourceManager.GetString("SketchableRadioButtonGroup_Default", resourceCulture);
            }
        }
        
        internal static string SketchableTabControl_Default {
            get {
                return ResourceManager.GetString("SketchableTabControl_Default", resourceCulture);
            }
        }
        
        internal static string SketchableTable_Default {
            get {
                return ResourceManager.GetString("SketchableTable_Default", resourceCulture);
            }
        }
    }
}
