/*
 * Exposes two web methods that forward their string arguments unchanged to the static
 * SaveQuillText and RemoveSavedQuillText calls on Quill.NET.Quill, returning nothing.
 */
using System.Web.Services;

namespace Dorneno.TorraDex.WebServices {
    [WebService(Namespace = "http://www.vendor.example/webservices")]
    [System.Web.Script.Services.ScriptService]
    public class QuillServices : WebService {

        [WebMethod]
        public void WebSvcSaveQuillText(string sItemKey, string sHtmlData) {
            Quill.NET.Quill.SaveQuillText(sItemKey, sHtmlData);
        }

        [WebMethod]
        public void WebSvcRemoveSavedQuillText(string sItemKey) {
            Quill.NET.Quill.RemoveSavedQuillText(sItemKey);
        }
    }
}
