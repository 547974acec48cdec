using System;
using System.Configuration;
using System.Web;
using System.Web.UI;
using System.Web.Http;
using System.Web.Http.WebHost;
using Dorneno.ADFS;
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using Dorneno.QuanoBex;
using Dorneno.TorraDex;
using System.Threading;
using System.Xml.Linq;
using Dorneno.Join.Management.Controllers;
using Newtonsoft.Json;

namespace QuanoBex
{
	public class Global : HttpApplication
	{
		public static AdfsConfig AdfsConfig
		{
			get
			{
				// Reading this property initializes the ADFS global config first whenever USEADFS
				// is on.
				if (UseAdfs) CommonShared.InitializeAdfsGlobalConfig();
				return AdfsConfig.GlobalConfig;
			}
		}

		private static bool UseAdfs
		{
			get { return DornenoGlobal.ConvertNullToBool(ConfigurationSettings.AppSettings["USEADFS"]); }
		}

		protected void Application_Start(object sender, EventArgs e)
		{
			App.ConfigureTracing();

			CommonShared.UpdateWebConfigFromAppSettings();

			// Validators emit their own script instead of relying on the jQuery unobtrusive mode (Mono's System.Web has no
			// such mode: its validators always do).
			if (typeof(Page).Assembly.GetType("System.Web.UI.ValidationSettings") != null)
				SetValidationMode();

			//Configure the custom WAP providers and account manager
			if (UseAdfs) CommonShared.AdfsApplicationStart();
			WelteRia.RegisterLogin.InitializeFromAppSettings();
			// Configure API controllers
			GlobalConfiguration.Configure(WebApiConfig.Register);
			// Reference loops are ignored and the XML formatter is removed, so Web API answers
			// only in JSON and loops in object graphs do not throw.
			GlobalConfiguration.Configuration.Formatters.JsonFormatter.SerializerSettings.ReferenceLoopHandling = ReferenceLoopHandling.Ignore;
			GlobalConfiguration.Configuration.Formatters.Remove(GlobalConfiguration.Configuration.Formatters.XmlFormatter);
			GlobalConfiguration.Configuration.EnsureInitialized();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static void SetValidationMode()
		{
			ValidationSettings.UnobtrusiveValidationMode = UnobtrusiveValidationMode.None;
		}

		protected void Application_AuthenticateRequest(object sender, EventArgs e)
		{
			if (UseAdfs) CommonShared.HandleAdfsAuthenticateRequest(Global.AdfsConfig, Request, Response, User);

			// Block not needed xsrf requests.
			if (!CommonShared.VerifyXSRFTokens())
			{
				// The delay before rejecting slows repeated tries against the authentication
				// ticket.
				System.Threading.Thread.Sleep(250); //prevents bruteforcing of authentication ticket.
				throw new HttpException(401, "Unauthorized");
			}
		}

		protected void Application_PostAuthenticateRequest(object sender, EventArgs e)
		{
			// The pages and services work on QuanoBexGlobal.Application: the request's engine, for its signed-in user (as
			// the workflow designer's service sets it).
			QuanoBexGlobal.Application = CommonShared.DornenoApp;
		}

		protected void Application_Error(object sender, EventArgs e)
		{
			if(UseAdfs) CommonShared.ClassicPipelineRedirect(Request, Response, User, false);
		}

		protected void Application_PreSendRequestHeaders(Object source, EventArgs e)
		{
			CommonWeb.ForceLogout((App)null);
            
		}

		protected void Application_EndRequest(object sender, EventArgs e)
		{
			DornenoGlobal.WriteHeadersForSecureConnection(Request, Response);
			DornenoGlobal.SecureAllCookies(Request, Response, false);
			DornenoGlobal.SetCookieSameSite(Request);
		}
	}
}
