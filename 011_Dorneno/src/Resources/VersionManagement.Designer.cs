namespace Resources {

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Web.Application.StronglyTypedResourceProxyBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class VersionManagement {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal VersionManagement() {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if ((resourceMan == null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Resources.VersionManagement", global::System.Reflection.Assembly.Load("App_GlobalResources"));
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

        internal static string btn_CloseWindowButton {
            get {
                return ResourceManager.GetString("btn_CloseWindowButton", resourceCulture);
            }
        }

        internal static string btn_FileVersionDetails {
            get {
                return ResourceManager.GetString("btn_FileVersionDetails", resourceCulture);
            }
        }

        internal static string btn_OpenFileVersion {
            get {
                return ResourceManager.GetString("btn_OpenFileVersion", resourceCulture);
            }
        }

        internal static string btn_RefreshButton {
            get {
                return ResourceManager.GetString("btn_RefreshButton", resourceCulture);
            }
        }

        internal static string btn_RollbackFileVersion {
            get {
                return ResourceManager.GetString("btn_RollbackFileVersion", resourceCulture);
            }
        }

        internal static string cell_version_current {
            get {
                return ResourceManager.GetString("cell_version_current", resourceCulture);
            }
        }

        internal static string dialog_NoRowSelectedMsg {
            get {
                return ResourceManager.GetString("dialog_NoRowSelectedMsg", resourceCulture);
            }
        }

        internal static string dialog_RollbackConfirmationQuestion {
            get {
                return ResourceManager.GetString("dialog_RollbackConfirmationQuestion", resourceCulture);
            }
        }

        internal static string dialog_RollbackHighestRowSelectedMsg {
            get {
                return ResourceManager.GetString("dialog_RollbackHighestRowSelectedMsg", resourceCulture);
            }
        }

        internal static string header_CreationDate {
            get {
                return ResourceManager.GetString("header_CreationDate", resourceCulture);
            }
        }

        internal static string header_Extension {
            get {
                return ResourceManager.GetString("header_Extension", resourceCulture);
            }
        }

        internal static string header_FileSize {
            get {
                return ResourceManager.GetString("header_FileSize", resourceCulture);
            }
        }

        internal static string header_Format {
            get {
                return ResourceManager.GetString("header_Format", resourceCulture);
            }
        }

        internal static string header_Hash {
            get {
                return ResourceManager.GetString("header_Hash", resourceCulture);
            }
        }

        internal static string header_LastModified {
            get {
                return ResourceManager.GetString("header_LastModified", resourceCulture);
            }
        }

        internal static string header_Representations {
            get {
                return ResourceManager.GetString("header_Representations", resourceCulture);
            }
        }

        internal static string header_VersionCreator {
            get {
                return ResourceManager.GetString("header_VersionCreator", resourceCulture);
            }
        }

        internal static string header_VersionMajor {
            get {
                return ResourceManager.GetString("header_VersionMajor", resourceCulture);
            }
        }

        internal static string header_VersionMinor {
            get {
                return ResourceManager.GetString("header_VersionMinor", resourceCulture);
            }
        }

        internal static string header_VersionNumber {
            get {
                return ResourceManager.GetString("header_VersionNumber", resourceCulture);
            }
        }

        internal static string lblLocked {
            get {
                return ResourceManager.GetString("lblLocked", resourceCulture);
            }
        }
    }
}
