/*
 * Backs autocomplete lists and dependent-field lookups on edit forms with script-callable web
 * methods. Each method is a thin guard that forwards its arguments to one AutoCompleteService,
 * which is created lazily. When the caller is anonymous, every method returns a neutral value
 * without calling through: null for the list methods, an empty string for the field methods, and
 * nothing for the void update.
 */
using System.Web;
using System.Web.Services;
using System.Web.Script.Services;
using Dorneno.TorraDex;

namespace Dorneno.TorraDex.EditFormControls
{
    [WebService(Namespace = "http://www.vendor.example/webservices")]
    [ScriptService]
    public class AutoCompleteServices : System.Web.Services.WebService
    {
        /// <summary>
        /// Filled on first access through ACService and never replaced afterwards, so every call on
        /// one instance of this class shares the same AutoCompleteService.
        /// </summary>
        private AutoCompleteService m_ACService;

        [WebMethod]
        public string[] GetTableCompletionList(
            string prefixText, int count, string contextKey)
        {
            if ( !User.Identity.IsAuthenticated )
            {
                // This is the only method that leaves a trace of a rejected request. It logs the
                // context key and prefix under the "WARNING" category.
                System.Diagnostics.Trace.WriteLine(string.Format("Unauthenticated request for {0}; prefix {1}", contextKey, prefixText), "WARNING");
                // Returns null rather than an empty array, so the client receives no list at all
                // instead of an empty one.
                return null;
            }
            else
                return ACService.GetTableCompletionList(prefixText, count, contextKey);
        }

        [WebMethod]
        public string[] GetBookContentsList(
            string prefixText, int count, string contextKey)
        {
            if ( !User.Identity.IsAuthenticated )
                return null;
            else
                return ACService.GetBookContentsList(prefixText, count, contextKey);
        }

        [WebMethod]
        public string GetRelatedItemFields(
           string selectedValue,
           string contextKey)
        {
            if ( !User.Identity.IsAuthenticated )
                return string.Empty;
            else
                return ACService.GetRelatedItemFields(selectedValue, contextKey);
        }

        //Functionality added to get the properties for TBLL and sets the properties if any based on selected value.
        [WebMethod]
        public string GetAllTableLevelFields(
          string sSelectedValue,
          string sTargetItemKey,
          string sItemField)
        {
            if ( !User.Identity.IsAuthenticated )
                return string.Empty;
            else
                return ACService.GetAllTableLevelFields(sSelectedValue, sTargetItemKey, sItemField);
        }

        //Functionality added to get the properties for TBLL and sets the properties if any based on selected value.
        [WebMethod]
        public string GetTableLevelFields(
          string selectedValue,
          string contextKey)
        {
            if ( !User.Identity.IsAuthenticated )
                return string.Empty;
            else
                return ACService.GetTableLevelFields(selectedValue, contextKey);
        }


        [WebMethod]
        [ScriptMethod]
        public string[] GetEmailList(
            string prefixText, int count, string contextKey)
        {
            if ( !User.Identity.IsAuthenticated )
                return null;
            else
                return ACService.GetEmailList(prefixText, count, contextKey);
        }

        private AutoCompleteService ACService
        {
            get
            {
                // The service is constructed only when a method first needs it, so an anonymous
                // request that is rejected never creates one.
                if ( m_ACService == null )
                {
                    m_ACService = new AutoCompleteService();
                }
                return m_ACService;
            }
        }

        [WebMethod]
        [ScriptMethod]
        public string[] GetSignersList(
          string prefixText, int count, string contextKey)
        {
            // count and contextKey are received but only prefixText is forwarded, so the number of
            // suggestions is not limited here.
            if ( !User.Identity.IsAuthenticated )
                return null;
            else
                return ACService.GetSignersList(prefixText);
        }

        [WebMethod]
        [ScriptMethod]
        public string[] GetSignCopyToList(
          string prefixText, int count, string contextKey)
        {
            // As with the signers list, only prefixText reaches the service, and count and
            // contextKey are ignored.
            if ( !User.Identity.IsAuthenticated )
                return null;
            else
                return ACService.GetSignCopyToList(prefixText);
        }

        [WebMethod]
        public void UpdateSigningRequest(string sSelectedChangedFileNames)
        {
            // Returns silently for anonymous callers, so the client cannot tell a rejected update
            // from a completed one.
            if ( !User.Identity.IsAuthenticated )
                return;

            ACService.UpdateSigningRequest(sSelectedChangedFileNames);
        }
    }
}
