/*
 * Keeps one process-wide SOAP client for the Corsa web service, reached through
 * corsaInstance.CorsaClient. On first use the private corsaClient getter builds the client from
 * HandlerSettings.ApiUrl and attaches a client certificate when HandlerSettings supplies one. On
 * every access it calls InitConnection if the client reports it is not connected. All of this runs
 * inside clientLock, so concurrent callers share one client and reconnect one at a time.
 * InitConnection logs connection failures instead of throwing, so callers get the client back even
 * after a failed connect. getTypeValues builds a fixed list of type/value pairs.
 */
using System;
using log4net;

namespace Dorneno.Kcs.Documents.Corsa
{
    using Dorneno.Kcs.Documents.Corsa.Corsa72WSSoap;

    /// <summary>
    /// Shared connection to the Corsa web service
    /// </summary>
    public sealed class CorsaServiceConnection
    {
        /// <summary>
        /// Lazy&lt;T&gt; in its default thread-safe mode runs the factory only once, even under
        /// concurrent first access, so the private constructor yields exactly one instance.
        /// </summary>
        private static readonly Lazy<CorsaServiceConnection> instance = new Lazy<CorsaServiceConnection>(() => new CorsaServiceConnection());
        /// <summary>
        /// Assigned only in the corsaClient getter under clientLock and never replaced afterwards
        /// in this class, so a later change to HandlerSettings.ApiUrl does not affect an existing
        /// client.
        /// </summary>
        private CORSA72WSSoapClient client;
        private readonly object clientLock = new object();
        private ILog logger = LogManager.GetLogger(typeof(CorsaServiceConnection));

        private CorsaServiceConnection()
        {
        }

        /// <summary>
        /// Provides the single instance of the service connection
        /// </summary>
        public static CorsaServiceConnection corsaInstance
        {
            get
            {
                return instance.Value;
            }
        }
        /// <summary>
        /// Creates the client, checks its connection and returns it in one locked section, so no
        /// caller sees a half-built client or races another caller's reconnect.
        /// </summary>
        private CORSA72WSSoapClient corsaClient
        {
            get
            {
                lock (clientLock)
                {
                    if (client == null)
                    {
                        client = new CORSA72WSSoapClient("CORSA72WSSoap", HandlerSettings.ApiUrl);
                        // A null certificate means the client connects without one; the
                        // certificate is read only when the client is first created.
                        System.Security.Cryptography.X509Certificates.X509Certificate2 clientCert = HandlerSettings.GetClientCertificate();
                        if (clientCert != null)
                        {
                            logger.Debug("Client certificate added before making connection.");
                            client.ClientCredentials.ClientCertificate.Certificate = clientCert;
                        }
                    }
                    // The connection is checked on every access, so a dropped session is
                    // re-established the next time any caller asks for the client.
                    if (!client.Connected())
                    {
                        InitConnection();
                    }
                    // Returned even if InitConnection failed, because that method catches and logs
                    // every exception.
                    return client;
                }
            }
        }

        public CORSA72WSSoapClient CorsaClient
        {
            get
            {
                return corsaClient;
            }
        }

        /// <summary>
        /// Initializes the document handlers connection with corsa.
        /// </summary>
        public void InitConnection()
        {
            // Expects client to already exist, which holds when called from the corsaClient
            // getter; a null client would land in the catch block and only be logged.
            try
            {
                string connectError = null;
                client.Connect(HandlerSettings.ApplicationId, HandlerSettings.ConnectionId, HandlerSettings.UserName,
                    HandlerSettings.Password, false, out connectError);
                // The service reports some failures through the out parameter rather than an
                // exception; a non-blank value is logged and the method still returns normally.
                if (!string.IsNullOrWhiteSpace(connectError))
                {
                    logger.Error("Corsa Webservice Connection error : " + connectError);
                }
            }
            catch (Exception ex)
            {
                logger.Error("Could not connect to Corsa Webservice.");
                logger.Error(ex);
            }
        }

        /// <summary>
        /// Builds a new ten-element array on each call, so a caller can change its copy without
        /// affecting others; the entries keep this fixed order.
        /// </summary>
        public TypeValue[] getTypeValues()
        {
            return new TypeValue[]
            {
                new TypeValue()
                {
                    Type= "V",
                    Value= "soort_id"
                },
                new TypeValue()
                {
                    Type= "V",
                    Value= "onderwerp",
                },
                new TypeValue()
                {
                    Type= "V",
                    Value= "reg_datum"
                },
                new TypeValue()
                {
                    Type= "R",
                    Value= "DocNaam"
                },
                new TypeValue()
                {
                    Type= "D",
                    Value= "LaatsteVersieExt"
                },
                new TypeValue()
                {
                    Type= "K",
                    Value= "zkdocid"
                },
                new TypeValue()
                {
                    Type= "K",
                    Value= "zkdoctyp"
                },
                new TypeValue()
                {
                    Type= "V",
                    Value= "poststuk_id"
                },
                new TypeValue()
                {
                    Type= "R",
                    Value= "SoortOms"
                },
                    new TypeValue()
                {
                    Type= "R",
                    Value= "Versiedat"
                }
                };

        }
    }

}
