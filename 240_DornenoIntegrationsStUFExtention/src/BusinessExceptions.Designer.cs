namespace Dorneno.Integrations.StUF.Extention {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class BusinessExceptions {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal BusinessExceptions() {
        }
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Dorneno.Integrations.StUF.Extention.BusinessExceptions", typeof(BusinessExceptions).Assembly);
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
        internal static string StUF0001 {
            get {
                return ResourceManager.GetString("StUF0001", resourceCulture);
            }
        }
        internal static string StUF0002 {
            get {
                return ResourceManager.GetString("StUF0002", resourceCulture);
            }
        }
        internal static string StUF0003 {
            get {
                return ResourceManager.GetString("StUF0003", resourceCulture);
            }
        }
        internal static string StUF0004 {
            get {
                return ResourceManager.GetString("StUF0004", resourceCulture);
            }
        }
    }
}
