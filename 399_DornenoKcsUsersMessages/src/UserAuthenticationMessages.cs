using System;
using System.Security.Permissions;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Users.Messages
{
    /// <summary>
    /// Authentication request.
    /// </summary>
    [Serializable]
    [SchemaAttribute(ClassType.Response)]
    [NoAuthenticationRequired]
    public class AuthenticationRequest : Message
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public AuthenticationRequest()
        {
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="userName">the user name.</param>
        /// <param name="password">The password of the user.</param>
        public AuthenticationRequest(string userName, string password)
        {
            // Only the user name and password are set here; RememberMe, single sign-on and the
            // application name stay at their defaults unless assigned afterwards.
            this.UserName = userName;
            // Password in clear text within the request message.
            this.Password = password;
        }

        /// <summary>
        /// Gets or sets a value indicating whether login information of the user must be remembered.
        /// </summary>
        public bool RememberMe { get; set; }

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

        /// <summary>
        /// Gets or sets the application name type.
        /// </summary>
        public ApplicationName ApplicationName { get; set; }
    }

	/// <summary>
    /// Authentication response..
	/// </summary>
	[Serializable]
	[SchemaAttribute(ClassType.Response)]
	[NoTransaction]
	[NoAuthenticationRequired]
	[Domain(EntityFqdn.User ,MessageActionType.LogOn)]
	[Domain(EntityFqdn.User,MessageActionType.LogOnTimeBased)]
	public class AuthenticationResponse : Message
	{
		/// <summary>
		/// Constructor.
		/// </summary>
        public AuthenticationResponse()
        {
        }

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="authenticationResult">Authentication result.</param>
		/// <param name="errorMessage">Authentication error message.</param>
		/// <param name="userName">The user name.</param>
		public AuthenticationResponse(AuthenticationResult authenticationResult, string errorMessage, string userName)
		{
			// A failed log-on is described by both Result and ErrorMessage; callers should check
			// Result rather than the presence of a message.
			this.Result = authenticationResult;
			// Text shown or logged for a failed log-on; it is not marked ContentToBeLogged, unlike
			// UserName and Result.
			this.ErrorMessage = errorMessage;
            // Echoes the name that was tried, so a failure can still be attributed to a user.
            this.UserName = userName;
        }

        /// <summary>
        /// Gets or sets the User Name.
        /// </summary>
        [ContentToBeLogged]
        public string UserName { get; set; }

        /// <summary>
        /// Password property. This has been added to check password change
        /// requirement in authentication.
        /// </summary>
        public string Password { get; set; }
        
        /// <summary>
        /// Gets or sets the type of log on.
        /// </summary>
        public LogOnTypeOption LogOnType { get; set; }

		/// <summary>
        /// Gets or sets the Result.
		/// </summary>
        [ContentToBeLogged]
		public AuthenticationResult Result { get; set; }

        /// <summary>
        /// gets or sets the cookie expiry time for client cache.
        /// </summary>
        public DateTime CookieExpiry { get; set; }

        /// <summary>
        /// Gets or sets the remember me time stamp session identifier.
        /// </summary>
        public string RememberMeTimestampSessionIdentifier { get; set; }

        /// <summary>
        /// Application version number.
        /// </summary>
        public string ApplicationVersionNumber { get; set; }

		/// <summary>
        /// Gets or sets the ErrorMessage.
		/// </summary>
		public string ErrorMessage { get; set; }

        /// <summary>
        /// Gets or sets the Privilege Data.
        /// </summary>
        public string PrivilegeData { get; set; }

        /// <summary>
        /// Gets or ses the sessiontoken.
        /// </summary>
        public SessionToken SessionToken { get; set; }
    }
}
