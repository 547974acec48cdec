// The Join management Web API's start, which no file held: when the site starts, the controllers' routes
// (WebApiConfig with 065's Routes: adminapi/{controller}/{id}...) are registered, as the controllers' WebApiConfig says.
using System.Web.Http;

namespace Dorneno.Join.Management.Controllers
{
  public class WebApiApplication : System.Web.HttpApplication
  {
    protected void Application_Start()
    {
      GlobalConfiguration.Configure(WebApiConfig.Register);
    }
  }
}
