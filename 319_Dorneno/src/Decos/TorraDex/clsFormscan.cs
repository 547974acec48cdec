/*
 * Forwards form-scan requests to one App instance created in the static constructor. Each method
 * raises a named event on it and then reads FormScanResult, so the handler must have set that
 * property by the time RaiseOnEvent returns. Every method shares this instance and its result
 * property.
 */
using System;

namespace Decos.TorraDex
{
    /// <summary>
    /// Summary description for clsFormscan.
    /// </summary>
    public class clsFormscan
    {
        private static int m_iAvailableTemplates = -1;
        private static Dorneno.DornenoApp.App m_App;

        static clsFormscan()
        {
            m_App = new Dorneno.DornenoApp.App(Dorneno.DornenoApp.App.GetQuanoBexIniPath());
        }


        public static string GetResults(string args)
        {
            m_App.RaiseOnEvent("FormScanStart", args);
            return m_App.FormScanResult;
        }

        public static string GetWordList(string args)
        {
            m_App.RaiseOnEvent( "FormscanWordlist", args);
            return m_App.FormScanResult;
        }
        
        public static string GetFormscanProfiles()
	    {
            m_App.RaiseOnEvent("FormscanProfileList", null);
		    return m_App.FormScanResult;	
	    }
        
        public static string MatchTemplate(string blobKey)
	    {
            m_App.RaiseOnEvent("MatchTemplate", blobKey);
		    return m_App.FormScanResult;
	    }

	    public static int GetAvailableTemplateCount()
	    {
		    // The value -1 means the count has not been asked for yet. After the first call, an
		    // empty result is cached as 0 and anything else is parsed as a decimal integer. A
		    // non-numeric result throws.
		    if( m_iAvailableTemplates == -1 )
		    {
                m_App.RaiseOnEvent("AvailableFormscanTemplateCount", null);
                string sResult = m_App.FormScanResult;
                m_iAvailableTemplates = (sResult == "") ? 0 : Convert.ToInt32(sResult, 10);
		    }
		    return m_iAvailableTemplates;
	    }
    }
}
