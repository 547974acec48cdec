using System;
using System.Linq;
using System.IO;

namespace Dorneno.Kcs.PrerequisiteCheck
{
    using System.Data;
    using System.Net;
    using System.Net.Sockets;

    using Dorneno.Kcs.Setup.Common;

    using NHibernate;
    using NHibernate.Cfg;
    using NHibernate.Dialect;
    using NHibernate.Driver;
    using NHibernate.Connection;
    using NHibernate.AdoNet;
    using System.Net.Security;
    using System.Security.Cryptography.X509Certificates;

    /// <summary>
    /// Shared helpers for the pre-install checks: reachability probes over TCP and HTTP, non-empty
    /// value checks, and test connections to SQL Server, Oracle and MySQL through NHibernate.
    /// </summary>
    public static class Global
    {
        /// <summary>
        /// Check the tcp connectivity
        /// </summary>
        /// <param name="server">Specify the server</param>
        /// <param name="port">Specify the port</param>
        /// <returns></returns>
        public static bool CheckTcpConnectivity(string server, int port)
        {
            // Passing null means errors are not recorded, and only the boolean result reports the
            // failure.
            return CheckTcpConnectivity(server, port, null);
        }

        /// <summary>
        /// Check the tcp connectivity
        /// </summary>
        /// <param name="server">Specify the server</param>
        /// <param name="port">Specify the port</param>
        /// <param name="connectErrors">Specify the errors</param>
        /// <returns></returns>
        public static bool CheckTcpConnectivity(string server, int port, StringWriter connectErrors)
        {
            // An InterNetwork socket uses IPv4 only, so a host that resolves only to IPv6
            // addresses fails to connect.
            Socket socket = new Socket(AddressFamily.InterNetwork,
                                       SocketType.Stream,
                                       ProtocolType.Tcp);

            bool connectionSuccess = true;

            try
            {
                // Connect resolves the host name and blocks until the connection succeeds or the
                // OS times out. No timeout of its own is set here.
                socket.Connect(server, port);
                // Disconnect(true) allows the socket to be reused; the socket is closed in the
                // finally block below.
                socket.Disconnect(true);
            }
            catch (Exception exc)
            {
                // Every exception, including DNS failure, refusal and timeout, counts as
                // unreachable. The message is written only when a writer is given.
                connectionSuccess = false;

                if (connectErrors != null)
                {
                    connectErrors.WriteLine(exc.Message);
                }
            }
            finally
            {
                socket.Close();
            }

            return connectionSuccess;
        }

        /// <summary>
        /// Check the http connectivity
        /// </summary>
        /// <param name="uri">Specify the server</param>
        /// <param name="connectErrors">Specify the errors</param>
        /// <returns></returns>
        public static bool CheckHttpConnectivity(string uri, StringWriter connectErrors)
        {
            // Unlike the TCP overload, connectErrors is written to here without a null check, so
            // callers must pass a writer.
            if (!Uri.IsWellFormedUriString(uri, UriKind.Absolute))
            {
                connectErrors.WriteLine("Uri is not valid");
                return false;
            }

            Uri httpUri = null;
            // IsWellFormedUriString has already passed by this point, so TryCreate rarely fails;
            // it is still needed to obtain the Uri object.
            if (!Uri.TryCreate(uri, UriKind.Absolute, out httpUri))
            {
                connectErrors.WriteLine("Error creating Uri object");
                return false;
            }

            // Determine the port number to connect.
            int port = 0;
            if (httpUri.IsDefaultPort)
            {
                // This is a prefix match on the raw string, so any scheme starting with "https"
                // maps to 443 and every other scheme maps to 80.
                if (uri.StartsWith("https", StringComparison.InvariantCultureIgnoreCase))
                {
                    port = 443;
                }
                else
                {
                    port = 80;
                }
            }
            else
            {
                port = httpUri.Port;
            }

            // A raw TCP probe runs first, so an unreachable host fails fast with the socket error
            // text before any HTTP request is made.
            if (!CheckTcpConnectivity(httpUri.Host, port, connectErrors))
            {
                return false;
            }

            WebClient webClient = new WebClient();

            try
            {
                // Changes process-wide ServicePointManager state before the request, and this
                // affects every later HTTP call in the process.
                InitiateSSLTrust();
                // URI exists but it may give errors so no return false
                string content = webClient.DownloadString(httpUri);
            }
            catch (WebException webExc)
            {
                // A WebException without an HttpWebResponse, such as a TLS or DNS failure, counts
                // as failure with its message recorded.
                HttpWebResponse httpResponse = webExc.Response as HttpWebResponse;
                if (httpResponse == null)
                {
                    connectErrors.Write(webExc.Message);
                    return false;
                }
                else
                {
                    // 404 and 500 can mean that there is no webservice on this url
                    if (httpResponse.StatusCode == HttpStatusCode.NotFound ||
                        httpResponse.StatusCode == HttpStatusCode.InternalServerError)
                    {
                        // Only 404 and 500 fail, and they add no text to connectErrors. Other HTTP
                        // error codes, such as 401 or 403, still count as reachable, because a
                        // server answered.
                        return false;
                    }
                }
            }

            return true;
        }

        #region SSL Settings
        /// <summary>
        /// Enables TLS 1.2 on top of the current protocols and registers a certificate callback
        /// that accepts only chains with no policy errors. Any failure while setting this up is
        /// ignored.
        /// </summary>
        public static void InitiateSSLTrust()
        {
            try
            {
                //Change the Security Protocol
                ServicePointManager.SecurityProtocol = ServicePointManager.SecurityProtocol |
                                                       SecurityProtocolType.Tls12;

                // The named callback is removed before it is added, so repeated checks keep one
                // copy in the process-wide callback.
                ServicePointManager.ServerCertificateValidationCallback -= ValidateServerCertificate;
                ServicePointManager.ServerCertificateValidationCallback += ValidateServerCertificate;
            }
            catch { }
        }

        private static bool ValidateServerCertificate(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
        {
            return sslPolicyErrors == SslPolicyErrors.None;
        }
        #endregion

        /// <summary>
        /// True only for a non-null, non-empty code. Whitespace counts as present.
        /// </summary>
        public static bool CheckVelviViaSystemCodeCheck(string code)
        {
            bool success = false;
            if (!String.IsNullOrEmpty(code))
            {
                success = true;
            }

            return success;
        }

        /// <summary>
        /// True only for a non-null, non-empty password. Whitespace counts as present.
        /// </summary>
        public static bool CheckVelviViaPasswordCheck(string password)
        {
            bool success = false;
            if (!String.IsNullOrEmpty(password))
            {
                success = true;
            }

            return success;
        }

        /// <summary>
        /// check the database connection with Oracle as target database
        /// </summary>
        /// <param name="connectionString">Specify the connection string</param>
        /// <returns></returns>
        public static bool CheckOracleConnection(string connectionString)
        {
            // Builds a throwaway NHibernate factory for Oracle and opens one session to prove the
            // connection string works. Exceptions from NHibernate or the driver are not caught
            // here and reach the caller.
            bool retVal = false;
            ISessionFactory sessionFactory = null;
            ISession session = null;

            try
            {
                // Use A config builder that's independent from the hibernate.cfg.xml file
                var cfg = new Configuration
                {
                    Properties =
                    {
                        {"dialect", typeof (Oracle10gDialect).FullName},
                        {"connection.driver_class", typeof (OracleDataClientDriver).FullName},
                        {"connection.connection_string", connectionString},
                        {"connection.provider_class", typeof (DriverConnectionProvider).FullName},
                        {"ReleaseMode", "auto"},
                        {"Isolation", "Unspecified"},
                        {"hbm2ddl.keywords", "None"}
                    }
                };


                // The configuration has no mappings, because the factory exists only to exercise
                // the driver and the connection string.
                sessionFactory = cfg.BuildSessionFactory();
                if (sessionFactory != null)
                {
                    session = sessionFactory.OpenSession();
                    if (session != null)
                    {
                        // Reading session.Connection makes NHibernate open the ADO.NET connection.
                        // That is the actual connectivity test; the variable itself is unused.
                        IDbConnection connection = session.Connection;
                        retVal = true;

                        // OK let's close the connection to be able to reuse the connection settings
                        sessionFactory.Close();
                    }
                }
            }
            finally
            {
                // Clean-up runs on both success and exception, so the factory and session are
                // released even when the connection fails.
                if (sessionFactory != null)
                {
                    if (session != null && session.IsOpen)
                    {
                        // Close session and make sure we don't have open resultsets
                        session.Close();
                        session.Dispose();
                    }

                    sessionFactory.Dispose();
                }
            }

            return retVal;
        }

        /// <summary>
        /// Check the database connection with MySql as target database
        /// </summary> 
        /// <returns></returns>
        public static bool CheckMySqlConnection(string connectionString)
        {
            // MySQL variant. Success here means only that the session factory could be built; no
            // session is opened.
            bool retVal = false;

            ISessionFactory sessionFactory = null;

            try
            {
                // Use A config builder that's independent from the hibernate.cfg.xml file
                var cfg = new Configuration
                {
                    Properties =
                    {
                        {"dialect", typeof (MySQL5Dialect).FullName},
                        {"connection.driver_class", typeof (MySqlDataDriver).FullName },
                        {"connection.connection_string", connectionString},
                        {"connection.provider_class", typeof (DriverConnectionProvider).FullName},
                        {"ReleaseMode", "auto"},
                        {"Isolation", "Unspecified"}
                    }
                };

                sessionFactory = cfg.BuildSessionFactory();
                if (sessionFactory != null)
                {
                    retVal = true;
                }
            }
            finally
            {
                if (sessionFactory != null)
                {
                    sessionFactory.Dispose();
                }
            }

            return retVal;
        }

        /// <summary>
        /// The connection string with the given password masked, for a check's details.
        /// </summary>
        public static string HidePassword(string connectionString, string password)
        {
            return string.IsNullOrEmpty(password) ? connectionString : connectionString.Replace(password, "*****");
        }

        /// <summary>
        /// check the database connection with Sql as target database
        /// </summary>
        /// <param name="connectionString">Specify the connection string</param>
        /// <returns></returns>
        public static bool CheckSqlConnection(string connectionString)
        {
            // SQL Server variant. As with MySQL, only the factory is built and no session or
            // connection is opened.
            bool retVal = false;
            ISessionFactory sessionFactory = null;

            try
            {
                // Use A config builder that's independent from the hibernate.cfg.xml file
                var cfg = new Configuration
                {
                    Properties =
                    {
                        { "dialect", typeof (MsSql2005Dialect).FullName },
                        { "connection.driver_class", typeof (SqlClientDriver).FullName },
                        { "connection.connection_string", connectionString },
                        { "connection.provider_class", typeof (DriverConnectionProvider).FullName },
                        { "ReleaseMode", "auto" },
                        { "Isolation", "Unspecified" }
                    }
                };

                sessionFactory = cfg.BuildSessionFactory();
                if (sessionFactory != null)
                {
                    retVal = true;
                }
            }
            finally
            {
                if (sessionFactory != null)
                {
                    sessionFactory.Dispose();
                }
            }

            return retVal;
        }
    }
}
