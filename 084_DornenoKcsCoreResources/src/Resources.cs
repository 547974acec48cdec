/*
 * Loads every CultureString row once into a static dictionary keyed by uppercased language id and
 * string id, then serves lookups for the current culture. ToString returns one text and StartsWith
 * returns all texts whose string id begins with a prefix; both load the dictionary first when it
 * is null. CultureLanguageId selects the language for both lookups, and PersistenceManager
 * supplies the session used by the load.
 */
using Dorneno.Kcs.Core.Entities;
using Dorneno.Kcs.Core.Interfaces.Repository;
using Dorneno.Kcs.Core.Repository;
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Dorneno.Kcs.Core.Resources
{
    public static class Resources
    {
        #region Private Variables
        private static Dictionary<string, string> cultureStringDictionary;
        #endregion

        #region Public Variables
        /// <summary>
        /// The getter falls back to "en-US" when nothing non-empty was set; the setter ignores null
        /// or empty values, so the current id can only be replaced by another non-empty one.
        /// </summary>
        public static string CultureLanguageId
        {
            get
            {
                if (string.IsNullOrEmpty(cultureLanguageId))
                {
                    cultureLanguageId = "en-US";
                }
                return cultureLanguageId;
            }

            set
            {
                if (!string.IsNullOrEmpty(value))
                {
                    cultureLanguageId = value;
                }
            }
        }
        private static string cultureLanguageId;

        public static IPersistenceManager PersistenceManager { get; set; }
        #endregion        

        #region Methods
        /// <summary>
        /// Returns an empty string when the key is absent or the load failed. For example, with
        /// culture "en-US" and stringId "Save" the lookup key is "EN-US_SAVE".
        /// </summary>
        public static string ToString(string stringId)
        {
            string text = string.Empty;

            string key = GetKey(CultureLanguageId, stringId);

            if (cultureStringDictionary == null)
            {
                // Loading happens on first use; after a failed load the dictionary is left null
                // so that the next lookup tries to load it again.
                InitCultureStringDicttionary();
            }

            if (cultureStringDictionary != null && cultureStringDictionary.ContainsKey(key))
            {
                text = cultureStringDictionary[key];
            }

            return text;
        }

        private static void InitCultureStringDicttionary()
        {
            try
            {
                // A manager assigned before the first lookup is used as is; otherwise a default
                // native one is created.
                if (PersistenceManager == null)
                {
                    PersistenceManager = new PersistenceManager().NativePersistenceManager();
                }

                // The dictionary is assigned before the query runs; an exception resets it to
                // null so a later lookup retries the load.
                cultureStringDictionary = new Dictionary<string, string>();

                var query = PersistenceManager.Session.CreateQuery("select c from Dorneno.Kcs.Core.Entities.CultureString c");
                query.SetTimeout(-1);

                var cultureStrings = query.List<CultureString>();

                if (cultureStrings != null && cultureStrings.Count > 0)
                {
                    foreach (CultureString cultureString in cultureStrings)
                    {
                        string key = GetKey(cultureString.LanguageId, cultureString.StringId);

                        // Keys are uppercased, so rows differing only in letter case collide and
                        // the first row returned by the query wins.
                        if (!cultureStringDictionary.ContainsKey(key))
                        {
                            cultureStringDictionary.Add(key, cultureString.Description);
                        }
                    }
                }
            }
            catch
            {
                // Any failure is swallowed here, so ToString and StartsWith return empty results
                // for that call.
                cultureStringDictionary = null;
            }
        }

        /// <summary>
        /// Both parts must be non-empty, else the empty string is returned; invariant uppercasing
        /// makes lookups ignore case regardless of the thread culture.
        /// </summary>
        private static string GetKey(string languageId, string stringId)
        {
            string key = string.Empty;

            if (!string.IsNullOrEmpty(languageId) && !string.IsNullOrEmpty(stringId))
            {
                key = languageId.ToUpper(CultureInfo.InvariantCulture) + "_" + stringId.ToUpper(CultureInfo.InvariantCulture);
            }

            return key;
        }
        #endregion

        #region Public Method
        /// <summary>
        /// Scans every entry for keys starting with the current language and the prefix. With
        /// culture "en-US" and key "menu" the search key is "EN-US_MENU", so "EN-US_MENU_FILE" is
        /// returned as "MENU_FILE" with its text; result keys stay uppercased. A null or empty
        /// prefix yields an empty dictionary.
        /// </summary>
        public static Dictionary<string, string> StartsWith(string key)
        {
            Dictionary<string, string> keyValues = new Dictionary<string, string>();

            if (cultureStringDictionary == null)
            {
                InitCultureStringDicttionary();
            }

            if (!string.IsNullOrEmpty(key) && cultureStringDictionary != null)
            {
                foreach (KeyValuePair<string, string> keyValue in cultureStringDictionary)
                {
                    string searchKey = CultureLanguageId.ToUpper(CultureInfo.InvariantCulture) + "_" + key.ToUpper(CultureInfo.InvariantCulture);

                    if (keyValue.Key.StartsWith(searchKey, StringComparison.OrdinalIgnoreCase))
                    {
                        string keyName = keyValue.Key.Replace(CultureLanguageId.ToUpper(CultureInfo.InvariantCulture) + "_", string.Empty);
                        keyValues.Add(keyName, keyValue.Value);
                    }
                }
            }

            return keyValues;
        }
        #endregion
    }
}
