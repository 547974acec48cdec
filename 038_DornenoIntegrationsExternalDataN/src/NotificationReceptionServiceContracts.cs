/*
 * Declares the SOAP message contracts that wrap StUF messages for the WCF operations. They cover
 * 0204 kennisgeving and bevestiging bodies with their fo02 fault, and 0310 npsLk01, vesLk01 and
 * macLk01 requests with Bv03 acknowledgements and the Fo03 fault body. Every contract is
 * unwrapped, so its single body member is the body element itself, with no operation-named wrapper
 * around it. Each member states its namespace, and any renamed element, on both the
 * message-contract and the XmlSerializer attributes, so the element is the same under either
 * serializer.
 */
using Dorneno.Integrations.StUF.BG.NotificationReceptionServerProxy204;
using System.ServiceModel;
using Dorneno.Integrations.StUF.BG.v0310;

namespace Dorneno.Integrations.ExternalData.NotificationReceptionService
{
    /// <summary>
    /// This contract receives kennisgevingsBericht.
    /// </summary>
    [MessageContract(IsWrapped = false)]
    public class KennisgevingsBerichtWrapper
    {
        /// <summary>
        /// The 0204 notification sits in the bg sector namespace, while its acknowledgement and
        /// fault below use the generic StUF0204 namespace.
        /// </summary>
        [MessageBodyMember(Namespace = "http://www.egem.nl/StUF/sector/bg/0204", Order = 0)]
        [System.Xml.Serialization.XmlElement(Namespace = "http://www.egem.nl/StUF/sector/bg/0204")]
        public kennisgevingsBericht kennisgevingsBericht;

        /// <summary>
        /// The parameterless constructor lets the serializer create the wrapper before filling its
        /// member; the other constructor builds a message in code.
        /// </summary>
        public KennisgevingsBerichtWrapper()
        {
        }

        public KennisgevingsBerichtWrapper(kennisgevingsBericht kennisgevingsBericht)
        {
            this.kennisgevingsBericht = kennisgevingsBericht;
        }
    }

    [MessageContract(IsWrapped = false)]
    public class BevestigingsBerichtWrapper
    {
        [MessageBodyMember(Namespace = "http://www.egem.nl/StUF/StUF0204", Order = 0)]
        [System.Xml.Serialization.XmlElement(Namespace = "http://www.egem.nl/StUF/StUF0204")]
        public bevestigingsBericht bevestigingsBericht;

        public BevestigingsBerichtWrapper()
        {
        }

        public BevestigingsBerichtWrapper(bevestigingsBericht BevestigingsBericht)
        {
            this.bevestigingsBericht = BevestigingsBericht;
        }
    }

    [MessageContract(IsWrapped = false)]
    public class FaultResponseWrapper
    {
        /// <summary>
        /// Name and ElementName make the body element fo02Bericht even though the field's type is
        /// foutBericht.
        /// </summary>
        [MessageBodyMember(Name = "fo02Bericht", Namespace = "http://www.egem.nl/StUF/StUF0204", Order = 0)]
        [System.Xml.Serialization.XmlElement(ElementName = "fo02Bericht", Namespace = "http://www.egem.nl/StUF/StUF0204")]
        public foutBericht fo02Bericht;

        public FaultResponseWrapper()
        {
        }

        public FaultResponseWrapper(foutBericht fo02Bericht)
        {
            this.fo02Bericht = fo02Bericht;
        }
    }


    [MessageContract(IsWrapped = false)]
    public class NPSLk01ResponseWrapper
    {
        /// <summary>
        /// The field is named response, but the element on the wire is Bv03Bericht; this is the
        /// field the service fills with its acknowledgement.
        /// </summary>
        [MessageBodyMember(Name = "Bv03Bericht", Namespace = "http://www.egem.nl/StUF/StUF0301", Order = 0)]
        [System.Xml.Serialization.XmlElement(ElementName = "Bv03Bericht", Namespace = "http://www.egem.nl/StUF/StUF0301")]
        public Bv03Bericht response;

        public NPSLk01ResponseWrapper()
        {
        }

        public NPSLk01ResponseWrapper(Bv03Bericht bv03Bericht)
        {
            this.response = bv03Bericht;
        }
    }

    [MessageContract(IsWrapped = false)]
    public class NPSLk01RequestWrapper
    {
        /// <summary>
        /// With no Name given, the element name comes from the field, so the body element is
        /// npsLk01 in the bg/0310 namespace; the service reads its stuurgegevens and parameters
        /// from here.
        /// </summary>
        [MessageBodyMember(Namespace = "http://www.egem.nl/StUF/sector/bg/0310", Order = 0)]
        [System.Xml.Serialization.XmlElement(Namespace = "http://www.egem.nl/StUF/sector/bg/0310")]
        public NPSLk01 npsLk01;

        public NPSLk01RequestWrapper()
        {
        }

        public NPSLk01RequestWrapper(NPSLk01 npsLk01)
        {
            this.npsLk01 = npsLk01;
        }
    }

    [MessageContract(IsWrapped = false)]
    public class FaultResponseWrapper310
    {
        /// <summary>
        /// The same renaming applies to the 0310 fault body, whose element is Fo03Bericht in the
        /// StUF0301 namespace.
        /// </summary>
        [MessageBodyMember(Name = "Fo03Bericht", Namespace = "http://www.egem.nl/StUF/StUF0301", Order = 0)]
        [System.Xml.Serialization.XmlElement(ElementName = "Fo03Bericht", Namespace = "http://www.egem.nl/StUF/StUF0301")]
        public Fo03Bericht faultResponse;

        public FaultResponseWrapper310()
        {

        }

        public FaultResponseWrapper310(Fo03Bericht fo03Bericht)
        {
            this.faultResponse = fo03Bericht;
        }
    }

    [MessageContract(IsWrapped = false)]
    public class VESLk01RequestWrapper
    {
        /// <summary>
        /// vesLk01 and macLk01 requests follow the npsLk01 pattern, each in the bg/0310 namespace.
        /// </summary>
        [MessageBodyMember(Namespace = "http://www.egem.nl/StUF/sector/bg/0310", Order = 0)]
        [System.Xml.Serialization.XmlElement(Namespace = "http://www.egem.nl/StUF/sector/bg/0310")]
        public VESLk01 vesLk01;

        public VESLk01RequestWrapper()
        {
        }

        public VESLk01RequestWrapper(VESLk01 vesLk01)
        {
            this.vesLk01 = vesLk01;
        }
    }

    [MessageContract(IsWrapped = false)]
    public class VESLk01ResponseWrapper
    {
        /// <summary>
        /// Uses the same Bv03Bericht acknowledgement element as the npsLk01 response.
        /// </summary>
        [MessageBodyMember(Name = "Bv03Bericht", Namespace = "http://www.egem.nl/StUF/StUF0301", Order = 0)]
        [System.Xml.Serialization.XmlElement(ElementName = "Bv03Bericht", Namespace = "http://www.egem.nl/StUF/StUF0301")]
        public Bv03Bericht response;

        public VESLk01ResponseWrapper()
        {
        }

        public VESLk01ResponseWrapper(Bv03Bericht bv03Bericht)
        {
            this.response = bv03Bericht;
        }
    }

    [MessageContract(IsWrapped = false)]
    public class MACLk01RequestWrapper
    {
        [MessageBodyMember(Namespace = "http://www.egem.nl/StUF/sector/bg/0310", Order = 0)]
        [System.Xml.Serialization.XmlElement(Namespace = "http://www.egem.nl/StUF/sector/bg/0310")]
        public MACLk01 macLk01;

        public MACLk01RequestWrapper()
        {
        }

        public MACLk01RequestWrapper(MACLk01 macLk01)
        {
            this.macLk01 = macLk01;
        }
    }
}
