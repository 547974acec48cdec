using System;
using System.Web;
using System.IdentityModel.Tokens;
using System.IdentityModel.Claims;
using System.Xml.Serialization;

namespace Dorneno.ADFS
{
    public enum LoginResult
    {
        /// <summary>
        /// Negative values mark logouts and zero marks success, so positive values are failure or
        /// redirect outcomes.
        /// </summary>
        ForcedLogOut = -2,
        LogOut = -1,
        Success = 0,
        /// <summary>
        /// Later members take implicit consecutive values from one, so inserting one renumbers the
        /// rest.
        /// </summary>
        InvalidUsername,
        InvalidPassword,
        AccountLocked,
        None,
        Exception,
        PasswordExpired,
        FirstTimeRedirect,
        TabletAppModeDenied,
        NotAJoinNowUser,
        LoginFallbackNotAllowed,
        CannotCreateJoinUser,
        UserNotAllowedAccessToJoin,
        UserMustBeAdmin,
        WillCreateUser,
        CooldownInProgress,
        ConnectUserNotAllowedToLogin,
        Fallbacked,
        LoginFallbackFailedOnException,
        NoLoginCertificates,
        // The outcomes the sites (319's CommonShared, the DDC service) tell apart besides.
        Validated,
        LoginNotValid,
        LoginValidPasswordExpired,
        UserDisabled,
        AutoLogout,
        SessionStateChanged,
        DifferentSessionData,
        InvalidSingleLogon,
        NotDornenoDirect,
        NotDornenoDirectButAllowed,
        ClaimNotFound,
        CouldNotDecodeUserClaims,
        NoUserClaimsNoFallback,
        IdpProblem,
        IdpCommunicationFailure,
        IdpInvalidSignatureCertificate,
        IdpInvalidSignatureMethod,
        IdpKMSIUpdateRequired,
        // the identity provider's challenge did not come back with a signed-in user
        ChallengeFailure,
        // the management site (395): a federated sign-in that names no engine user
        NoAdfsLogin,
        // the MideTec site (011): signed in, but the policy must be accepted first
        InvalidAndAcceptPolicy,
        // other names
        Nothing = None,
        LogOff = LogOut,
        OK = Success,
        ResultOk = Validated,
        DornenoLogout = LogOut,
        SessionExpired = AutoLogout,
        NotDornenoUser = UserMustBeAdmin,
        AccessToAdministratorApplicationDenied = UserMustBeAdmin,
        NotAllowedToLogin = ConnectUserNotAllowedToLogin,
        // the MideTec site's (011) names
        User_Authenticated = Success,
        UserNameNotFoundOrNotActive = InvalidUsername,
        LoginNotAllowed = ConnectUserNotAllowedToLogin,
        TabletDeniedRights = TabletAppModeDenied,
        CooldownLockout = CooldownInProgress,
        InsufficientPermissionsForTemplateEditor = UserMustBeAdmin,
        PendingAuthentication = WillCreateUser
    }

    /// <summary>
    /// How the current user was authenticated.
    /// </summary>
    public enum AuthenticationType
    {
        NotAuthenticated,
        Forms,
        Federation,
        JWT,
        Unknown,
        Oidc = JWT,
        None = NotAuthenticated
    }
}
