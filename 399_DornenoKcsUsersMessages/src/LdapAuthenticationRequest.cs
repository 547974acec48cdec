using System;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;

namespace Dorneno.Kcs.Users.Messages
{
    /// <summary>
    /// Ldap Authentication request.
    /// </summary>
    [SchemaAttribute(ClassType.Response)]
    [Serializable]
    public class LdapAuthenticationRequest : Message
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public LdapAuthenticationRequest()
        {
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="userName">the user name.</param>
        /// <param name="password">The password of the user.</param>
        public LdapAuthenticationRequest(string userName, string password)
        {
            // Directory log-on uses the same name and password pair as the normal
            // AuthenticationRequest but without the remember-me flag or application name.
            this.UserName = userName;
            // Password in clear text, passed on for directory verification.
            this.Password = password;
        }

        /// <summary>
        /// Gets or sets the user id.
        /// </summary>
        public string UserName { get; set; }

        /// <summary>
        /// Gets or sets the password.
        /// </summary>
        public string Password { get; set; }

        /// <summary>
        /// Gets or sets the remember me time stamp session identifier.
        /// </summary>
        public string RememberMeTimestampSessionIdentifier { get; set; }

         /// <summary>
        /// Gets or sets a value indicating whether this is a single sign on authentication.
        /// </summary>
        public bool IsSingleSignOnAuthentication { get; set; }
    }
}
