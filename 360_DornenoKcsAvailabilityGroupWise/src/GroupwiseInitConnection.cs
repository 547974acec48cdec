/*
 * Logs in to GroupWise with plain-text credentials and caches the login response in a static
 * field, so every later call returns the cached response whatever credentials it is given. The
 * login request goes through the static binding exposed by a throwaway GroupWiseHelper, which is
 * the same binding that later carries the session.
 */
using log4net;

namespace Dorneno.Kcs.Availability.GroupWise
{
    public sealed class GroupwiseInitConnection
    {
        private static ILog _logger;

        static loginResponse _loginResponse = null;

        public GroupwiseInitConnection()
        {
            _logger = LogManager.GetLogger(typeof(GroupwiseInitConnection));
        }

        public loginResponse AuthenticationLoginConnection(string logonName, string password)
        {
            // A null response leaves the cache empty, so the next call tries to log in again. A
            // response that carries a problem status is cached and reused.
            if (_loginResponse == null)
            {
                var groupWiseHelper = new GroupWiseHelper();
                if (groupWiseHelper.Binding != null)
                {
                    _logger.Debug("Initializing Response ....");
                    // Authentication.
                    var input2 = new loginRequest();
                    var auth = new PlainText();
                    auth.username = logonName;
                    auth.password = password;

                    input2.auth = auth;
                    _loginResponse = groupWiseHelper.Binding.loginRequest(input2);
                    _logger.Debug("Done with Initializing Response ....");
                }

            }

            return _loginResponse;
        }
    }
}
