/*
 * Message contract for the macLk01 reply: because IsWrapped is false, the Bv03Bericht field itself
 * becomes the SOAP body element in the StUF0301 namespace. The parameterless constructor lets
 * serializers create the object, and the other constructor sets the field.
 */
using System.ServiceModel;
using Dorneno.Integrations.StUF.BG.v0310;

namespace Dorneno.Integrations.ExternalData.NotificationReceptionService
{
    [MessageContract(IsWrapped=false)]
    public class MACLk01ResponseWrapper
    {
        [MessageBodyMember(Namespace = "http://www.egem.nl/StUF/StUF0301", Name = "Bv03Bericht", Order = 0)]
        [System.Xml.Serialization.XmlElement(ElementName = "Bv03Bericht", Namespace = "http://www.egem.nl/StUF/StUF0301")]
        public Bv03Bericht response;

        public MACLk01ResponseWrapper()
        {
        }

        public MACLk01ResponseWrapper(Bv03Bericht bv03Bericht)
        {
            response = bv03Bericht;
        }
    }
}
