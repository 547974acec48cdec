namespace Dorneno.Kcs.Phone.Mitel.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "16.10.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://127.0.0.1/axis2/services/StandardCCService")]
        public string Dorneno_Kcs_Phone_Mitel_AdvCCService_StandardCCService {
            get {
                return ((string)(this["Dorneno_Kcs_Phone_Mitel_AdvCCService_StandardCCService"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://127.0.0.1/axis2/services/AdvEventHandlerService")]
        public string Dorneno_Kcs_Phone_Mitel_AdvEventHandlerService_AdvEventHandlerService {
            get {
                return ((string)(this["Dorneno_Kcs_Phone_Mitel_AdvEventHandlerService_AdvEventHandlerService"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://127.0.0.1/axis2/services/CallHandlerService")]
        public string Dorneno_Kcs_Phone_Mitel_CallHandler_CallHandlerService {
            get {
                return ((string)(this["Dorneno_Kcs_Phone_Mitel_CallHandler_CallHandlerService"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://127.0.0.1/axis2/services/ConnectionService")]
        public string Dorneno_Kcs_Phone_Mitel_Services_ConnectionService {
            get {
                return ((string)(this["Dorneno_Kcs_Phone_Mitel_Services_ConnectionService"]));
            }
        }
    }
}
