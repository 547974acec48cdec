/*
 * Catches unhandled request errors and sends the browser to an error or home page. Init hooks the
 * application's Error event and PostMapRequestHandler. Once a Page handler is known, the same
 * handler is also attached to that page's own Error event. RedirectException reads the server's
 * last error and handles it in one of two ways. An HttpException with one particular ErrorCode
 * redirects to Default.aspx or UnexpectedError.aspx. Any other error is traced and cleared, kept
 * in the static LastException, and redirected to an error page in the request's /aspx/ or /admin/
 * folder.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Diagnostics;

namespace Dorneno.TorraDex
{
    /// <summary>
    /// Handles unexpected errors
    /// </summary>
    public class DornenoErrorHandler : IHttpModule
    {
        /// <summary>
        /// Static, so one value is shared by all requests and threads of the application domain;
        /// each handled error overwrites it.
        /// </summary>
        public static Exception LastException;

        public DornenoErrorHandler(){}
        public void Dispose(){}

        public void Init(HttpApplication context)
        {
            context.Error += new EventHandler(context_Error);
            context.PostMapRequestHandler += new EventHandler(context_PostMapRequestHandler);
        }

        /// <summary>
        /// The handler is only known after handler mapping, so page-level errors can only be hooked
        /// here; those calls arrive with the Page as sender.
        /// </summary>
        void context_PostMapRequestHandler(object sender, EventArgs e)
        {
            Page oPage = HttpContext.Current.Handler as Page;
            if (oPage != null)
                oPage.Error +=new EventHandler(context_Error);
        }

        void context_Error(object sender, EventArgs e)
        {
            RedirectException(sender);
        }

        void RedirectException(object sender)
        {
            // The whole body is wrapped so that any exception raised while handling an error is
            // swallowed instead of escaping from the Error event.
            try
            {
                // Cleared first, so a value left by an earlier request does not remain when this
                // call finds no error.
                LastException = null;

                Exception LastError = HttpContext.Current.Server.GetLastError();
                if (LastError != null)
                {
                    HttpException httpEx = LastError as HttpException;
                    // Only this exact ErrorCode takes the redirect-home branch; every other error
                    // falls through to logging and the folder-based redirect.
                    if (httpEx != null && httpEx.ErrorCode == -2147467259)
                    {
                        // The cast succeeds only for the application-level Error event; with a
                        // Page sender this branch is skipped.
                        HttpApplication httpApp = sender as HttpApplication;
                        if (httpApp != null)
                        {
                            string s = httpApp.Context.Request.RawUrl;
                            // A failing Default.aspx is not redirected to itself; it falls through
                            // to the generic handling instead.
                            if (!s.EndsWith("Default.aspx", StringComparison.InvariantCultureIgnoreCase))
                            {
                                // Unlike the Default.aspx test above, these suffix checks are
                                // case-sensitive.
                                if (s.EndsWith("403.aspx") || s.EndsWith("404.aspx"))
                                {
                                    // Passing false does not end the response, so CompleteRequest
                                    // below is what skips the rest of the pipeline.
                                    httpApp.Response.Redirect("~/UnexpectedError.aspx", false);
                                }
                                else
                                {
                                    Trace.WriteLine("Redirect to Default.aspx from " + httpApp.Context.Request.RawUrl);
                                    httpApp.Response.Redirect("~/Default.aspx", false);
                                }

                                // This path returns without ClearError, so the last error stays
                                // set.
                                HttpContext.Current.ApplicationInstance.CompleteRequest();
                                return;
                            }
                        }
                    }

                    Trace.Write(LastError);
                    // Clearing the error stops ASP.NET from rendering its own error page.
                    HttpContext.Current.Server.ClearError();

                    if (LastError.InnerException != null)
                        LastException = LastError.InnerException;
                    else
                        LastException = LastError;

                    if (sender != null && (sender is HttpApplication || sender is Page))
                    {
                        HttpApplication httpApp = HttpContext.Current.ApplicationInstance;

                        string sUrl = httpApp.Context.Request.RawUrl;
                        // For example, RawUrl "/site/ASPX/Item.aspx?id=3" lowercases to find
                        // "/aspx/" at index 5, giving "/site/ASPX/UnexpectedError.aspx" with the
                        // original casing kept.
                        int index = sUrl.ToLower().IndexOf("/aspx/");
                        if (index >= 0)
                        {
                            sUrl = sUrl.Substring(0, index + "/aspx/".Length) + "UnexpectedError.aspx";
                        }
                        else
                        {
                            index = sUrl.ToLower().IndexOf("/admin/");
                            if (index >= 0)
                                sUrl = sUrl.Substring(0, index + "/admin/".Length) + "Error.aspx";
                        }

                        // The redirect happens only when a folder matched and the current URL does
                        // not already contain the error page, which avoids redirecting the error
                        // page onto itself; the t= file-time value makes each redirect URL
                        // distinct.
                        if (index >= 0 && httpApp.Context.Request.RawUrl.IndexOf(sUrl, StringComparison.InvariantCultureIgnoreCase) < 0)
                            httpApp.Context.Response.Redirect(sUrl + "?t=" + DateTime.Now.ToFileTimeUtc().ToString());
                    }
                }
            }
            catch
            {
            }
        }
    }
}
