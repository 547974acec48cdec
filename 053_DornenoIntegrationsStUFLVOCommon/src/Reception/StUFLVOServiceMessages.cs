/*
 * Defines WCF message contracts for StUF LVO 0312 exchanges. Each request wrapper carries one
 * vrgDi01 message as the only element of the SOAP body, and each response wrapper carries one
 * Bv03Bericht in the StUF0301 namespace. Every contract sets IsWrapped to false, so no extra
 * element encloses the body member and the message element sits directly under the SOAP body.
 * Request wrappers keep the message in a private field behind an attributed property, while most
 * response wrappers put the attribute on the private field itself and expose it through a plain
 * property. None of the classes does anything beyond storing the one reference it wraps.
 */
using Dorneno.Integrations.StUF;
using Dorneno.Integrations.StUF.LVO.v0312;
using Dorneno.Integrations.StUF.LVO.v0312.BevoegdGezag;
using System.ServiceModel;


namespace Dorneno.Integrations.StUFLVO.Common.Reception
{
    /// <summary>
    /// With IsWrapped false the body holds only the vrgDi01AanvragenVooroverleg element, and that
    /// element takes the property name because the body member attribute gives no Name.
    /// </summary>
    [System.ServiceModel.MessageContract(IsWrapped = false)]
    public class vrgDi01AanvragenVooroverlegRequestWrapper
    {
        /// <summary>
        /// Backing store for the single body member; WCF reaches it only through the property
        /// below, because only the property carries the body member attribute.
        /// </summary>
        private vrgDi01AanvragenVooroverleg request;

        /// <summary>
        /// An instance made this way holds a null message until the property is set.
        /// </summary>
        public vrgDi01AanvragenVooroverlegRequestWrapper()
        {
        }

        public vrgDi01AanvragenVooroverlegRequestWrapper(vrgDi01AanvragenVooroverleg vrgDi01AanvragenVooroverlegMessage)
        {
            // Assigns through the property, where the sibling wrappers assign the field; the
            // result is the same because the setter only stores the value.
            this.vrgDi01AanvragenVooroverleg = vrgDi01AanvragenVooroverlegMessage;
        }

        /// <summary>
        /// Namespace places the body element in the LVO 0312 sector namespace, and Order 0 changes
        /// nothing with a single member. The XmlElement attribute repeats the namespace for the
        /// case where the contract is serialized with XmlSerializer.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.egem.nl/StUF/sector/lvo/0312", Order = 0)]
        [System.Xml.Serialization.XmlElement(Namespace = "http://www.egem.nl/StUF/sector/lvo/0312")]
        public vrgDi01AanvragenVooroverleg vrgDi01AanvragenVooroverleg
        {
            get { return this.request; }
            set { this.request = value; }
        }
    }


    /// <summary>
    /// Same shape as the Vooroverleg wrapper; the body element is named vrgDi01AanvragenAdvies
    /// after its property and lives in the LVO 0312 namespace.
    /// </summary>
    [System.ServiceModel.MessageContract(IsWrapped = false)]
    public class vrgDi01AanvragenAdviesRequestWrapper
    {
        private vrgDi01AanvragenAdvies request;

        public vrgDi01AanvragenAdviesRequestWrapper()
        {
        }

        public vrgDi01AanvragenAdviesRequestWrapper(vrgDi01AanvragenAdvies vrgDi01AanvragenAdviesMessage)
        {
            // Stores the reference as given, so passing null yields a wrapper whose body member is
            // null.
            this.request = vrgDi01AanvragenAdviesMessage;
        }

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.egem.nl/StUF/sector/lvo/0312", Order = 0)]
        [System.Xml.Serialization.XmlElement(Namespace = "http://www.egem.nl/StUF/sector/lvo/0312")]
        public vrgDi01AanvragenAdvies vrgDi01AanvragenAdvies
        {
            get { return this.request; }
            set { this.request = value; }
        }
    }


    /// <summary>
    /// Same shape again, carrying a vrgDi01IndienenAanvulling message as the single body element
    /// named after its property.
    /// </summary>
    [System.ServiceModel.MessageContract(IsWrapped = false)]
    public class vrgDi01IndienenAanvullingRequestWrapper
    {
        private vrgDi01IndienenAanvulling request;

        public vrgDi01IndienenAanvullingRequestWrapper()
        {
        }

        public vrgDi01IndienenAanvullingRequestWrapper(vrgDi01IndienenAanvulling vrgDi01IndienenAanvullingMessage)
        {
            this.request = vrgDi01IndienenAanvullingMessage;
        }

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.egem.nl/StUF/sector/lvo/0312", Order = 0)]
        [System.Xml.Serialization.XmlElement(Namespace = "http://www.egem.nl/StUF/sector/lvo/0312")]
        public vrgDi01IndienenAanvulling vrgDi01IndienenAanvulling
        {
            get { return this.request; }
            set { this.request = value; }
        }
    }


    /// <summary>
    /// Same shape, carrying a vrgDi01VoegAdviesToe message as the single unwrapped body element.
    /// </summary>
    [System.ServiceModel.MessageContract(IsWrapped = false)]
    public class vrgDi01VoegAdviesToeRequestWrapper
    {
        private vrgDi01VoegAdviesToe request;

        public vrgDi01VoegAdviesToeRequestWrapper()
        {
        }

        public vrgDi01VoegAdviesToeRequestWrapper(vrgDi01VoegAdviesToe vrgDi01VoegAdviesToeMessage)
        {
            this.request = vrgDi01VoegAdviesToeMessage;
        }

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.egem.nl/StUF/sector/lvo/0312", Order = 0)]
        [System.Xml.Serialization.XmlElement(Namespace = "http://www.egem.nl/StUF/sector/lvo/0312")]
        public vrgDi01VoegAdviesToe vrgDi01VoegAdviesToe
        {
            get { return this.request; }
            set { this.request = value; }
        }
    }


    /// <summary>
    /// Same shape, carrying a vrgDi01IntrekkenAanvraag message as the single unwrapped body
    /// element.
    /// </summary>
    [System.ServiceModel.MessageContract(IsWrapped = false)]
    public class vrgDi01IntrekkenAanvraagRequestWrapper
    {
        private vrgDi01IntrekkenAanvraag request;

        public vrgDi01IntrekkenAanvraagRequestWrapper()
        {
        }

        public vrgDi01IntrekkenAanvraagRequestWrapper(vrgDi01IntrekkenAanvraag vrgDi01IntrekkenAanvraagMessage)
        {
            this.request = vrgDi01IntrekkenAanvraagMessage;
        }

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.egem.nl/StUF/sector/lvo/0312", Order = 0)]
        [System.Xml.Serialization.XmlElement(Namespace = "http://www.egem.nl/StUF/sector/lvo/0312")]
        public vrgDi01IntrekkenAanvraag vrgDi01IntrekkenAanvraag
        {
            get { return this.request; }
            set { this.request = value; }
        }
    }


    /// <summary>
    /// Same shape, carrying a vrgDi01VerwijderenAanvraag message as the single unwrapped body
    /// element.
    /// </summary>
    [System.ServiceModel.MessageContract(IsWrapped = false)]
    public class vrgDi01VerwijderenAanvraagRequestWrapper
    {
        private vrgDi01VerwijderenAanvraag request;

        public vrgDi01VerwijderenAanvraagRequestWrapper()
        {
        }

        public vrgDi01VerwijderenAanvraagRequestWrapper(vrgDi01VerwijderenAanvraag vrgDi01VerwijderenAanvraagMessage)
        {
            this.request = vrgDi01VerwijderenAanvraagMessage;
        }

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.egem.nl/StUF/sector/lvo/0312", Order = 0)]
        [System.Xml.Serialization.XmlElement(Namespace = "http://www.egem.nl/StUF/sector/lvo/0312")]
        public vrgDi01VerwijderenAanvraag vrgDi01VerwijderenAanvraag
        {
            get { return this.request; }
            set { this.request = value; }
        }
    }


    /// <summary>
    /// Same shape, carrying a vrgDi01WijzigGemachtigde message as the single unwrapped body
    /// element.
    /// </summary>
    [System.ServiceModel.MessageContract(IsWrapped = false)]
    public class vrgDi01WijzigGemachtigdeRequestWrapper
    {
        private vrgDi01WijzigGemachtigde request;

        public vrgDi01WijzigGemachtigdeRequestWrapper()
        {
        }

        public vrgDi01WijzigGemachtigdeRequestWrapper(vrgDi01WijzigGemachtigde vrgDi01WijzigGemachtigdeMessage)
        {
            this.request = vrgDi01WijzigGemachtigdeMessage;
        }

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.egem.nl/StUF/sector/lvo/0312", Order = 0)]
        [System.Xml.Serialization.XmlElement(Namespace = "http://www.egem.nl/StUF/sector/lvo/0312")]
        public vrgDi01WijzigGemachtigde vrgDi01WijzigGemachtigde
        {
            get { return this.request; }
            set { this.request = value; }
        }
    }

    /// <summary>
    /// Response contract whose only body member is the private field below. WCF message contracts
    /// accept private fields as members, and the public property is not serialized because it
    /// carries no body member attribute.
    /// </summary>
    [MessageContract(IsWrapped = false)]
    public class omvDi01AanbiedenAanvraagResponseWrapper
    {
        /// <summary>
        /// Name is needed here: without it the element would take the field name _bv03Bericht
        /// instead of Bv03Bericht. The namespace is the StUF0301 base namespace, not the sector
        /// namespace the requests use.
        /// </summary>
        [MessageBodyMember(Name = "Bv03Bericht", Namespace = "http://www.egem.nl/StUF/StUF0301", Order = 0)]
        private Bv03Bericht _bv03Bericht = null;

        public omvDi01AanbiedenAanvraagResponseWrapper()
        {
        }

        /// <summary>
        /// Stores the acknowledgement reference as given, including null.
        /// </summary>
        public omvDi01AanbiedenAanvraagResponseWrapper(
             Dorneno.Integrations.StUF.Bv03Bericht bv03Bericht)
        {
            _bv03Bericht = bv03Bericht;
        }

        /// <summary>
        /// Plain accessor for code that builds or reads the response; it shares the one field that
        /// WCF serializes.
        /// </summary>
        public Bv03Bericht Bv03Bericht
        {
            get { return _bv03Bericht; }
            set { _bv03Bericht = value; }
        }
    }

    /// <summary>
    /// Same layout as the omvDi01 response: one Bv03Bericht held in a private attributed field and
    /// exposed through a plain property.
    /// </summary>
    [MessageContract(IsWrapped = false)]
    public class wwvDi01AanbiedenAanvraagResponseWrapper
    {
        [MessageBodyMember(Name = "Bv03Bericht", Namespace = "http://www.egem.nl/StUF/StUF0301", Order = 0)]
        private Bv03Bericht _bv03Bericht = null;

        public wwvDi01AanbiedenAanvraagResponseWrapper()
        {
        }

        public wwvDi01AanbiedenAanvraagResponseWrapper(
             Dorneno.Integrations.StUF.Bv03Bericht bv03Bericht)
        {
            _bv03Bericht = bv03Bericht;
        }

        public Bv03Bericht Bv03Bericht
        {
            get { return _bv03Bericht; }
            set { _bv03Bericht = value; }
        }
    }

    /// <summary>
    /// Same layout again, for the omvDu01 exchange; the element name and namespace match every
    /// other Bv03Bericht response.
    /// </summary>
    [MessageContract(IsWrapped = false)]
    public class omvDu01LeverenAanvraagResponseWrapper
    {
        [MessageBodyMember(Name = "Bv03Bericht", Namespace = "http://www.egem.nl/StUF/StUF0301", Order = 0)]
        private Bv03Bericht _bv03Bericht = null;

        public omvDu01LeverenAanvraagResponseWrapper()
        {
        }

        public omvDu01LeverenAanvraagResponseWrapper(
             Dorneno.Integrations.StUF.Bv03Bericht bv03Bericht)
        {
            _bv03Bericht = bv03Bericht;
        }

        public Bv03Bericht Bv03Bericht
        {
            get { return _bv03Bericht; }
            set { _bv03Bericht = value; }
        }
    }

    /// <summary>
    /// Same layout, for the wwvDu01 exchange.
    /// </summary>
    [MessageContract(IsWrapped = false)]
    public class wwvDu01LeverenAanvraagResponseWrapper
    {
        [MessageBodyMember(Name = "Bv03Bericht", Namespace = "http://www.egem.nl/StUF/StUF0301", Order = 0)]
        private Bv03Bericht _bv03Bericht = null;

        public wwvDu01LeverenAanvraagResponseWrapper()
        {
        }

        public wwvDu01LeverenAanvraagResponseWrapper(
             Dorneno.Integrations.StUF.Bv03Bericht bv03Bericht)
        {
            _bv03Bericht = bv03Bericht;
        }

        public Bv03Bericht Bv03Bericht
        {
            get { return _bv03Bericht; }
            set { _bv03Bericht = value; }
        }
    }

    /// <summary>
    /// Response counterpart of the Vooroverleg request wrapper, with the same private attributed
    /// field and plain property.
    /// </summary>
    [MessageContract(IsWrapped = false)]
    public class vrgDi01AanvragenVooroverlegResponseWrapper
    {
        [MessageBodyMember(Name = "Bv03Bericht", Namespace = "http://www.egem.nl/StUF/StUF0301", Order = 0)]
        private Bv03Bericht _bv03Bericht = null;

        public vrgDi01AanvragenVooroverlegResponseWrapper()
        {
        }

        public vrgDi01AanvragenVooroverlegResponseWrapper(
             Dorneno.Integrations.StUF.Bv03Bericht bv03Bericht)
        {
            _bv03Bericht = bv03Bericht;
        }
        public Bv03Bericht Bv03Bericht
        {
            get { return _bv03Bericht; }
            set { _bv03Bericht = value; }
        }
    }

    /// <summary>
    /// Response counterpart of the AanvragenAdvies request wrapper.
    /// </summary>
    [MessageContract(IsWrapped = false)]
    public class vrgDi01AanvragenAdviesResponseWrapper
    {
        [MessageBodyMember(Name = "Bv03Bericht", Namespace = "http://www.egem.nl/StUF/StUF0301", Order = 0)]
        private Bv03Bericht _bv03Bericht = null;

        public vrgDi01AanvragenAdviesResponseWrapper()
        {
        }

        public vrgDi01AanvragenAdviesResponseWrapper(
             Dorneno.Integrations.StUF.Bv03Bericht bv03Bericht)
        {
            _bv03Bericht = bv03Bericht;
        }

        public Bv03Bericht Bv03Bericht
        {
            get { return _bv03Bericht; }
            set { _bv03Bericht = value; }
        }
    }

    /// <summary>
    /// Response counterpart of the IndienenAanvulling request wrapper.
    /// </summary>
    [MessageContract(IsWrapped = false)]
    public class vrgDi01IndienenAanvullingResponseWrapper
    {
        [MessageBodyMember(Name = "Bv03Bericht", Namespace = "http://www.egem.nl/StUF/StUF0301", Order = 0)]
        private Bv03Bericht _bv03Bericht = null;

        public vrgDi01IndienenAanvullingResponseWrapper()
        {
        }

        public vrgDi01IndienenAanvullingResponseWrapper(
             Dorneno.Integrations.StUF.Bv03Bericht bv03Bericht)
        {
            _bv03Bericht = bv03Bericht;
        }

        public Bv03Bericht Bv03Bericht
        {
            get { return _bv03Bericht; }
            set { _bv03Bericht = value; }
        }
    }

    /// <summary>
    /// Response counterpart of the VoegAdviesToe request wrapper.
    /// </summary>
    [MessageContract(IsWrapped = false)]
    public class vrgDi01VoegAdviesToeResponseWrapper
    {
        [MessageBodyMember(Name = "Bv03Bericht", Namespace = "http://www.egem.nl/StUF/StUF0301", Order = 0)]
        private Bv03Bericht _bv03Bericht = null;

        public vrgDi01VoegAdviesToeResponseWrapper()
        {
        }

        public vrgDi01VoegAdviesToeResponseWrapper(
             Dorneno.Integrations.StUF.Bv03Bericht bv03Bericht)
        {
            _bv03Bericht = bv03Bericht;
        }

        public Bv03Bericht Bv03Bericht
        {
            get { return _bv03Bericht; }
            set { _bv03Bericht = value; }
        }
    }

    /// <summary>
    /// Response counterpart of the IntrekkenAanvraag request wrapper, laid out differently from its
    /// siblings.
    /// </summary>
    [MessageContract(IsWrapped = false)]
    public class vrgDi01IntrekkenAanvraagResponseWrapper
    {
        /// <summary>
        /// Here the body member is a public field, so there is no property and callers assign or
        /// read the field directly. The XmlElement attribute gives the same element name and
        /// namespace when XmlSerializer handles the contract.
        /// </summary>
        [MessageBodyMember(Name = "Bv03Bericht", Namespace = "http://www.egem.nl/StUF/StUF0301", Order = 0)]
        [System.Xml.Serialization.XmlElement(ElementName = "Bv03Bericht", Namespace = "http://www.egem.nl/StUF/StUF0301")]
        public Bv03Bericht Bv03Bericht = null;

        public vrgDi01IntrekkenAanvraagResponseWrapper()
        {
        }

        public vrgDi01IntrekkenAanvraagResponseWrapper(
             Dorneno.Integrations.StUF.Bv03Bericht bv03Bericht)
        {
            // Assigns the public field, accepting any reference including null.
            Bv03Bericht = bv03Bericht;
        }
    }

    /// <summary>
    /// Response counterpart of the VerwijderenAanvraag request wrapper, back to the private
    /// attributed field and plain property.
    /// </summary>
    [MessageContract(IsWrapped = false)]
    public class vrgDi01VerwijderenAanvraagResponseWrapper
    {
        [MessageBodyMember(Name = "Bv03Bericht", Namespace = "http://www.egem.nl/StUF/StUF0301", Order = 0)]
        private Bv03Bericht _bv03Bericht = null;

        public vrgDi01VerwijderenAanvraagResponseWrapper()
        {
        }

        public vrgDi01VerwijderenAanvraagResponseWrapper(
             Dorneno.Integrations.StUF.Bv03Bericht bv03Bericht)
        {
            _bv03Bericht = bv03Bericht;
        }

        public Bv03Bericht Bv03Bericht
        {
            get { return _bv03Bericht; }
            set { _bv03Bericht = value; }
        }
    }

    /// <summary>
    /// Response counterpart of the WijzigGemachtigde request wrapper, with the same private field
    /// layout.
    /// </summary>
    [MessageContract(IsWrapped = false)]
    public class vrgDi01WijzigGemachtigdeResponseWrapper
    {
        [MessageBodyMember(Name = "Bv03Bericht", Namespace = "http://www.egem.nl/StUF/StUF0301", Order = 0)]
        private Bv03Bericht _bv03Bericht = null;

        public vrgDi01WijzigGemachtigdeResponseWrapper()
        {
        }

        public vrgDi01WijzigGemachtigdeResponseWrapper(
             Dorneno.Integrations.StUF.Bv03Bericht bv03Bericht)
        {
            _bv03Bericht = bv03Bericht;
        }

        public Bv03Bericht Bv03Bericht
        {
            get { return _bv03Bericht; }
            set { _bv03Bericht = value; }
        }
    }
}
