/*
 * Exposes autocomplete lookups to script callers as web methods, and every method refuses
 * unauthenticated users before delegating. Most methods forward their arguments unchanged to a
 * lazily created AutoCompleteService. The three endpoint lookups use an
 * IxtaVex.AutoCompleteService instead. Unauthenticated calls get null from the methods that return
 * arrays and an empty string from those that return a single string.
 */
using System.Web.Script.Services;
using System.Web.Services;
using Dorneno.TorraDex;

namespace Dorneno.QuanoBex.WebServices
{
    /// <summary>
    /// ScriptService makes these methods callable from client script. ASMX creates a service
    /// instance per request, so the cached service objects below live for one call only.
    /// </summary>
    [WebService(Namespace = "http://www.dorneno.example/webservices")]
    [ScriptService]
    public class AutoCompleteServices : System.Web.Services.WebService
    {
        /// <summary>
        /// Gets the table completion list.
        /// </summary>
        /// <param name="prefixText">The prefix text.</param>
        /// <param name="count">The count.</param>
        /// <param name="contextKey">The context key.</param>
        [WebMethod]
        public string[] GetTableCompletionList(string prefixText, int count, string contextKey)
        {
            // The authentication check comes first in every method, so an anonymous caller never
            // reaches the backing service.
            if (!User.Identity.IsAuthenticated)
                return null;

            // prefixText, count and contextKey pass through untouched, so any limiting by count
            // happens inside the backing service.
            return ACService.GetTableCompletionList(prefixText, count, contextKey);
        }

        [WebMethod]
        public string[] GetBookContentsList(string prefixText, int count, string contextKey)
        {
            if (!User.Identity.IsAuthenticated)
                return null;

            return ACService.GetBookContentsList(prefixText, count, contextKey);
        }

        /// <summary>
        /// Gets the related item fields.
        /// </summary>
        /// <param name="selectedValue">The selected value.</param>
        /// <param name="contextKey">The context key.</param>
        [WebMethod]
        public string GetRelatedItemFields(string selectedValue, string contextKey)
        {
            // The string-returning methods answer anonymous callers with an empty string rather
            // than null.
            if (!User.Identity.IsAuthenticated)
                return string.Empty;

            return ACService.GetRelatedItemFields(selectedValue, contextKey);
        }

        /// <summary>
        /// Gets all the table-level fields
        /// </summary>
        /// <param name="sSelectedValue">string representing the selected fields</param>
        /// <param name="sTargetItemKey">string representing the target item key</param>
        /// <param name="sItemField">string representing the item fields</param>
        /// <returns>string</returns>
        [WebMethod]
        public string GetAllTableLevelFields(string sSelectedValue, string sTargetItemKey, string sItemField)
        {
            if (!User.Identity.IsAuthenticated)
                return string.Empty;

            return ACService.GetAllTableLevelFields(sSelectedValue, sTargetItemKey, sItemField);
        }

        /// <summary>
        /// Gets the table level fields.
        /// </summary>
        /// <param name="selectedValue">The selected value.</param>
        /// <param name="contextKey">The context key.</param>
        [WebMethod]
        public string GetTableLevelFields(string selectedValue, string contextKey)
        {
            if (!User.Identity.IsAuthenticated)
                return string.Empty;

            return ACService.GetTableLevelFields(selectedValue, contextKey);
        }

        /// <summary>
        /// Gets the email list.
        /// </summary>
        /// <param name="prefixText">The prefix text.</param>
        /// <param name="count">The count.</param>
        /// <param name="contextKey">The context key.</param>
        [WebMethod]
        [ScriptMethod]
        public string[] GetEmailList(string prefixText, int count, string contextKey)
        {
            if (!User.Identity.IsAuthenticated)
                return null;

            return ACService.GetEmailList(prefixText, count, contextKey);
        }

        /// <summary>
        /// Created on first use by ACService. Because instances are per request, at most one object
        /// is built per call.
        /// </summary>
        private AutoCompleteService m_ACService = null;
        private AutoCompleteService ACService
        {
            get
            {
                if (m_ACService == null)
                    m_ACService = new AutoCompleteService();
                return m_ACService;
            }
        }

        /// <summary>
        /// A separate lazily created service of a different type, used only by the endpoint lookups
        /// below.
        /// </summary>
        private IxtaVex.AutoCompleteService m_ConnectACService = null;

        private IxtaVex.AutoCompleteService ConnectACService
        {
            get
            {
                if (m_ConnectACService == null)
                    m_ConnectACService = new IxtaVex.AutoCompleteService();
                return m_ConnectACService;
            }
        }

        [WebMethod]
        [ScriptMethod]
        public string[] GetEndpointURLs(string prefixText, int count, string contextKey)
        {
            if (!User.Identity.IsAuthenticated)
                return null;

            return ConnectACService.GetEndpointURLs(prefixText, count, contextKey);
        }

        [WebMethod]
        [ScriptMethod]
        public string[] GetEndpointAssemblies(string prefixText, int count, string contextKey)
        {
            if (!User.Identity.IsAuthenticated)
                return null;

            return ConnectACService.GetEndpointAssemblies(prefixText, count, contextKey);
        }

        [WebMethod]
        [ScriptMethod]
        public string[] GetEndpointClasses(string prefixText, int count, string contextKey)
        {
            if (!User.Identity.IsAuthenticated)
                return null;

            // A null or empty contextKey returns null without calling the service, whereas the
            // other two endpoint lookups pass it through as it is.
            if (!string.IsNullOrEmpty(contextKey))
            {
                return ConnectACService.GetEndpointClasses(prefixText, count, contextKey);
            }

            return null;
        }
    }
}
