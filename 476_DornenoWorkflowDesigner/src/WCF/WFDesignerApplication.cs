using System;
using System.Web;
using Dorneno.EvdaBex;
using Dorneno.QuanoBex;

namespace Dorneno.Workflow.Designer.WCF
{
	/// <summary>
	/// The designer service's web application (Global.asax). The service works on
	/// QuanoBexGlobal.Application; here that is the engine of the signed-in user of the request,
	/// opened on the site's settings (Web.config) and closed when the request ends.
	/// </summary>
	public class WFDesignerApplication : HttpApplication
	{
		protected void Application_PostAuthenticateRequest(object sender, EventArgs e)
		{
			HttpContext ctx = HttpContext.Current;
			if (ctx != null && ctx.User != null && ctx.User.Identity.IsAuthenticated)
			{
				QuanoBexGlobal.Application = DornenoGlobal.GetWebAppObject(ctx, "WFDESIGNER", ctx.User.Identity.Name, 0, DornenoGlobal.WebAppCacheProperties.userAuthenticated);
			}
		}
	}
}
