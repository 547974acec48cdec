/*
 * Exposes user settings by reading DornenoUser's public instance properties through reflection,
 * keeping only those that pass PropertyExposableInRestApi. A single lookup falls back to the user
 * variable store when no property matches. The full listing adds the action button rights under
 * one extra key.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Dorneno.EvdaBex;

namespace SydaFen.RestApi.Services.Session
{
    public class SessionService : BaseApiService, ISessionService
    {
        private Type m_UserConfig = typeof(DornenoUser);

        /// <summary>
        /// A name matching no public DornenoUser property falls back to the user variable store; a
        /// matching property that is not exposable yields null.
        /// </summary>
        public object GetUserSettingById(string sId)
        {
            PropertyInfo pInfo = GetPropertyInfoById(sId);
            if (pInfo == null)
                return App.User.GetUserVar(sId, null);
            else
            {
                if (!PropertyExposableInRestApi(pInfo))
                    return null;
                return pInfo.GetValue(App.User);
            }
        }

        public Dictionary<string, dynamic> GetAllUserSettings()
        {
            // Keys are the declared property names, and the values are read from App.User.
            Dictionary<string, dynamic> dict = m_UserConfig
                .GetProperties(BindingFlags.Instance | BindingFlags.Public | BindingFlags.GetProperty)
                .Where(p => PropertyExposableInRestApi(p))
                .Select(p => CreateUserSetting(p))
                .ToDictionary(x => x.Key, y => y.Value);

            // Add throws if an exposable property is already named exactly "actionButtonRights".
            dict.Add("actionButtonRights", App.User.GetAllActionButtonRights());
            return dict;
        }

        private PropertyInfo GetPropertyInfoById(string sId)
        {
            // Because of IgnoreCase, "username" matches a property "UserName". If two properties
            // differ only by case, GetProperty throws AmbiguousMatchException.
            return m_UserConfig.GetProperty(sId, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
        }

        private KeyValuePair<string, dynamic> CreateUserSetting(PropertyInfo p)
        {
            // InvokeMember with GetProperty reads the property's current value from App.User.
            return new KeyValuePair<string, dynamic>(
                p.Name, p.DeclaringType.InvokeMember(p.Name, BindingFlags.GetProperty, null, App.User, null)
            );
        }
    }
}
