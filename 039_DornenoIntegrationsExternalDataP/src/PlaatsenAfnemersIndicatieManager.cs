using System;
using System.IO;
using System.Net;
using System.Text;
using System.Xml.Linq;
using Dorneno.Integrations.Common.Web;
using Dorneno.Integrations.ExternalData.Common;
using log4net;
using VelviVia.Entities.Government;

namespace Dorneno.Integrations.ExternalData.ProcessEventsUpdate
{
    /// <summary>
    /// Places the afnemersindicatie for a subscribed citizen at the PinkRoccade register as well:
    /// a SOAP call to PlaatsenAfnemersIndicatieUrl with PlaatsenAfnemersIndicatieSoapaction, signed
    /// by the client certificate when one is configured.
    /// </summary>
    public class PlaatsenAfnemersIndicatieManager
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(PlaatsenAfnemersIndicatieManager));
        private static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";

        private readonly Settings settings;

        public PlaatsenAfnemersIndicatieManager(Settings settings)
        {
            this.settings = settings;
        }

        public void SubscribeToPink(Citizen citizen)
        {
            var envelope = new XElement(Soap + "Envelope",
                new XElement(Soap + "Body",
                    new XElement("plaatsenAfnemersindicatie",
                        new XElement("gemeentecode", settings.MunicipalityCode),
                        new XElement("organisatie", settings.DornenoOrganisation),
                        new XElement("applicatie", settings.DornenoApplication),
                        new XElement("bsn", CommonUtility.ConvertToValidBSN(citizen.Identifier)))));
            var request = (HttpWebRequest)WebRequest.Create(settings.PlaatsenAfnemersIndicatieUrl);
            request.Method = "POST";
            request.ContentType = "text/xml; charset=utf-8";
            request.Headers.Add("SOAPAction", settings.PlaatsenAfnemersIndicatieSoapaction ?? string.Empty);
            var certificate = WebUtil.GetCertificate(settings.PlaatsenAfnemersIndicatieCertificatePath, settings.PlaatsenAfnemersIndicatieCertificatePassword);
            if (certificate != null)
            {
                request.ClientCertificates.Add(certificate);
            }
            byte[] body = Encoding.UTF8.GetBytes(envelope.ToString(SaveOptions.DisableFormatting));
            using (var stream = request.GetRequestStream())
            {
                stream.Write(body, 0, body.Length);
            }
            // A fault answers 500, which GetResponse throws as a WebException.
            using (var response = (HttpWebResponse)request.GetResponse())
            using (var reader = new StreamReader(response.GetResponseStream()))
            {
                Logger.DebugFormat("Afnemersindicatie placed for citizen [{0}]: {1} {2}", citizen.Identifier, (int)response.StatusCode, reader.ReadToEnd());
            }
        }
    }
}
