// Stand-in for Owin, which is not served here: the application builder that a web part's Startup.Configuration is handed; a middleware is a Func<IOwinContext, Func<Task>, Task> (see Microsoft.Owin).
using System.Collections.Generic;

namespace Owin
{
    public interface IAppBuilder
    {
        IDictionary<string, object> Properties { get; }

        IAppBuilder Use(object middleware, params object[] args);

        IAppBuilder New();
    }
}
