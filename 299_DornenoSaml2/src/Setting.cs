/*
 * Routes setting reads and writes to the handlers attached to OnLoad and OnSave, so storage is
 * kept outside this class. Each call builds a ConfigArgs with the shared ApplicationContext, the
 * setting type, index and value type, and any handler exception is traced and swallowed.
 */
using System;
using System.Web;

namespace Dorneno.Saml2 {
    public class Setting {

        public static event Dorneno.Saml2.Event.Config OnLoad;
        public static event Dorneno.Saml2.Event.Config OnSave;

        public static object ApplicationContext = null;

        /// <summary>
        /// With no handler, or when handlers leave Value null, defaultValue is returned; otherwise
        /// Value is cast to T, which throws InvalidCastException if a handler stored an
        /// incompatible type. For a value-type T such as bool, the boxed default is already in
        /// Value, so it is returned unless a handler changes it.
        /// </summary>
        public static T Load<T>(Dorneno.Saml2.Event.ConfigType settingType, int? index=null, T defaultValue=default(T)) {
            if (OnLoad != null) {
                Dorneno.Saml2.Event.ConfigArgs e = new Dorneno.Saml2.Event.ConfigArgs() {
                    ApplicationContext = Setting.ApplicationContext,
                    Type = settingType,
                    Index = index,
                    Value = defaultValue,
                    ValueType = typeof(T),
                };
                try {
                    OnLoad(e);
                } catch (Exception ex) {
                    System.Diagnostics.Trace.WriteLine(ex);
                }
                if (e.Value != null)
                    return (T)e.Value;
            }
            return defaultValue;
        }

        /// <summary>
        /// With no OnSave handler attached, the value is dropped without notice.
        /// </summary>
        public static void Save<T>(Dorneno.Saml2.Event.ConfigType settingType, int? index, T value) {
            if (OnSave != null) {
                Dorneno.Saml2.Event.ConfigArgs e = new Dorneno.Saml2.Event.ConfigArgs() {
                    ApplicationContext = Setting.ApplicationContext,
                    Type = settingType,
                    Index = index,
                    Value = value,
                    ValueType = typeof(T),
                };
                try {
                    OnSave(e);
                } catch (Exception ex) {
                    System.Diagnostics.Trace.WriteLine(ex);
                }
            }
        }

    }

}
