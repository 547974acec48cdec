/*
 * Installs a configured root certificate into the local machine's trusted root store for one
 * object source, reading the certificate file and optional password from that source's handler
 * settings. Missing settings are only logged, and any exception is logged rather than thrown.
 */
using log4net;
using System;
using System.Security.Cryptography.X509Certificates;
using Dorneno.Kcs.Configuration;

namespace Dorneno.Kcs.SupportClasses.StUFZKN
{
    public class CertficateManager
    {
		private readonly ILog _logger = LogManager.GetLogger(typeof(CertficateManager));

		public void AddCertificate(string objectSource)
		{
			try
			{
				_logger.DebugFormat("Adding certificate: {0}", objectSource);

				var setting = ConfigurationSettings.GetSettingsForHandler(objectSource);
				if (setting != null)
				{
					var rootCert = setting["ROOTCERTIFICATE"];
					if (!string.IsNullOrEmpty(rootCert))
					{
						X509Certificate2 certificate;
						var certificatePassword = setting["ROOTCERTIFICATEPASSWORD"];
						// An empty password selects the constructor without one, for certificate
						// files that need no password.
						if (string.IsNullOrEmpty(certificatePassword))
						{
							certificate = new X509Certificate2(rootCert);
						}
						else
						{
							certificate = new X509Certificate2(rootCert, certificatePassword);
						}
						using (var store = new X509Store(StoreName.Root, StoreLocation.LocalMachine))
						{
							// ReadWrite access is needed for Add; the using block closes the store
							// afterwards.
							store.Open(OpenFlags.ReadWrite);
							store.Add(certificate);
						}
					}
					else
					{
						_logger.DebugFormat("Root certificate is not configured: {0}", objectSource);
					}
				}
				else
				{
					_logger.DebugFormat("Setting is not found: {0}", objectSource);
				}
			}
			catch (Exception exp)
			{
				_logger.Error(exp);
            }
		}
    }
}
