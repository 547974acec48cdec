using System.Web.Http;

namespace Dorneno.Integration.StUFZKN.ReceptionService
{
    /// <summary>
    /// Provides a static method for registering WebApi settings.
    /// </summary>
    public static class WebApiConfig
    {
        /// <summary>
        /// Registers routing settings.
        /// </summary>
        /// <param name="config">The configuration.</param>
        public static void Register(HttpConfiguration config)
        {
            // Only attribute routes are registered, so an action is reachable only through its
            // [Route] attribute, with no convention-based route table behind it.
            config.MapHttpAttributeRoutes();
        }
    }
}
