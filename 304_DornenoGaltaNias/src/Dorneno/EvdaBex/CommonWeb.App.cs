// The application of a web request, which the web handlers (179's WFS service) and pages (197) ask for and the first
// commit declares nowhere; written from those callers.
using System;
using System.Web;
using System.Web.Configuration;
using Dorneno.DornenoApp;

namespace Dorneno.EvdaBex
{
	public static partial class CommonWeb
	{
		private const string AppItemKey = "DornenoApp";

		/// <summary>The request's application, opened once per request from the web application's settings (CONNECT,
		/// CONNECTUID, CONNECTPWD...), working for the signed-in user, and closed when the request ends; null outside a
		/// request.</summary>
		public static App GetDornenoApp(HttpContext context)
		{
			if (context == null)
				return null;
			App app = context.Items[AppItemKey] as App;
			if (app == null)
			{
				app = new App(WebConfigurationManager.AppSettings);
				if (context.User != null && context.User.Identity.IsAuthenticated)
					app.User = new DornenoUser(app, context.User.Identity.Name);
				context.Items[AppItemKey] = app;
				HttpApplication web = context.ApplicationInstance;
				if (web != null)
				{
					EventHandler onEnd = null;
					onEnd = (sender, e) => { web.EndRequest -= onEnd; app.Dispose(); };
					web.EndRequest += onEnd;
				}
			}
			return app;
		}
	}
}
