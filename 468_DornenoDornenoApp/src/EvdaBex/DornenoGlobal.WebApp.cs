// The application of a web request for a named user, which the web services (the ZGW APIs, Connect's WCF services, the
// TorraDex web services) ask DornenoGlobal for and the first commit declares nowhere.
using System;
using System.Web;
using System.Web.Configuration;
using Dorneno.DornenoApp;

namespace Dorneno.EvdaBex
{
	public static partial class DornenoGlobal
	{
		/// <summary>How the application of GetWebAppObject is kept: for the request (Default), or for the request of a
		/// user whom the caller has authenticated (userAuthenticated).</summary>
		public enum WebAppCacheProperties
		{
			Default,
			userAuthenticated,
			// Connect's services (209) ask for these; the application is kept for the request either way.
			ModulesAndMetadata,
			AppSettings,
			// The ZTC computer actions (303) ask for these; likewise kept for the request.
			Environment,
			Databases,
			Tables,
			// The membership and personalization providers (454) ask for these; kept for the request either way.
			DoNotUseAppId,
			DoNotUseAccind,
			// The DDC service (319) asks for the user's language with it; the application reads it from the user either way.
			IncludeLanguage,
			// The TorraDex site (012) asks for these; likewise kept for the request.
			CacheUserVars,
			CustomCatchment,
			// The WebDAV server (254) asks for these; likewise kept for the request.
			IncludePasswordChanges,
			UseCache,
			// The MideTec site (011) asks for these; likewise kept for the request.
			HttpCache,
			CMSRegistration,
			UserOnly,
			All
		}

		/// <summary>The application of the request under the application name, signed in as no named user.</summary>
		public static App GetWebAppObject(HttpContext context, string sAppName, WebAppCacheProperties cacheProperties)
		{
			return GetWebAppObject(context, sAppName, string.Empty, 0, cacheProperties);
		}

		/// <summary>The application of the request for the user: opened on the web site's settings, signed in as the user and
		/// kept in the request's items under the application name and the user until the request ends (then closed). The
		/// access mode (App.AccessMode) is the caller's wish; the application opens the database as it always does.</summary>
		public static App GetWebAppObject(HttpContext context, string sAppName, string sUserName, int iAccessMode, WebAppCacheProperties cacheProperties)
		{
			string sKey = "DornenoWebApp|" + sAppName + "|" + (sUserName ?? string.Empty).ToUpperInvariant();
			App app = context == null ? null : context.Items[sKey] as App;
			if (app != null)
				return app;
			app = new App(WebConfigurationManager.AppSettings);
			app.User = new DornenoUser(app, sUserName);
			if (context != null)
			{
				context.Items[sKey] = app;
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
