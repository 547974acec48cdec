/*
 * Sends a generated QR splitter page file to an admin who holds the right, as a download. All of
 * the work happens in PreInit: the right check, clearing the theme, resolving the "I" key to a QR
 * splitter page object, generating the file and writing it with an attachment header. Response.End
 * then stops normal page processing.
 */
using static Dorneno.EvdaBex.DornenoUser;
using Dorneno.GaltaNia;
using Dorneno.TorraDex;
using static Dorneno.TorraDex.Common;
using System;
using System.IO;
using System.Web;
using System.Web.UI.HtmlControls;

namespace Dorneno.SydaFen
{
    public class QRSplitterPageOpen : DornenoBasePage
    {
        protected HtmlForm form1;

        protected void Page_PreInit(object sender, EventArgs e)
        {
            if (!DornenoApp.User.CheckAdminMenuRight(QuanoBexMenuRights.all_admin_qrsplitterpage))
            {
                Response.Redirect(Common.DefaultPage, true);
                HttpContext.Current.ApplicationInstance.CompleteRequest();
                return;
            }

            // Clears the page theme, which ASP.NET permits only in PreInit.
            Page.Theme = string.Empty;

            var key = Common.GetSafeHtmlQueryString("I");
            if (!string.IsNullOrEmpty(key))
            {
                var fileName = (GaltaNia.GaltaNia.GetIGaltaNiaFromKey(key, DornenoApp, "QRSPLITTERPAGE") as IGaltaNiaQrSplitterPage).GenerateQRSplitterPage();
                HttpContext.Current.Response.Clear();
                // The content type comes from the file's extension and falls back to
                // application/octet-stream.
                HttpContext.Current.Response.ContentType = Dorneno.EvdaBex.DornenoGlobal.GetContentTypeFromExtension(
                    fileName, "application/octet-stream");
                HttpContext.Current.Response.AddHeader(
                    "Content-Disposition", "attachment; filename=\"" + Path.GetFileName(fileName) + "\"");
                HttpContext.Current.Response.Flush();
                HttpContext.Current.Response.WriteFile(fileName);
                HttpContext.Current.Response.End();
            }
        }
    }
}
