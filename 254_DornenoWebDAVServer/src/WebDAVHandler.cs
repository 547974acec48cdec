/*
 * Entry point for each WebDAV HTTP request. ProcessRequest stores the context and answers 403 when
 * the server's validation failed, then returns early if a redirect is already set. For a known
 * user it picks a method-specific handler from GetHandler and runs it. Subclasses supply the App
 * and the path and key lookups these handlers call. Without a user name only a path ending in
 * /DIAG is answered, others get 401, and exceptions become 500.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Web;
using System.Web.Caching;
using System.Web.SessionState;

using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;

using Dorneno.WebDAV.Server.Handler;
using Dorneno.TorraDex;

namespace Dorneno.WebDAV.Server
{
	public abstract class WebDAVHandler : IHttpHandler
	{
		public abstract App App {get;}
		public abstract IWebDavItem GetItemFromPath(string sPath);
		public abstract IWebDavItem GetItemFromKey(string sItemKey);

		/// <summary>
		/// Holds the current request's context; handlers read it through the Context property.
		/// </summary>
		private HttpContext m_Context = null;

		public void ProcessRequest(HttpContext context)
		{
			Trace.WriteLine(context.Request.RequestType + " " + context.Request.Path);
			
			m_Context = context;

			BaseDAVHandler handler = null;

			try
			{
                string remoteIP = DornenoGlobal.GetRemoteIP(m_Context);
                string userName = App.User.UserName;

                // Validation failure is only known for Server instances; other subclasses never
                // fail here.
                bool isFailed = this is Server && ((Server)this).ValidationFailed;

                // Mono's Response.Redirect clears IsRequestBeingRedirected when it returns; the redirect location stays set.
                if (!isFailed && (System.Web.HttpContext.Current.Response.IsRequestBeingRedirected || System.Web.HttpContext.Current.Response.RedirectLocation != null))
                {
                    // Request is being redirected, and already executed. Cannot do it again.
                    return;
                }

                if(isFailed)
				{
					// The rejected user name is taken from the server so the trace records who was
					// refused.
					userName = ((Server)this).ValidationFaliedUserName;
					Trace.WriteLine("403: validation failed for " + userName + " IP " + remoteIP);
                    CommonShared.SetResponseStatus(m_Context, "403 Forbidden", 403); 
                    return;
				}

                // An empty user name means the request is unauthenticated, so no handler runs.
                if (userName.Length > 0)
				{

					// Get correct handler
					handler = GetHandler();

					// Handle request		
					handler.Execute();
				}
				else if(context.Request.Path.ToUpper().EndsWith("/DIAG"))
                {
					m_Context.Response.Write("Dorneno WebDav Server running for " + App.Config.MideTecSite);
					m_Context.Response.StatusCode = 200;
					m_Context.Response.StatusDescription = "OK";
				}
				else
				{
					Trace.WriteLine("401 Unauthorized " + context.Request.Url.AbsoluteUri);
					m_Context.Response.Status = "401 Unauthorized";
				}
				
			}
			catch(Exception e) 
			{
				Trace.WriteLine(e);
				Trace.WriteLine("500 Internal Server Error " + context.Request.Url.AbsoluteUri);
				m_Context.Response.Status = "500 Internal Server Error";
			}
			finally 
			{
				// Aggressively dispose handler, if possible
				IDisposable disposable = this as IDisposable;
				// The handler disposes itself after every request, whatever the outcome, if it is
				// disposable.
				if(disposable != null)
					disposable.Dispose();
			}
		}

		public bool IsReusable
		{
			// Returning false keeps ASP.NET from reusing an instance, so m_Context belongs to a
			// single request.
			get {return false;}
		}

        /// <summary>
        /// ServerIPs and ServerUsers are matched by index: the first IP mask that matches returns
        /// the user at the same index. The loop stops at that match even when the user entry is
        /// missing or empty, which gives an empty result.
        /// </summary>
        private string LookupUserFromIP(string sIPAddress)
        {
            string sLookedUpname = string.Empty;
            try
            {
                if ((Server.ServerIPs != null) && (Server.ServerIPs.Length > 0))
                {
                    for (int i = 0; i != Server.ServerIPs.Length; i++)
                    {
                        if (App.CheckIPMask(Server.ServerIPs[i].ToString().Trim(), sIPAddress, false))
                        {
                            if (
                                (Server.ServerUsers != null)
                                && (Server.ServerUsers.Length > i)
                                && (Server.ServerUsers[i].Length > 0)
                            )
                                sLookedUpname = Server.ServerUsers[i].ToString().Trim();
                            break;
                        }
                    }
                }
            }
            catch { }
            Trace.WriteLine("WebDAVHandler.LookupUserFromIP(" + sIPAddress + ") - return value =" + sLookedUpname);
            return sLookedUpname;
        }
		private string CheckAuthorisedUser(string sIPAddress, string sLogonUser)
		{
			string sAdLoginName = string.Empty;
			string sDomain = string.Empty;
			try
			{
				int iDomainSeparator = sLogonUser.LastIndexOf("\\");
				if (iDomainSeparator > 0 && iDomainSeparator != sLogonUser.Length)
				{
					sAdLoginName = sLogonUser.Substring(iDomainSeparator + 1, sLogonUser.Length - iDomainSeparator - 1).ToUpper();
					sDomain = sLogonUser.Substring(0, iDomainSeparator);
				}

				// Chek blocking
				if (Server.UserIPMask.Length > 0 && !App.CheckIPMask(Server.UserIPMask, sIPAddress))
					sAdLoginName = string.Empty;

				// Check domain
				if (Server.UserDomain.Length > 0 && string.Compare(sDomain, Server.UserDomain, true) != 0)
					sAdLoginName = string.Empty;
			} 
			catch(Exception e) {Trace.WriteLine(e);}
	
			return sAdLoginName;
        }

		#region Creator of handlers	

		private BaseDAVHandler GetHandler()
		{
			// The method name is compared upper-cased, and any method not listed falls to
			// DefaultDAVHandler.
			switch(m_Context.Request.RequestType.ToUpper())
			{
				case "OPTIONS":
					return new OptionsDAVHandler(this);

				case "PROPFIND":
					return new PropfindDAVHandler(this);
				
				case "GET":
					return new GetDAVHandler(this);

				case "PUT":
					return new PutDAVHandler(this);
				
				case "LOCK":
					return new LockDAVHandler(this);

				case "UNLOCK":
					return new UnlockDAVHandler(this);

				case "PROPPATCH":
					return new ProppatchDAVHandler(this);

				case "MKCOL":
					return new MkcolDAVHandler(this);

				case "MOVE":
					return new MoveDAVHandler(this);

				case "COPY":
					return new CopyDAVHandler(this);

				case "DELETE":
					return new DeleteDAVHandler(this);

				case "VERSION-CONTROL":
					return new VersionControlDAVHandler(this);

				case "CHECKIN":
					return new CheckInDAVHandler(this);

				case "CHECKOUT":
					return new CheckOutDAVHandler(this);

				case "SEARCH":
					return new SearchDAVHandler(this);

				case "REPORT":
					return new ReportDAVHandler(this);

				case "HEAD":
					return new HeadDAVHandler(this);

				default:
					return new DefaultDAVHandler(this);
			}

		}

		#endregion

		protected WebDAVHandler()
		{
		}

		public HttpContext Context
		{
			get {return m_Context;}
		}

	}
}
