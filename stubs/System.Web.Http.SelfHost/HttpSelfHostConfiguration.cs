// Stand-in for System.Web.Http.SelfHost, which is not served here: a Web API configuration for a base address served by HttpSelfHostServer.
using System;

namespace System.Web.Http.SelfHost
{
    public class HttpSelfHostConfiguration : HttpConfiguration
    {
        public HttpSelfHostConfiguration(string baseAddress)
            : this(new Uri(baseAddress))
        {
        }

        public HttpSelfHostConfiguration(Uri baseAddress)
            : base(new HttpRouteCollection(baseAddress.AbsolutePath))
        {
            BaseAddress = baseAddress;
        }

        public Uri BaseAddress { get; private set; }
    }
}
