/*
 * Looks up entries of the Strings resources under a language-suffixed name. Both GetString
 * overloads rename the key first and then delegate to ResourceManager.
 */
using System;
using System.Text;
using System.Resources;
using Dorneno.Workflow.Designer.Client.Resources;
using System.Globalization;

namespace Dorneno.Workflow.Designer.Client
{
    public class LanguageResourceManager : ResourceManager
    {
        private string m_sLanguage;
        private const string ResourceBaseName = "Dorneno.Workflow.Designer.Client.Resources.Strings";

        public LanguageResourceManager(string sLanguage) :
            base(ResourceBaseName, typeof(Strings).Assembly)
        {
            m_sLanguage = sLanguage;
        }

        public override string GetString(string name, CultureInfo culture)
        {
            return base.GetString(PostfixNameWithLanguageCode(name), culture);
        }

        public override string GetString(string name)
        {
            return base.GetString(PostfixNameWithLanguageCode(name));
        }

        /// <summary>
        /// With language "de", "Save" becomes "Save_de" and "Save_de" stays as it is; with "en"
        /// names pass through, so English texts are the unsuffixed entries.
        /// </summary>
        private string PostfixNameWithLanguageCode(string name)
        {
            if (m_sLanguage != "en")
            {
                if (!Common.EndsWith(name, "_" + m_sLanguage))
                    name = name + "_" + m_sLanguage;
            }
            return name;
        }
    }
}
