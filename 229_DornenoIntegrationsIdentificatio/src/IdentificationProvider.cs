/// <summary>
///   Webservice proxy to request an identifier for an object like a Case, Document
/// </summary>
using System;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using Dorneno.Integrations.Common;
using Dorneno.Integrations.Common.Web;
using Dorneno.Integrations.StUF;
using Dorneno.Integrations.StUF.ZDS;
using Dorneno.Integrations.StUF.ZDS.v0100;
using Dorneno.Integrations.StUF.ZKN.v0310;
using log4net;

namespace Dorneno.Integrations.Identification
{
    /// <summary>
    /// Calls a StUF ZDS free-message SOAP service to generate case and document identifiers,
    /// retrying each request up to the configured count. The SOAP proxy and the client certificate
    /// are created on first use and then reused for later calls on the same instance.
    /// </summary>
    public class IdentificationProvider : IIdentificationProvider
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(IdentificationProvider));
        /// <summary>
        /// Backing field for VrijeBerichten; it stays null until the first read unless a proxy is
        /// assigned through the setter.
        /// </summary>
        private ISOAPVrijeBerichten vrijeBerichten;
        /// <summary>
        /// Certificate cached after the first load; it stays null while no certificate path is
        /// configured.
        /// </summary>
        private X509Certificate2 x509Certificate;

        public IdentificationProvider(IIdentificationServiceSettings settings)
        {
            Settings = settings ?? throw new ArgumentNullException(nameof(settings));
        }

        /// <summary>
        /// The getter builds the proxy on first access from the configured URL and attaches the
        /// client certificate when one is available; a proxy assigned through the setter is used as
        /// given, and this class attaches no certificate to it.
        /// </summary>
        public ISOAPVrijeBerichten VrijeBerichten
        {
            get
            {
                if (vrijeBerichten == null)
                {
                    // Reading the URL here means that, with IdentificationServiceSettings, a
                    // missing URL throws on the first service call and not at construction.
                    var webService = new VrijeBerichten(Settings.IndentificationServiceURL.AbsoluteUri);
                    if (X509Certificate != null) webService.ClientCertificates.Add(X509Certificate);
                    vrijeBerichten = webService;
                }

                return vrijeBerichten;
            }
            set => vrijeBerichten = value;
        }

        private X509Certificate2 X509Certificate
        {
            get
            {
                // A blank path skips loading, so requests go out without a client certificate;
                // once loaded, the certificate is not reloaded even if the settings change.
                if (x509Certificate == null && !string.IsNullOrWhiteSpace(Settings.IndentificationServiceCertificatePath))
                    x509Certificate = WebUtil.GetCertificate(Settings.IndentificationServiceCertificatePath, Settings.IndentificationServiceCertificatePassword);
                return x509Certificate;
            }
        }

        private IIdentificationServiceSettings Settings { get; set; }

        /// <summary>
        /// The zender block is filled from the ReceiverApplication and ReceiverOrganization
        /// settings, and a new Systeem is returned on each read.
        /// </summary>
        private Systeem Sender => new Systeem
        {
            applicatie = Settings.ReceiverApplication,
            organisatie = Settings.ReceiverOrganization
        };

        /// <summary>
        /// The ontvanger block is filled from the IndentificationService application and
        /// organization settings.
        /// </summary>
        private Systeem Receiver => new Systeem
        {
            applicatie = Settings.IndentificationServiceApplication,
            organisatie = Settings.IndentificationServiceOrganization
        };

        /// <summary>
        /// Sends a genereerZaakIdentificatie Di02 request and returns the zaak identificatie from
        /// the reply. It makes MaxRetry + 1 attempts in all; with MaxRetry 5 the counter runs 0 to
        /// 5, which is six attempts. An exception or an empty reply counts as a failed attempt and
        /// is followed by a wait of RetryInterval seconds. If no attempt yields a non-blank
        /// identifier, the method throws.
        /// </summary>
        public string GetCaseIdentifier()
        {
            Logger.Debug(nameof(GetCaseIdentifier) + ": Start");
            var result = string.Empty;

            var processCounter = 0;

            while (processCounter <= Settings.MaxRetry)
            {
                Logger.DebugFormat("ProcessCount={0}", processCounter + 1);
                try
                {
                    // Each attempt builds a fresh message with a new reference number (a GUID as
                    // 32 upper-case hex digits) and the current local time as yyyyMMddHHmmss, so a
                    // retry never reuses the previous reference.
                    var stufDi02 = new genereerZaakIdentificatie_Di02
                    {
                        stuurgegevens = new Di02Stuurgegevensgzi
                        {
                            referentienummer = Guid.NewGuid().ToString("N").ToUpper(),
                            functie = "genereerZaakidentificatie",
                            tijdstipBericht = DateTime.Now.ToString("yyyyMMddHHmmss"),
                            berichtcode = Berichtcode.Di02
                        }
                    };
                    // Must run after stuurgegevens is assigned, because SetSenderReceiver leaves a
                    // null block untouched.
                    SetSenderReceiver(stufDi02.stuurgegevens);
                    var stuDu02 = VrijeBerichten.genereerZaakIdentificatie_Di02(stufDi02);
                    Logger.DebugFormat("Response received.");

                    // A reply counts as success only when every level down to identificatie.Value
                    // is present and that value is not blank; anything else falls through to
                    // logging and another attempt.
                    if (stuDu02 != null && stuDu02.zaak != null && stuDu02.zaak.identificatie != null && !string.IsNullOrWhiteSpace(stuDu02.zaak.identificatie.Value))
                    {
                        result = stuDu02.zaak.identificatie.Value;
                        Logger.DebugFormat("Received response successfully. Identifier={0}", result);
                        break;
                    }

                    Logger.ErrorFormat("Received response is not valid.");
                    // The whole reply is serialized into the debug log to show why it was
                    // rejected.
                    Logger.DebugFormat("Response Message: {0}{1}", Environment.NewLine, Serializer.Serialize(stuDu02));
                }
                catch (System.Web.Services.Protocols.SoapException ex)
                {
                    // SOAP faults are logged with their code and detail XML and then retried like
                    // any other failure; the null-conditional keeps a fault without detail from
                    // throwing inside the handler.
                    Logger.ErrorFormat("SoapException code {0}", ex.Code);
                    Logger.ErrorFormat("SoapException error details is {0}", ex.Detail?.InnerXml.Trim());
                    Logger.ErrorFormat("SoapException InnerException {0}", ex.InnerException);
                }
                catch (WebException webEx)
                {
                    Logger.ErrorFormat("WebException Message {0}", webEx.Message);
                    Logger.Error("WebException " + webEx);
                }
                catch (Exception ex)
                {
                    // Because every exception is caught here, none escapes the loop; the caller
                    // only sees the exception thrown after the last attempt.
                    Logger.ErrorFormat("Exception Message {0}", ex.Message);
                    Logger.Error("Exception " + ex);
                }

                processCounter++;
                // With RetryInterval 10 this pauses 10000 ms before the next attempt.
                Thread.Sleep(Settings.RetryInterval * 1000);
            }

            // result stays string.Empty unless a valid reply broke out of the loop, so a blank
            // value here means every attempt failed.
            if (string.IsNullOrWhiteSpace(result))
                throw new Exception("Failed to retrieve the ID for Case.");

            Logger.Debug(nameof(GetCaseIdentifier) + ": End");
            return result;
        }

        /// <summary>
        /// Uses the same retry scheme as GetCaseIdentifier, but sends genereerDocumentIdentificatie
        /// and reads document.identificatie from the reply.
        /// </summary>
        public string GetDocumentIdentifier()
        {
            Logger.Debug(nameof(GetDocumentIdentifier) + ": Start");
            var result = string.Empty;

            var processCounter = 0;

            while (processCounter <= Settings.MaxRetry)
            {
                Logger.DebugFormat("ProcessCount={0}", processCounter + 1);
                try
                {
                    var stufDi02 = new genereerDocumentIdentificatie_Di02
                    {
                        stuurgegevens = new Di02Stuurgegevensgdi
                        {
                            referentienummer = Guid.NewGuid().ToString("N").ToUpper(),
                            functie = "genereerDocumentidentificatie",
                            tijdstipBericht = DateTime.Now.ToString("yyyyMMddHHmmss"),
                            berichtcode = Berichtcode.Di02
                        }
                    };
                    SetSenderReceiver(stufDi02.stuurgegevens);
                    var stuDu02 = VrijeBerichten.genereerDocumentIdentificatie_Di02(stufDi02);
                    Logger.DebugFormat("Response received.");

                    // Same success rule as for the case reply: each level must be present and the
                    // value must not be blank.
                    if (stuDu02 != null && stuDu02.document != null && stuDu02.document.identificatie != null && !string.IsNullOrWhiteSpace(stuDu02.document.identificatie.Value))
                    {
                        result = stuDu02.document.identificatie.Value;
                        Logger.DebugFormat("Received response successfully. Identifier={0}", result);
                        break;
                    }

                    Logger.ErrorFormat("Received response is not valid.");
                    Logger.DebugFormat("Response Message: {0}{1}", Environment.NewLine, Serializer.Serialize(stuDu02));
                }
                catch (System.Web.Services.Protocols.SoapException ex)
                {
                    Logger.ErrorFormat("SoapException code {0}", ex.Code);
                    Logger.ErrorFormat("SoapException error details is {0}", ex.Detail?.InnerXml.Trim());
                    Logger.ErrorFormat("SoapException InnerException {0}", ex.InnerException);
                }
                catch (WebException webEx)
                {
                    Logger.ErrorFormat("WebException Message {0}", webEx.Message);
                    Logger.Error("WebException " + webEx);
                }
                catch (Exception ex)
                {
                    Logger.ErrorFormat("Exception Message {0}", ex.Message);
                    Logger.Error("Exception " + ex);
                }

                processCounter++;
                Thread.Sleep(Settings.RetryInterval * 1000);
            }

            if (string.IsNullOrWhiteSpace(result))
                throw new Exception("Failed to retrieve the ID for Document.");

            Logger.Debug(nameof(GetDocumentIdentifier) + ": End");
            return result;
        }

        /// <summary>
        /// Fills zender and ontvanger on the given block and does nothing for null; both request
        /// types pass their stuurgegevens through BaseStuurgegevens.
        /// </summary>
        private void SetSenderReceiver(BaseStuurgegevens stuurgegevens)
        {
            Logger.Debug(nameof(SetSenderReceiver) + ": Start");
            if (stuurgegevens != null)
            {
                stuurgegevens.zender = Sender;
                stuurgegevens.ontvanger = Receiver;
            }

            Logger.Debug(nameof(SetSenderReceiver) + ": End");
        }
    }
}
