/*
 * Groups an integration, a module, a MessageDto with its request XML, a service URL, a certificate
 * path and password, a session id and two boolean flags into one object; every member is a plain
 * auto-property with no logic or validation.
 */
using System.Xml.Linq;
using Dorneno.Integrations.Admin.Models;

namespace Dorneno.Integrations.Admin.Services
{
    public class MessageParams
    {
        public Models.Integration Integration { get; set; }
        public Module Module { get; set; }
        public MessageDto Msg { get; set; }
        public XElement RequestXml { get; set; }
        public string ServiceUrl { get; set; }
        public string CertificatePath { get; set; }
        public string CertificatePassword { get; set; }
        public bool LogMessage { get; set; }
        public string SessionId { get; set; }
        public bool ModifyTimestampBasedfields { get; set; }

    }
}
