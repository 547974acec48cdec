/*
 * Builds a private service container only to get an IHttpClientFactory, then creates one
 * authentication object from the configured URL and client credentials. Both service clients
 * receive that same authentication object and factory. The Collaboration and Platform clients are
 * created on first access and cached in fields. Building the collaboration client reads Platform,
 * so accessing Collaboration first also creates the platform client.
 */
using System;
using System.Net.Http;
using Microsoft.Extensions.DependencyInjection;
using Dorneno.Platform.Identity;
using Dorneno.Collaboration;
using Dorneno.Platform.Client;

namespace Dorneno.Platform.SDK
{
    public class Client
    {
        private readonly ServiceProvider serviceProvider;
        private readonly IHttpClientFactory httpClientFactory;

        private readonly IPlatformAuthentication platformAuthentication;

        public ConfigurationOptions Configuration {get; private set; }

        public Client(ConfigurationOptions options)
        {
            // Null options are rejected before any container or authentication object is built.
            if (options == null) throw new ArgumentNullException(nameof(options));

            Configuration = options;

            // The container registers nothing but the HTTP client factory and is kept in a field
            // for the lifetime of this client.
            serviceProvider = new ServiceCollection()
                .AddHttpClient()
                .BuildServiceProvider();

            httpClientFactory = serviceProvider.GetService<IHttpClientFactory>();

            // Created once here, so every service client this instance hands out shares one
            // authentication object.
            platformAuthentication = new PlatformAuthentication(
                Configuration.PlatformUrl, 
                new PlatformClientApplication(Configuration.ClientID, Configuration.ClientSecret), 
                httpClientFactory);

        }

        private CollaborationClient collaborationClient;

        public CollaborationClient Collaboration
        {
            get
            {
                // After the first call the cached instance is returned unchanged.
                if (collaborationClient == null) {

                    // Reading Platform here creates and caches the platform client if it does not
                    // exist yet, so both clients end up with one PlatformClient instance.
                    collaborationClient = new CollaborationClient(
                        Configuration.PlatformUrl,
                        Configuration.SourceFriendlyName,
                        platformAuthentication, httpClientFactory,
                        Platform);

                }
                return collaborationClient;
            }
        }

        private PlatformClient platformClient;

        public PlatformClient Platform
        {
            get
            {
                if (platformClient == null)
                {
                    platformClient = new PlatformClient(
                        Configuration.PlatformUrl,
                        platformAuthentication, httpClientFactory);

                }
                return platformClient;
            }
        }
    }
}
