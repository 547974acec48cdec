// The application of a web request, which the web handlers (179's WFS service) ask for and the first commit declares
// nowhere; written from those callers.
using System;
using System.Web;
using System.Web.Configuration;
using Dorneno.DornenoApp;

namespace Dorneno.EvdaBex
{
	public static partial class CommonWeb
	{
		private const string AppItemKey = "Dorneno.DornenoApp.App";

		/// <summary>The request's application, opened once per request from the web application's settings (CONNECT,
		/// CONNECTUID, CONNECTPWD...) and closed when the request ends.</summary>
		public static App GetDornenoApp(HttpContext context)
		{
			App app = context.Items[AppItemKey] as App;
			if (app == null)
			{
				app = new App(WebConfigurationManager.AppSettings);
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
