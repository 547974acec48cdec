/*
 * Holds the client ID and secret sent in token requests, which the constructor sets once without
 * checks.
 */
namespace Dorneno.Platform.Identity
{
    public class PlatformClientApplication
    {
        public string ID { get; private set; }

        public string Secret { get; private set; }

        public PlatformClientApplication(string clientID, string clientSecret)
        {
            this.ID = clientID;
            this.Secret = clientSecret;
        }
    }
}
