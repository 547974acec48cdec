using System;
using System.IO;
using System.Xml;
using System.Web;
using System.Web.Security;
using System.Collections;
using System.Diagnostics;
using System.Reflection;

using Dorneno.DornenoApp;
using WelteRia;

namespace Dorneno.QuanoBex
{
	public class Resources
	{
	    /// <summary>
        /// current selected language, defaults to EN
        /// </summary>
        public static string Language = "";
        public static	bool LanguageChanged=false;
        /// <summary>
        /// xml document holding the string resources for this app
        /// </summary>
        private static XmlDocument m_docResources = null;
        private static XmlDocument m_fieldResources = null;
        private static App m_App = null;
        public static App DornenoApp
        {
            get
            {
                // The application is resolved once from the signed-in membership user and then
                // kept in a static field shared by all requests; for anonymous requests it stays
                // null.
                if (m_App == null && HttpContext.Current.User.Identity.IsAuthenticated)
                {
                    m_App = ((DornenoMembershipUser)Membership.GetUser()).DornenoApplication;
                }
                return m_App;
            }
            set
            {
                m_App = value;
            }
        }
        public static Stream GetStream( string sFileName )
        {
	        Assembly	assembly = Assembly.GetAssembly( Type.GetType("Dorneno.QuanoBex.Resources") );
	        Stream s = assembly.GetManifestResourceStream("Dorneno.QuanoBex.Resources." + sFileName);
	        if (s != null)
	        {
	            return s;
	        }
	        else
	        {
	            return null;
	        }
        }

        /// <summary>
        /// Load a string for specified resource ID using current language
        /// </summary>
        /// <param name="sID">unique string resource ID</param>
        /// <returns>the string resource</returns>
        public static string LoadString(string sID)
        {
            // An empty language is replaced by EN and stored back, so later calls also use EN.
            if (Language == "")
            {
                // RQF0009324:    Default language should be EN
                Language = "EN";
            }
            return LoadString(sID, Language);
        }

        /// <summary>
        /// Load a string for specified resource ID using the specified language
        /// </summary>
        /// <param name="sID">unique string resource ID</param>
        /// <param name="sLanguage">one of 'EN','DE' or 'NL'</param>
        /// <returns>the string resource</returns>
        public static string LoadString(string sID, string sLanguage)
        {
            string sValue = String.Empty;
            try
            {
                if (m_docResources == null)
                {
                    XmlDocument docResources = new XmlDocument();
                    docResources.Load(Resources.GetStream("StringResources.xml"));
                    m_docResources = docResources;
                }
                XmlNode xn = m_docResources.SelectSingleNode("//string[@id='" + sID + "']/@" + sLanguage);
                // A missing id or attribute leaves sValue empty, which triggers the English
                // fallback below.
                if (xn != null)
                {
                    sValue = xn.Value;
                }
                // RQF0009324:   when a string is not available in the selected language, take English translation
                if (sValue.Length == 0 && String.Compare(sLanguage, "EN",true) != 0)
                {
                    // sLanguage is reassigned so the custom-name replacement below uses the
                    // language of the text actually found.
                    sLanguage = "EN";
                    xn = m_docResources.SelectSingleNode("//string[@id='" + sID + "']/@" + sLanguage);
                    if (xn != null)
                    {
                        sValue = xn.Value;
                    }
                }
                // Values starting with "~/" are passed through untouched rather than run through
                // the custom-name replacement.
                if (DornenoApp != null && ! sValue.StartsWith("~/"))
                {
                    sValue = (DornenoApp).ReplaceCustomNames(sValue, sLanguage);
                }
                if ( string.Compare(sID, "APPLICATION_TITLE") == 0 && !string.IsNullOrEmpty(sValue) )
                {
                    // "%1" in the application title is filled from the application's long title;
                    // this reads DornenoApp.Config even when DornenoApp is null, which the catch
                    // below turns into a trace entry.
                    sValue = sValue.Replace("%1", DornenoApp.Config.AppTitleLong);
                }
            }
            catch (Exception x)
            {
                // Any failure, including a missing resource stream, is traced and the text so far
                // (often empty) is returned, so callers never see an exception.
                Trace.Write(x);
            }
            return (sValue);
        }

        /// <summary>
        /// Load all languages from the xml string resources config file
        /// </summary>
        /// <returns>a string[] for all elements</returns>
        public static string[] Languages()
        {
            ArrayList al = new ArrayList();
            XmlDocument doc = new XmlDocument();
            doc.Load(Resources.GetStream("StringResources.xml"));
            XmlNode hdr = doc.SelectSingleNode("//string[@id='LANGUAGE']");
            foreach (XmlAttribute attr in hdr.Attributes)
            {
                // Every attribute of the LANGUAGE entry except id names a language; names are
                // upper-cased, so the result is e.g. { "EN", "DE", "NL" }.
                if (attr.Name.ToUpper() != "ID")
                    al.Add(attr.Name.ToUpper());
            }
            return (string[])(al.ToArray(typeof(string)));
        }

        public static void StringJS(Stream s)
        {
            try
            {
                StreamWriter sw = new StreamWriter(s);
                XmlDocument doc = new XmlDocument();
                doc.Load(Resources.GetStream("StringResources.xml"));
                XmlNodeList nl = doc.SelectNodes("//string");
                // start with the .js file with the javascript stringtoload function...
                StreamReader sr = new StreamReader(Resources.GetStream("StringResources.js"));
                sw.WriteLine(sr.ReadToEnd());
                sw.WriteLine("_hashTable = new Hashtable();");

                foreach (XmlNode n in nl)
                {
                    sw.Write("_hashTable.put('");
                    sw.Write(JSEncode(GetNodeValue(n, "id")));
                    sw.Write("',new StringResource('");
                    // Every entry gets all six slots in this fixed order, separated by ',' even
                    // when a language is not configured, so the script receives the same argument
                    // positions for each string.
                    foreach (string lang in new string[] { "NL", "EN", "DE", "FR", "HI", "ES" })
                    {
                        // only write values for languages configured in the application
                        if (DornenoApp == null || DornenoApp.Config.Languages.IndexOf(lang) >= 0)
                            sw.Write(JSEncode(GetNodeValue(n, lang, lang)));
                        sw.Write("','");
                    }
                    sw.Write("'));\r\n");
                }
                // The closing brace ends a block that is opened in StringResources.js.
                sw.WriteLine("}");
                sw.Flush();
            }
            catch (Exception)
            {
                //could be exceptions caused by file not being writeable at some stage... 
            }
        }

        private static string JSEncode(string s)
        {
            try
            {
                // Newlines and single quotes are escaped because each value is written inside a
                // single-quoted script literal; a null input lands in the catch and yields "".
                return (s.Replace("\\", "\\\\").Replace("\n", "\\n").Replace("\r", "\\r").Replace("'", "\\'"));
            }
            catch
            {
                return "";
            }
        }
        private static string GetNodeValue(XmlNode xn, string sAttributeName)
		{
            try {
                XmlNode xnAttr = xn.Attributes.GetNamedItem(sAttributeName);
                // An absent or empty attribute falls back to the EN attribute; the id attribute is
                // read the same way.
                if (xnAttr == null || xnAttr.Value.Length == 0)
                {
                    // do we have an english string?
                    xnAttr = xn.Attributes.GetNamedItem("EN");
                }
                if (xnAttr != null)
                {
                    return (xnAttr.Value);
                }

            }
            catch {
        	//value not found, etc, just return empty...
            
            }

            return (String.Empty);

		}
        private static string GetNodeValue(XmlNode xn, string sAttributeName, string sLanguageForCustomName)
        {
            string sValue = String.Empty;
            try
            {
                sValue = GetNodeValue(xn, sAttributeName);
                // Custom names are only replaced in non-empty values and only when an application
                // is known.
                if (sLanguageForCustomName.Length > 0 && sValue.Length > 0 && DornenoApp != null)
                {
                    sValue = DornenoApp.ReplaceCustomNames(sValue, sLanguageForCustomName);
                }
            }
            catch
            {
            }
            return (sValue);
        }

        public static string LoadFieldInfo(string sID, string sLanguage)
        {
            // The help document is loaded once and cached; unlike LoadString, a failure here is
            // not caught.
            if (m_fieldResources == null)
            {
                XmlDocument fieldResources = new XmlDocument();
                fieldResources.Load(Resources.GetStream("QuanoBexFieldHelp.xml"));
                m_fieldResources = fieldResources;
            }
            XmlNode xn = m_fieldResources.SelectSingleNode("//string[@id='" + sID + "']/@" + sLanguage);
            if (xn == null)
            {
                return String.Empty;
            }
            else
            {
                // Help texts store line breaks as the literal characters \r\n, which are turned
                // into real newlines here.
                return (xn.Value.Replace("\\r\\n",Environment.NewLine));
            }
        }
	}
}
