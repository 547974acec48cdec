using System;
using System.Net;
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;

namespace Dorneno.TorraDex
{
    /// <summary>
    /// This class implements a custom proxy with credential support.
    /// This is implemented to be independent of the Dorneno application,
    /// because there are some environments where the MideTecProxy is not
    /// used (Asset, ProVisus).
    /// </summary>
    public class AuthenticatedProxy : IWebProxy
    {
        #region Attributes
        private App m_app;
        private ICredentials m_credentials;
        private Uri m_uriProxyAddress;
        #endregion
        //=================================================================================
        #region Constructor
        /// <summary>
        /// Constructor that will automatically load configuration data from the
        /// Dorneno configuration. Add support for user/password credentials.
        /// Example:
        /// <PROXY>http://proxy.example:80</PROXY>
        /// <PROXYUSER>proxyuser</PROXYUSER>
        /// <PROXYPASSWORD>proxypassword</PROXYPASSWORD>
        /// </summary>
        public AuthenticatedProxy()
        {
            // A blank or missing PROXY setting leaves the address null, so GetProxy returns null
            // for every destination and requests go out directly.
            if (!string.IsNullOrEmpty(App.Config.Proxy))
            {
                m_uriProxyAddress = new Uri(App.Config.Proxy);
                // Credentials are attached only when a user name is configured; otherwise the
                // request goes out through the proxy without a login.
                if (App.Config.ProxyUser.Length > 0)
                {
                    m_credentials = new NetworkCredential(App.Config.ProxyUser, App.Config.ProxyPassword);
                }
                // Expect100Continue is turned off process-wide for every request, not just the
                // ones sent through this proxy.
                ServicePointManager.Expect100Continue = false;
            }
            // This flag is set even when no proxy address is configured, so it records that the
            // proxy was built, not that one is in use.
            App.Config.WebProxyConfigured = true;
        }
        #endregion
        //=================================================================================
        #region Properties
        /// <summary>
        /// Implement this property for the IWebProxy interface
        /// </summary>
        public ICredentials Credentials
        {
            get { return m_credentials; }
            set { m_credentials = value; }
        }

        /// <summary>
        /// Implement this property for the IWebProxy interface
        /// </summary>
        /// <param name="destination"></param>
        /// <returns></returns>
        public Uri GetProxy(Uri destination)
        {
            // The same address is returned for every destination. Hosts that skip the proxy are
            // picked out by IsBypassed, not here.
            return m_uriProxyAddress;
        }

        /// <summary>
        /// Implement this property for the IWebProxy interface
        /// </summary>
        /// <param name="host"></param>
        /// <returns></returns>
        public bool IsBypassed(Uri host)
        {
            // Loopback hosts never go through the proxy.
            if (host.IsLoopback)
            {
                return true;
            }
            // check if ServiceHost should be bypassed for the proxy
            string sBypass = Geo.MapLayer.BypassProxyWfsServiceHosts(App);
            // The setting is a "|" separated host list. Wrapping both the list and the host in "|"
            // makes only whole entries match, so "a.b" matches "x|a.b|y" but not "xa.b". The match
            // ignores case, and an empty list bypasses nothing.
            return (sBypass.Length > 0 && ("|" + sBypass + "|").IndexOf("|" + host.Host + "|", System.StringComparison.InvariantCultureIgnoreCase) >= 0);
        }
        /// <summary>
        /// Get the App object. The memory is stored in m_app
        /// </summary>
        /// <returns></returns>
        protected App App
        {
            get
            {
                // The application object is looked up on first use and then kept for the life of
                // this proxy.
                if (m_app == null) m_app = CommonShared.DornenoApp;
                return m_app;
            }
        }
        #endregion
    }
}
