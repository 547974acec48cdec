using System.ServiceModel;
using System.ServiceModel.Channels;

namespace Dorneno.Integrations.VelviVia
{
    /// <summary>
    /// The shared client secret between Connect and the services that Connect calls (its event
    /// handlers, its external data services). A service that hands Connect its credentials takes
    /// the secret on (SetAuthenticationParameter); a later call from Connect is accepted when it
    /// carries that secret in its ClientSecret header (ValidateClient).
    /// </summary>
    public static class DornenoAuthentication
    {
        public const string HeaderName = "ClientSecret";
        public const string HeaderNamespace = "www.dorneno.com/services";

        private static string clientSecret;

        /// <summary>
        /// Takes the secret on; true when there is one, so that no password need be handed over.
        /// A service (isService) puts it on its reply as well.
        /// </summary>
        public static bool SetAuthenticationParameter(string secret, bool isService)
        {
            if (string.IsNullOrWhiteSpace(secret))
                return false;
            clientSecret = secret;
            if (isService && OperationContext.Current != null)
                OperationContext.Current.OutgoingMessageHeaders.Add(MessageHeader.CreateHeader(HeaderName, HeaderNamespace, secret));
            return true;
        }

        /// <summary>
        /// True when the current call carries the secret that was taken on.
        /// </summary>
        public static bool ValidateClient()
        {
            var context = OperationContext.Current;
            if (context == null || string.IsNullOrEmpty(clientSecret))
                return false;
            var index = context.IncomingMessageHeaders.FindHeader(HeaderName, HeaderNamespace);
            return index >= 0 && context.IncomingMessageHeaders.GetHeader<string>(index) == clientSecret;
        }
    }
}
