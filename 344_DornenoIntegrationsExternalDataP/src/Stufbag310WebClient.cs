using Dorneno.Integrations.Base.WCFExtension;
using Dorneno.Integrations.Common.Web;
using Dorneno.Integrations.StUF.BG.v0310;
using log4net;
using System;
using System.Security.Cryptography.X509Certificates;
using System.Threading.Tasks;

namespace Dorneno.Integrations.ExternalData.Provider
{
    /// <summary>
    /// Wraps the synchronous BG question-and-answer service client, which is authenticated with a
    /// client certificate.
    /// </summary>
    public class Stufbag310WebClient
    {
        /// <summary>
        /// Defines the Logger
        /// </summary>
        private static readonly ILog Logger = LogManager.GetLogger(typeof(Stufbag310WebClient));

		/// <summary>
		/// Defines the bgSynchroonclient
		/// </summary>
		private BeantwoordVraag310Client bgSynchroonclient = null;

		/// <summary>
		///  Gets the BGSynchronous Client 
		/// </summary>
		private BeantwoordVraag310Client BgSynchroonclient
		{
			get
			{
				// The client is built on first use from the Url, Certificate and password that are
				// set at that moment. Changing them later has no effect on this instance.
				if (bgSynchroonclient == null)
				{
					InitializeClient();
				}

				return bgSynchroonclient;
			}
		}

		/// <summary>
		/// Gets or sets the Url
		/// </summary>
		public string Url { get; set; }

		/// <summary>
		/// Gets or sets the Certificate
		/// </summary>
		public X509Certificate2 Certificate { get; set; }

		/// <summary>
		/// Gets or sets the ClientCertificatePassword
		/// </summary>
		public string ClientCertificatePassword { get; set; }

		/// <summary>
		/// Send the Request to the external web service
		/// </summary>
		/// <returns></returns>
		public async Task<tgoLa01> SendRequest(tgoLv01 request)
		{
			// The call itself is synchronous even though the method is async, so the calling
			// thread is blocked while the service answers.
			tgoLa01 response = null;

			// Every exception is logged and swallowed, so a caller gets null instead of an
			// exception when the call fails.
			try
			{
				response = BgSynchroonclient.tgoLv01(request);
				Logger.Info("Response received successfully");
			}
			catch (Exception ex)
			{
				Logger.Error("Exception occurred while sending request");
				Logger.ErrorFormat("Exception details={0}", ex);
			}

			return response;
		}
		
#region private methods
		/// <summary>
		/// Configure the client to consume the Service
		/// </summary>
		private void InitializeClient()
		{
			// Server certificate validation stays on, so the service's TLS certificate must pass
			// validation for the call to succeed.
			ServiceParameters serviceParameters = new ServiceParameters
			{
				ServiceURL = Url,
				X509Certificate2 = Certificate,
				SkipServerCertificateValidation = false,
				CertificatePassword = ClientCertificatePassword,
				EndpointBehavior = new IntegrationEndPointBehavior()
			};

			bgSynchroonclient = WebUtil.GetServiceClient<BeantwoordVraag310Client, IBeantwoordVraag310>(serviceParameters);
		}
#endregion private methods
	}
}
