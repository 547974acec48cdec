/*
 * Relative REST paths that UxDialer appends to HandlerSettings.ApiUrl after string.Format fills in
 * the placeholders.
 */
namespace Dorneno.Kcs.Phone.Unexus
{
    class APIPath
    {
        /// <summary>
        /// {0} takes the webhook unique id and {1} the callback URL, inserted as given.
        /// </summary>
        internal const string GENERIC_EVENT_CALLBACK = "/ucs-ws/generic/eventcallback/{0}?url={1}";

        internal const string USER_LOGIN = "/ucs-ws/users/{0}/login";
        internal const string USER_LOGOUT = "/ucs-ws/users/logout";

        /// <summary>
        /// Filled with the extension Id, while the other cti paths take the call's Id.
        /// </summary>
        internal const string CIT_DIAL = "/ucs-ws/cti/{0}/make";
        internal const string CIT_ANSWER = "/ucs-ws/cti/{0}/answer";
        internal const string CIT_HOLD = "/ucs-ws/cti/{0}/hold";
        internal const string CIT_UNHOLD = "/ucs-ws/cti/{0}/unhold";
        /// <summary>
        /// Unlike the other cti paths, this one carries a fixed clientType query.
        /// </summary>
        internal const string CIT_HANGUP = "/ucs-ws/cti/{0}/clear?clientType=Thirdparty";
        internal const string CIT_CONSULT = "/ucs-ws/cti/{0}/consultation";
        internal const string CIT_TRANSFER = "/ucs-ws/cti/{0}/transfer";
        internal const string CIT_BLINDTRANSFER ="/ucs-ws/cti/{0}/blindtransfer";
       
    }
}
