using Dorneno.Integrations.StUF;
using Dorneno.Integrations.StUF.ZDS.v0120;
using Dorneno.Integrations.StUF.ZKN.v0310;
using System.Xml.Serialization;
using System.ServiceModel;
using BeantwoordVraag = Dorneno.Integrations.StUF.ZKN.v0310.BeantwoordVraag;

namespace Dorneno.Integrations.StUFZKN.QuestionHandlingService
{
    #region zsdms

    #region ZAKLv01 RequestWrapper

    // If a class is tagged with the MessageContract attribute it doesn't have to follow the one argument rule for messages.
    // http://msdn.microsoft.com/en-us/library/ms730255.aspx

    /// <summary>
    /// The message contract specifies how to map messages whose body or headers use serialized types that correspond to SOAP messages into a form consumable by the programming model embodied in the service contract. In addition to controlling the mapping of in-memory objects to external structured representations, message contracts also expose facilities for controlling how the contents of a message are secured as the message moves between peers.
    /// </summary>
    [ServiceContract(Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")]
    public interface IBeantwoordVraag
    {
        /// <summary>
        /// Defines a service operation for zakLv01.
        /// </summary>
        /// <param name="zakLv011"> the message which carries serialized messages.</param>
        /// <returns>a ZAKLA01ResponseWrapper.</returns>
        /// <remarks> Action tag from WSDL using SoapUI.</remarks>
        [OperationContract(Action = "http://www.egem.nl/StUF/sector/zkn/0310/zakLv01", ReplyAction = "http://www.egem.nl/StUF/StUF0301/zakLa01")]
        [FaultContract(typeof(Fo02Bericht), Name = "Fo02Bericht", Namespace = "http://www.egem.nl/StUF/StUF0301", Action = "http://www.egem.nl/StUF/StUF0301/Fo02Bericht")]
        [XmlSerializerFormat(SupportFaults = true)]
        ZAKLA01ResponseWrapper zakLv01(ZAKLv01RequestWrapper zakLv011);

        /// <summary>
        /// Defines a service operation for edcLv01.
        /// </summary>
        /// <param name="edcLv011">The message which carries serialized messages. </param>
        /// <returns>a EDCLA01ResponseWrapper.</returns>
        /// <remarks> Action tag from WSDL using SoapUI.</remarks>
        [OperationContract(Action = "http://www.egem.nl/StUF/sector/zkn/0310/edcLv01", ReplyAction = "http://www.egem.nl/StUF/StUF0301/edcLa01")]
        [FaultContract(typeof(Fo02Bericht), Name = "Fo02Bericht", Namespace = "http://www.egem.nl/StUF/StUF0301", Action = "http://www.egem.nl/StUF/StUF0301/Fo02Bericht")]
        [XmlSerializerFormat(SupportFaults = true)]
        EDCLA01ResponseWrapper edcLv01(EDCLV01RequestWrapper edcLv011);
    }

    /// <summary>
    /// The message contract specifies how to map messages whose body or headers use serialized types that correspond to SOAP messages into a form consumable by the programming model embodied in the service contract. In addition to controlling the mapping of in-memory objects to external structured representations, message contracts also expose facilities for controlling how the contents of a message are secured as the message moves between peers.
    /// </summary>
    [MessageContract(IsWrapped = false)]
    public class ZAKLv01RequestWrapper
    {
        /// <summary>
        /// MessageBodyMember identifies the message body. If @class is used, the body is a serialized instance of that class (T; where T is the message contract type, or the message contract type is T and T has a XmlRootAttribute (or in other words, is an XmlSerializer reflected class), the first parameter of the operation (or both if it is an XmlSerializer reflected class and @class is used) is wrapped into |br|EVEN IF NOT SPECIFIED |br| <i> In our did not work on the GemeentenSolutionTest so this might need a double check.</i>
        /// </summary>
        [MessageBodyMember(Namespace = "http://www.egem.nl/StUF/sector/zkn/0310", Order = 0)]
        [System.Xml.Serialization.XmlElement(Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")]
        public StUF.ZKN.v0310.BeantwoordVraag.zakLv01 zakLv01;

        /// <summary>
        /// Default constructor required by Xml SOAP serialization.
        /// </summary>
        public ZAKLv01RequestWrapper()
        {
        }

        /// <summary>
        /// Constructor for adding the deserialized StUF zakLv01 message.
        /// </summary>
        /// <param name="zakLv011"> deserialized StUF zakLv01 message.</param>
        public ZAKLv01RequestWrapper(StUF.ZKN.v0310.BeantwoordVraag.zakLv01 zakLv011)
        {
            this.zakLv01 = zakLv011;
        }
    }
    #endregion

    #region EDCLV01 RequestWrapper

    /// <summary>
    /// The message contract specifies how to map messages whose body or headers use serialized types that correspond to SOAP messages into a form consumable by the programming model embodied in the service contract. In addition to controlling the mapping of in-memory objects to external structured representations, message contracts also expose facilities for controlling how the contents of a message are secured as the message moves between peers.
    /// </summary>
    [MessageContract(IsWrapped = false)]
    public class EDCLV01RequestWrapper
    {
        /// <summary>
        /// MessageBodyMember identifies the message body. If @class is used, the body is a serialized instance of that class (T; where T is the message contract type, or the message contract type is T and T has a XmlRootAttribute (or in other words, is an XmlSerializer reflected class), the first parameter of the operation (or both if it is an XmlSerializer reflected class and @class is used) is wrapped into |br|EVEN IF NOT SPECIFIED |br| <i> In our did not work on the GemeentenSolutionTest so this might need a double check.</i>
        /// </summary>
        [MessageBodyMember(Namespace = "http://www.egem.nl/StUF/sector/zkn/0310", Order = 0)]
        [System.Xml.Serialization.XmlElement(Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")]
        public StUF.ZKN.v0310.BeantwoordVraag.edcLv01 edcLv01;

        /// <summary>
        /// Default constructor required by Xml SOAP serialization.
        /// </summary>
        public EDCLV01RequestWrapper()
        {
        }

        /// <summary>
        /// Constructor for adding the deserialized StUF edcLv01 message.
        /// </summary>
        /// <param name="edclv011">deserialized StUF edcLv01 message.</param>
        public EDCLV01RequestWrapper(StUF.ZKN.v0310.BeantwoordVraag.edcLv01 edclv011)
        {
            this.edcLv01 = edclv011;
        }
    }
    #endregion

    #endregion

    #region zds0120

    #region geefZaakdocumentLezen Request Wrapper 0120

    [System.CodeDom.Compiler.GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [ServiceContract(Namespace = "http://www.stufstandaarden.nl/koppelvlak/zds0120")]
    public interface IBeantwoordVraag_zds0120
    {
        [OperationContract(Action = "http://www.stufstandaarden.nl/koppelvlak/zds0120/geefZaakdocumentLezen_EdcLv01", ReplyAction = "*")]
        [FaultContract(typeof(FaultResponseWrapper), Name = "Fo02Bericht", Namespace = "http://www.egem.nl/StUF/StUF0301", Action = "http://www.stufstandaarden.nl/koppelvlak/zds0120/geefZaakdocumentLezen_EdcLv01")]
        [XmlSerializerFormat(SupportFaults = true)]
        geefZaakdocumentLezen_Lv01Response0120 geefZaakdocumentLezen_Lv01(geefZaakdocumentLezen_Lv01Request0120 request);

        [OperationContract(Action = "http://www.stufstandaarden.nl/koppelvlak/zds0120/geefZaakstatus_ZakLv01", ReplyAction = "*")]
        [FaultContract(typeof(FaultResponseWrapper), Name = "Fo02Bericht", Namespace = "http://www.egem.nl/StUF/StUF0301", Action = "http://www.stufstandaarden.nl/koppelvlak/zds0120/geefZaakstatus_ZakLv01")]
        [XmlSerializerFormat(SupportFaults = true)]
        geefZaakstatus_Lv01Response0120 geefZaakstatus_Lv01(geefZaakstatus_Lv01Request0120 request);

        [OperationContract(Action = "http://www.stufstandaarden.nl/koppelvlak/zds0120/geefZaakdetails_ZakLv01", ReplyAction = "*")]
        [FaultContract(typeof(FaultResponseWrapper), Name = "Fo02Bericht", Namespace = "http://www.egem.nl/StUF/StUF0301", Action = "http://www.stufstandaarden.nl/koppelvlak/zds0120/geefZaakdetails_ZakLv01")]
        [XmlSerializerFormat(SupportFaults = true)]
        geefZaakdetails_Lv01Response0120 geefZaakdetails_Lv01(geefZaakdetails_Lv01Request0120 request);

        [OperationContract(Action = "http://www.stufstandaarden.nl/koppelvlak/zds0120/geefLijstZaakdocumenten_ZakLv01", ReplyAction = "*")]
        [FaultContract(typeof(FaultResponseWrapper), Name = "Fo02Bericht", Namespace = "http://www.egem.nl/StUF/StUF0301", Action = "http://www.stufstandaarden.nl/koppelvlak/zds0120/geefLijstZaakdocumenten_ZakLv01")]
        [XmlSerializerFormat(SupportFaults = true)]
        geefLijstZaakdocumenten_Lv01Response0120 geefLijstZaakdocumenten_Lv01(geefLijstZaakdocumenten_Lv01Request0120 request);

        [OperationContract(Action = "http://www.stufstandaarden.nl/koppelvlak/zds0120/geefLijstBesluiten_ZakLv01", ReplyAction = "*")]
        [FaultContract(typeof(FaultResponseWrapper), Name = "Fo02Bericht", Namespace = "http://www.egem.nl/StUF/StUF0301", Action = "http://www.stufstandaarden.nl/koppelvlak/zds0120/geefLijstBesluiten_ZakLv01")]
        [XmlSerializerFormat(SupportFaults = true)]
        geefLijstBesluiten_ZakLv01Response geefLijstBesluiten_ZakLv01(geefLijstBesluiten_ZakLv01Request request);

        [OperationContract(Action = "http://www.stufstandaarden.nl/koppelvlak/zds0120/geefBesluitdetails_BslLv01", ReplyAction = "*")]
        [FaultContract(typeof(FaultResponseWrapper), Name = "Fo02Bericht", Namespace = "http://www.egem.nl/StUF/StUF0301", Action = "http://www.stufstandaarden.nl/koppelvlak/zds0120/geefBesluitdetails_BslLv01")]
        [XmlSerializerFormat(SupportFaults = true)]
        geefBesluitdetails_BslLv01Response geefBesluitdetails_BslLv01(geefBesluitdetails_BslLv01Request request);
    }



    /// <summary>
    /// The message contract specifies how to map messages whose body or headers use serialized types that correspond to SOAP messages into a form consumable by the programming model embodied in the service contract. In addition to controlling the mapping of in-memory objects to external structured representations, message contracts also expose facilities for controlling how the contents of a message are secured as the message moves between peers.
    /// </summary>
    [MessageContract(IsWrapped = false)]
    public class geefZaakdocumentLezen_Lv01Request0120
    {
        /// <summary>
        /// The gemfZakdocumentLezen_EdcLv01 message.
        /// </summary>
        [MessageBodyMember(Namespace = "http://www.stufstandaarden.nl/koppelvlak/zds0120", Order = 0)]
        [System.Xml.Serialization.XmlElement(Namespace = "http://www.stufstandaarden.nl/koppelvlak/zds0120")]
        public GeefZaakdocumentLezenEDCLv01 geefZaakdocumentLezen_EdcLv01;

        /// <summary>
        /// Default constructor required by Xml SOAP serialization.
        /// </summary>
        public geefZaakdocumentLezen_Lv01Request0120()
        {
        }

        /// <summary>
        /// Constructor for adding the deserialized geefZaakdocumentLezen_EdcLv01 message.
        /// </summary>
        /// <param name="geefZaakdocumentLezen_EdcLv01"> Deserialized geefZaakdocumentLezen_EdcLv01 message.</param>
        public geefZaakdocumentLezen_Lv01Request0120(GeefZaakdocumentLezenEDCLv01 geefZaakdocumentLezen_EdcLv01)
        {
            this.geefZaakdocumentLezen_EdcLv01 = geefZaakdocumentLezen_EdcLv01;
        }
    }
    #endregion

    #region geefZaakstatus Request Wrapper 0120

    /// <summary>
    /// The message contract specifies how to map messages whose body or headers use serialized types that correspond to SOAP messages into a form consumable by the programming model embodied in the service contract. In addition to controlling the mapping of in-memory objects to external structured representations, message contracts also expose facilities for controlling how the contents of a message are secured as the message moves between peers.
    /// </summary>
    [MessageContract(IsWrapped = false)]
    public class geefZaakstatus_Lv01Request0120
    {
        /// <summary>
        /// The gemfZaakstatus_ZakLv01 message.
        /// </summary>
        [MessageBodyMember(Namespace = "http://www.stufstandaarden.nl/koppelvlak/zds0120", Order = 0)]
        [System.Xml.Serialization.XmlElement(Namespace = "http://www.stufstandaarden.nl/koppelvlak/zds0120")]
        public GeefZaakStatusZAKLv01 geefZaakstatus_ZakLv01;

        /// <summary>
        /// Default constructor required by Xml SOAP serialization.
        /// </summary>
        public geefZaakstatus_Lv01Request0120()
        {
        }

        /// <summary>
        /// Constructor for adding the deserialized geefZaakstatus_ZakLv01 message.
        /// </summary>
        /// <param name="geefZaakstatus_ZakLv01"> Deserialized geefZaakstatus_ZakLv01 message.</param>
        public geefZaakstatus_Lv01Request0120(GeefZaakStatusZAKLv01 geefZaakstatus_ZakLv01)
        {
            this.geefZaakstatus_ZakLv01 = geefZaakstatus_ZakLv01;
        }
    }
    #endregion

    #region geefZaakdetails Request Wrapper 0120

    /// <summary>
    /// The message contract specifies how to map messages whose body or headers use serialized types that correspond to SOAP messages into a form consumable by the programming model embodied in the service contract. In addition to controlling the mapping of in-memory objects to external structured representations, message contracts also expose facilities for controlling how the contents of a message are secured as the message moves between peers.
    /// </summary>
    [MessageContract(IsWrapped = false)]
    public class geefZaakdetails_Lv01Request0120
    {
        /// <summary>
        /// The geefZaakdetails_ZakLv01 message.
        /// </summary>
        [MessageBodyMember(Namespace = "http://www.stufstandaarden.nl/koppelvlak/zds0120", Order = 0)]
        [System.Xml.Serialization.XmlElement(Namespace = "http://www.stufstandaarden.nl/koppelvlak/zds0120")]
        public GeefZaakDetailsZAKLv01 geefZaakdetails_ZakLv01;

        /// <summary>
        /// Default constructor required by Xml SOAP serialization.
        /// </summary>
        public geefZaakdetails_Lv01Request0120()
        {
        }

        /// <summary>
        /// Constructor for adding the deserialized geefZaakdetails_ZakLv01 message.
        /// </summary>
        /// <param name="geefZaakdetails_ZakLv01"> Deserialized geefZaakdetails_ZakLv01 message.</param>
        public geefZaakdetails_Lv01Request0120(GeefZaakDetailsZAKLv01 geefZaakdetails_ZakLv01)
        {
            this.geefZaakdetails_ZakLv01 = geefZaakdetails_ZakLv01;
        }
    }
    #endregion

    #region geefLijstZaakdocumenten Request Wrapper 0120

    /// <summary>
    /// The message contract specifies how to map messages whose body or headers use serialized types that correspond to SOAP messages into a form consumable by the programming model embodied in the service contract. In addition to controlling the mapping of in-memory objects to external structured representations, message contracts also expose facilities for controlling how the contents of a message are secured as the message moves between peers.
    /// </summary>
    [MessageContract(IsWrapped = false)]
    public class geefLijstZaakdocumenten_Lv01Request0120
    {
        /// <summary>
        /// The geefLijstZaakdocumenten_ZakLv01 message.
        /// </summary>
        [MessageBodyMember(Namespace = "http://www.stufstandaarden.nl/koppelvlak/zds0120", Order = 0)]
        [System.Xml.Serialization.XmlElement(Namespace = "http://www.stufstandaarden.nl/koppelvlak/zds0120")]
        public GeefLijstZaakDocumentenZAKLv01 geefLijstZaakdocumenten_ZakLv01;

        /// <summary>
        /// Default constructor required by Xml SOAP serialization.
        /// </summary>
        public geefLijstZaakdocumenten_Lv01Request0120()
        {
        }

        /// <summary>
        /// Constructor for adding the deserialized geefLijstZaakdocumenten_ZakLv01 message.
        /// </summary>
        /// <param name="geefLijstZaakdocumenten_ZakLv01"> Deserialized geefLijstZaakdocumenten_ZakLv01 message.</param>
        public geefLijstZaakdocumenten_Lv01Request0120(GeefLijstZaakDocumentenZAKLv01 geefLijstZaakdocumenten_ZakLv01)
        {
            this.geefLijstZaakdocumenten_ZakLv01 = geefLijstZaakdocumenten_ZakLv01;
        }
    }

    #endregion

    #region geefLijstBesluiten Request Wrapper
    /// <summary>
    /// The message contract specifies how to map messages whose body or headers use serialized types that correspond to SOAP messages into a form consumable by the programming model embodied in the service contract. In addition to controlling the mapping of in-memory objects to external structured representations, message contracts also expose facilities for controlling how the contents of a message are secured as the message moves between peers.
    /// </summary>
    [MessageContract(IsWrapped = false)]
    public class geefLijstBesluiten_ZakLv01Request
    {
        /// <summary>
        /// The geefLijstBesluiten_ZakLv01 message.
        /// </summary>
        [MessageBodyMember(Namespace = "http://www.stufstandaarden.nl/koppelvlak/zds0120", Order = 0)]
        [System.Xml.Serialization.XmlElement(Namespace = "http://www.stufstandaarden.nl/koppelvlak/zds0120")]
        public GeefLijstBesluitenZAKLv01 geefLijstBesluiten_ZakLv01;

        /// <summary>
        /// Default constructor required by Xml SOAP serialization.
        /// </summary>
        public geefLijstBesluiten_ZakLv01Request()
        {
        }

        /// <summary>
        /// Constructor for adding the deserialized geefLijstBesluiten_ZakLv01 message.
        /// </summary>
        /// <param name="geefLijstBesluiten_ZakLv01"> Deserialized GeefLijstBesluitenZAKLv01 message.</param>
        public geefLijstBesluiten_ZakLv01Request(GeefLijstBesluitenZAKLv01 geefLijstBesluiten_ZakLv01)
        {
            this.geefLijstBesluiten_ZakLv01 = geefLijstBesluiten_ZakLv01;
        }
    }

    #endregion

    #region geefBesluitdetails_BslLv01 Request Wrapper

    ///<summary>
    /// The message contract specifies how to map messages whose body or headers use serialized types that correspond to SOAP messages into a form consumable by the programming model embodied in the service contract. In addition to controlling the mapping of in-memory objects to external structured representations, message contracts also expose facilities for controlling how the contents of a message are secured as the message moves between peers.
    /// </summary>
    [MessageContract(IsWrapped = false)]
    public class geefBesluitdetails_BslLv01Request
    {
        /// <summary>
        /// The geefBesluitdeatails_BslLv01 message.
        /// </summary>
        [MessageBodyMember(Namespace = "http://www.stufstandaarden.nl/koppelvlak/zds0120", Order = 0)]
        [System.Xml.Serialization.XmlElement(Namespace = "http://www.stufstandaarden.nl/koppelvlak/zds0120")]
        public GeefBesluitdetailsBSLLv01 geefBesluitdetails_BslLv01;

        /// <summary>
        /// Default constructor required by Xml SOAP serialization.
        /// </summary>
        public geefBesluitdetails_BslLv01Request()
        {
        }

        /// <summary>
        ///Constructor for adding the deserialized geefBesluitdeatails_BslLv01 message.
        /// </summary>
        /// <param name="geefBesluitdetails_BslLv01"> Deserialized GeefBesluitdeatails_BslLv01 message.</param>
        public geefBesluitdetails_BslLv01Request(GeefBesluitdetailsBSLLv01 geefBesluitdetails_BslLv01)
        {
            this.geefBesluitdetails_BslLv01 = geefBesluitdetails_BslLv01;
        }
    }

    #endregion

    #endregion

    #region zsdms

    #region ZAKLA01 Response Wrapper

    /// <summary>
    /// The message contract specifies how to map messages whose body or headers use serialized types that correspond to SOAP messages into a form consumable by the programming model embodied in the service contract. In addition to controlling the mapping of in-memory objects to external structured representations, message contracts also expose facilities for controlling how the contents of a message are secured as the message moves between peers.
    /// </summary>
    [MessageContract(IsWrapped = false)]
    public class ZAKLA01ResponseWrapper
    {
        /// <summary>
        /// MessageBodyMember identifies the message body. If @class is used, the body is a serialized instance of that class (T; where T is the message contract type, or the message contract type is T and T has a XmlRootAttribute (or in other words, is an XmlSerializer reflected class), the first parameter of the operation (or both if it is an XmlSerializer reflected class and @class is used) is wrapped into |br|EVEN IF NOT SPECIFIED |br| <i> In our did not work on the GemeentenSolutionTest so this might need a double check.</i>
        /// </summary>
        [MessageBodyMember(Namespace = "http://www.egem.nl/StUF/sector/zkn/0310", Order = 0)]
        [System.Xml.Serialization.XmlElement(Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")]
        public StUF.ZKN.v0310.BeantwoordVraag.zakLa01 zakLa01;

        XmlSerializerNamespaces xsn = new XmlSerializerNamespaces();

        /// <summary>
        /// Default constructor required by Xml SOAP serialization.
        /// </summary>
        public ZAKLA01ResponseWrapper()
        {
        }

        /// <summary>
        /// Constructor for adding the deserialized StUF zakLa01 message.
        /// </summary>
        /// <param name="zakLa011"> deserialized StUF zakLA01 message.</param>
        public ZAKLA01ResponseWrapper(StUF.ZKN.v0310.BeantwoordVraag.zakLa01 zakLa011)
        {
            this.zakLa01 = zakLa011;
        }

        /// <summary>
        /// Xmlserializernamespace is an object that contains XML namespaces and prefixes that the XmlSerializer uses when generating qualified names in an XML-document instance.
        /// </summary>
        [XmlNamespaceDeclarations]
        public XmlSerializerNamespaces xmlns
        {
            get
            {
                xsn = new XmlSerializerNamespaces();
                xsn.Add("ZKN", "http://www.egem.nl/StUF/sector/zkn/0310");
                xsn.Add("BG", "http://www.egem.nl/StUF/sector/bg/0310");
                xsn.Add("StUF", "http://www.egem.nl/StUF/StUF0301");
                return xsn;
            }
            set
            {
                xsn = value;
            }
        }
    }
    #endregion

    #region edlmv10 Response Wrapper

    /// <summary>
    /// The message contract specifies how to map messages whose body or headers use serialized types that correspond to SOAP messages into a form consumable by the programming model embodied in the service contract. In addition to controlling the mapping of in-memory objects to external structured representations, message contracts also expose facilities for controlling how the contents of a message are secured as the message moves between peers.
    /// </summary>
    [MessageContract(IsWrapped = false)]
    public class EDCLA01ResponseWrapper
    {
        /// <summary>
        /// MessageBodyMember identifies the message body. If @class is used, the body is a serialized instance of that class (T; where T is the message contract type, or the message contract type is T and T has a XmlRootAttribute (or in other words, is an XmlSerializer reflected class), the first parameter of the operation (or both if it is an XmlSerializer reflected class and @class is used) is wrapped into |br|EVEN IF NOT SPECIFIED |br| <i> In our did not work on the GemeentenSolutionTest so this might need a double check.</i>
        /// </summary>
        [MessageBodyMember(Namespace = "http://www.egem.nl/StUF/sector/zkn/0310", Order = 0)]
        [System.Xml.Serialization.XmlElement(Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")]
        public StUF.ZKN.v0310.BeantwoordVraag.edcLa01 edcLa01;

        XmlSerializerNamespaces xsn = new XmlSerializerNamespaces();

        /// <summary>
        /// Default constructor required by Xml SOAP serialization.
        /// </summary>
        public EDCLA01ResponseWrapper()
        {
        }

        /// <summary>
        /// Constructor for adding the edcLa01 deserialized StUF message.
        /// </summary>
        /// <param name="edcLa011"> deserialized StUF edcLa01 message.</param>
        public EDCLA01ResponseWrapper(StUF.ZKN.v0310.BeantwoordVraag.edcLa01 edcLa011)
        {
            this.edcLa01 = edcLa011;
        }

        /// <summary>
        /// XmlserializernamespaceS is an object that contains XML namespaces and prefixes that the XmlSerializer uses when generating qualified names in an XML-document instance.
        /// </summary>
        [XmlNamespaceDeclarations]
        public XmlSerializerNamespaces xmlns
        {
            get
            {
                xsn = new XmlSerializerNamespaces();
                xsn.Add("ZKN", "http://www.egem.nl/StUF/sector/zkn/0310");
                xsn.Add("BG", "http://www.egem.nl/StUF/sector/bg/0310");
                xsn.Add("StUF", "http://www.egem.nl/StUF/StUF0301");
                return xsn;
            }
            set
            {
                xsn = value;
            }
        }
    }
    #endregion

    #endregion

    #region FaultResponseWrapper

    /// <summary>
    /// The message contract specifies how to map messages whose body or headers use serialized types that correspond to SOAP messages into a form consumable by the programming model embodied in the service contract. In addition to controlling the mapping of in-memory objects to external structured representations, message contracts also expose facilities for controlling how the contents of a message are secured as the message moves between peers.
    /// </summary>
    [MessageContract(IsWrapped = false)]
    public class FaultResponseWrapper
    {
        /// <summary>
        /// MessageBodyMember identifies the message body. If @class is used, the body is a serialized instance of that class (T; where T is the message contract type, or the message contract type is T and T has a XmlRootAttribute (or in other words, is an XmlSerializer reflected class), the first parameter of the operation (or both if it is an XmlSerializer reflected class and @class is used) is wrapped into |br|EVEN IF NOT SPECIFIED |br| <i> In our did not work on the GemeentenSolutionTest so this might need a double check.</i>
        /// Also needs to be fill with namaspaces and names according to WSDL.
        /// </summary>
        [MessageBodyMember(Name = "Fo02Bericht", Namespace = "http://www.egem.nl/StUF/StUF0301", Order = 0)]
        [System.Xml.Serialization.XmlElement(ElementName = "Fo02Bericht", Namespace = "http://www.egem.nl/StUF/StUF0301")]
        public Dorneno.Integrations.StUF.Fo02Bericht fo02Bericht;

        /// <summary>
        /// Default constructor required by Xml SOAP serialization.
        /// </summary>
        public FaultResponseWrapper()
        {
        }

        /// <summary>
        /// Constructor for adding the fo02Bericht deserialized StUF message.
        /// </summary>
        /// <param name="fo02Bericht"> deserialized StUF fo02Bericht message.</param>
        public FaultResponseWrapper(Dorneno.Integrations.StUF.Fo02Bericht fo02Bericht)
        {
            this.fo02Bericht = fo02Bericht;
        }
    }
    #endregion

    #region geefZaakdocumentLezen Response Wrapper 0120

    /// <summary>
    /// The message contract specifies how to map messages whose body or headers use serialized types that correspond to SOAP messages into a form consumable by the programming model embodied in the service contract. In addition to controlling the mapping of in-memory objects to external structured representations, message contracts also expose facilities for controlling how the contents of a message are secured as the message moves between peers.
    /// </summary>
    [MessageContract(IsWrapped = false)]
    public class geefZaakdocumentLezen_Lv01Response0120
    {
        /// <summary>
        /// MessageBodyMember identifies the message body. If @class is used, the body is a serialized instance of that class (T; where T is the message contract type, or the message contract type is T and T has a XmlRootAttribute (or in other words, is an XmlSerializer reflected class), the first parameter of the operation (or both if it is an XmlSerializer reflected class and @class is used) is wrapped into |br|EVEN IF NOT SPECIFIED |br| <i> In our did not work on the GemeentenSolutionTest so this might need a double check.</i>
        /// </summary>
        [MessageBodyMember(Namespace = "http://www.stufstandaarden.nl/koppelvlak/zds0120", Order = 0)]
        [System.Xml.Serialization.XmlElement(Namespace = "http://www.stufstandaarden.nl/koppelvlak/zds0120")]
        public GeefZaakdocumentLezenEDCLa01 geefZaakdocumentLezen_EdcLa01;

        /// <summary>
        /// Default constructor required by Xml SOAP serialization.
        /// </summary>
        public geefZaakdocumentLezen_Lv01Response0120()
        {
        }

        /// <summary>
        /// Constructor for adding the geefZaakdocumentLezen_EdcLa01 deserialized sectormessage.
        /// </summary>
        /// <param name="geefZaakdocumentLezen_EdcLa01"> deserialized sectormessage geefZaakdocumentLezen_EdcLa01.</param>
        public geefZaakdocumentLezen_Lv01Response0120(GeefZaakdocumentLezenEDCLa01 geefZaakdocumentLezen_EdcLa01)
        {
            this.geefZaakdocumentLezen_EdcLa01 = geefZaakdocumentLezen_EdcLa01;
        }
    }
    #endregion

    #region geefZaakstatus Response Wrapper 0120

    /// <summary>
    /// The message contract specifies how to map messages whose body or headers use serialized types that correspond to SOAP messages into a form consumable by the programming model embodied in the service contract. In addition to controlling the mapping of in-memory objects to external structured representations, message contracts also expose facilities for controlling how the contents of a message are secured as the message moves between peers.
    /// </summary>
    [MessageContract(IsWrapped = false)]
    public class geefZaakstatus_Lv01Response0120
    {
        /// <summary>
        /// MessageBodyMember identifies the message body. If @class is used, the body is a serialized instance of that class (T; where T is the message contract type, or the message contract type is T and T has a XmlRootAttribute (or in other words, is an XmlSerializer reflected class), the first parameter of the operation (or both if it is an XmlSerializer reflected class and @class is used) is wrapped into |br|EVEN IF NOT SPECIFIED |br| <i> In our did not work on the GemeentenSolutionTest so this might need a double check.</i>
        /// </summary>
        [MessageBodyMember(Namespace = "http://www.stufstandaarden.nl/koppelvlak/zds0120", Order = 0)]
        [System.Xml.Serialization.XmlElement(Namespace = "http://www.stufstandaarden.nl/koppelvlak/zds0120")]
        public GeefZaakStatusZAKLa01 geefZaakstatus_ZakLa01;

        /// <summary>
        /// Default constructor required by Xml SOAP serialization.
        /// </summary>
        public geefZaakstatus_Lv01Response0120()
        {
        }

        /// <summary>
        /// Constructor for adding the geefZaakstatus_ZakLa01 deserialized sectormessage.
        /// </summary>
        /// <param name="geefZaakstatus_ZakLa01"> deserialized sectormessage geefZaakstatus_ZakLa01.</param>
        public geefZaakstatus_Lv01Response0120(GeefZaakStatusZAKLa01 geefZaakstatus_ZakLa01)
        {
            this.geefZaakstatus_ZakLa01 = geefZaakstatus_ZakLa01;
        }
    }
    #endregion

    #region geefZaakdetails Response Wrapper 0120

    /// <summary>
    /// The message contract specifies how to map messages whose body or headers use serialized types that correspond to SOAP messages into a form consumable by the programming model embodied in the service contract. In addition to controlling the mapping of in-memory objects to external structured representations, message contracts also expose facilities for controlling how the contents of a message are secured as the message moves between peers.
    /// </summary>
    [MessageContract(IsWrapped = false)]
    public class geefZaakdetails_Lv01Response0120
    {
        /// <summary>
        /// MessageBodyMember identifies the message body. If @class is used, the body is a serialized instance of that class (T; where T is the message contract type, or the message contract type is T and T has a XmlRootAttribute (or in other words, is an XmlSerializer reflected class), the first parameter of the operation (or both if it is an XmlSerializer reflected class and @class is used) is wrapped into |br|EVEN IF NOT SPECIFIED |br| <i> In our did not work on the GemeentenSolutionTest so this might need a double check.</i>
        /// </summary>
        [MessageBodyMember(Namespace = "http://www.stufstandaarden.nl/koppelvlak/zds0120", Order = 0)]
        [System.Xml.Serialization.XmlElement(Namespace = "http://www.stufstandaarden.nl/koppelvlak/zds0120")]
        public GeefZaakDetailsZAKLa01 geefZaakdetails_ZakLa01;

        /// <summary>
        /// Default constructor required by Xml SOAP serialization.
        /// </summary>
        public geefZaakdetails_Lv01Response0120()
        {
        }

        /// <summary>
        /// Constructor for adding the geefZaakdetails_ZakLa01 deserialized sectormessage.
        /// </summary>
        /// <param name="geefZaakdetails_ZakLa01"> deserialized sectormessage geefZaakdetails_ZakLa01.</param>
        public geefZaakdetails_Lv01Response0120(GeefZaakDetailsZAKLa01 geefZaakdetails_ZakLa01)
        {
            this.geefZaakdetails_ZakLa01 = geefZaakdetails_ZakLa01;
        }
    }
    #endregion

    #region geefLijstZaakdocumenten Response Wrapper 0120

    /// <summary>
    /// The message contract specifies how to map messages whose body or headers use serialized types that correspond to SOAP messages into a form consumable by the programming model embodied in the service contract. In addition to controlling the mapping of in-memory objects to external structured representations, message contracts also expose facilities for controlling how the contents of a message are secured as the message moves between peers.
    /// </summary>
    [MessageContract(IsWrapped = false)]
    public class geefLijstZaakdocumenten_Lv01Response0120
    {
        /// <summary>
        /// MessageBodyMember identifies the message body. If @class is used, the body is a serialized instance of that class (T; where T is the message contract type, or the message contract type is T and T has a XmlRootAttribute (or in other words, is an XmlSerializer reflected class), the first parameter of the operation (or both if it is an XmlSerializer reflected class and @class is used) is wrapped into |br|EVEN IF NOT SPECIFIED |br| <i> In our did not work on the GemeentenSolutionTest so this might need a double check.</i>
        /// </summary>
        [MessageBodyMember(Namespace = "http://www.stufstandaarden.nl/koppelvlak/zds0120", Order = 0)]
        [System.Xml.Serialization.XmlElement(Namespace = "http://www.stufstandaarden.nl/koppelvlak/zds0120")]
        public GeefLijstZaakDocumentenZAKLa01 geefLijstZaakdocumenten_ZakLa01;

        /// <summary>
        /// Default constructor required by Xml SOAP serialization.
        /// </summary>
        public geefLijstZaakdocumenten_Lv01Response0120()
        {
        }

        /// <summary>
        /// Constructor for adding the geefLijstZaakdocumenten_ZakLa01 deserialized sectormessage.
        /// </summary>
        /// <param name="geefLijstZaakdocumenten_ZakLa01"> deserialized sectormessage geefLijstZaakdocumenten_ZakLa01.</param>
        public geefLijstZaakdocumenten_Lv01Response0120(GeefLijstZaakDocumentenZAKLa01 geefLijstZaakdocumenten_ZakLa01)
        {
            this.geefLijstZaakdocumenten_ZakLa01 = geefLijstZaakdocumenten_ZakLa01;
        }
    }

    #endregion

    #region geefLijstBesluiten Response Wrapper

    /// <summary>
    /// The message contract specifies how to map messages whose body or headers use serialized types that correspond to SOAP messages into a form consumable by the programming model embodied in the service contract. In addition to controlling the mapping of in-memory objects to external structured representations, message contracts also expose facilities for controlling how the contents of a message are secured as the message moves between peers.
    /// </summary>
    [MessageContract(IsWrapped = false)]
    public class geefLijstBesluiten_ZakLv01Response
    {
        /// <summary>
        /// MessageBodyMember identifies the message body. If @class is used, the body is a serialized instance of that class (T; where T is the message contract type, or the message contract type is T and T has a XmlRootAttribute (or in other words, is an XmlSerializer reflected class), the first parameter of the operation (or both if it is an XmlSerializer reflected class and @class is used) is wrapped into |br|EVEN IF NOT SPECIFIED |br| <i> In our did not work on the GemeentenSolutionTest so this might need a double check.</i>
        /// </summary>
        [MessageBodyMember(Namespace = "http://www.stufstandaarden.nl/koppelvlak/zds0120", Order = 0)]
        [System.Xml.Serialization.XmlElement(Namespace = "http://www.stufstandaarden.nl/koppelvlak/zds0120")]
        public GeefLijstBesluitenZAKLa01 geefLijstBesluiten_ZakLa01;

        /// <summary>
        /// Default constructor required by Xml SOAP serialization.
        /// </summary>
        public geefLijstBesluiten_ZakLv01Response()
        {
        }

        /// <summary>
        /// Constructor for adding the geefLijstBesluiten_ZakLa01 deserialized sectormessage.
        /// </summary>
        /// <param name="geefLijstBesluiten_ZakLa01"> deserialized sectormessage geefLijstBesluiten_ZakLa01.</param>
        public geefLijstBesluiten_ZakLv01Response(GeefLijstBesluitenZAKLa01 geefLijstBesluiten_ZakLa01)
        {
            this.geefLijstBesluiten_ZakLa01 = geefLijstBesluiten_ZakLa01;
        }
    }

    #endregion

    #region GeefBesluitdetails_BslLv01 Response Wrapper

    /// <summary>
    /// The message contract specifies how to map messages whose body or headers use serialized types that correspond to SOAP messages into a form consumable by the programming model embodied in the service contract. In addition to controlling the mapping of in-memory objects to external structured representations, message contracts also expose facilities for controlling how the contents of a message are secured as the message moves between peers.
    /// </summary>
    [MessageContract(IsWrapped = false)]
    public class geefBesluitdetails_BslLv01Response
    {
        /// <summary>
        /// MessageBodyMember identifies the message body. If @class is used, the body is a serialized instance of that class (T; where T is the message contract type, or the message contract type is T and T has a XmlRootAttribute (or in other words, is an XmlSerializer reflected class), the first parameter of the operation (or both if it is an XmlSerializer reflected class and @class is used) is wrapped into |br|EVEN IF NOT SPECIFIED |br| <i> In our did not work on the GemeentenSolutionTest so this might need a double check.</i>
        /// </summary>
        [MessageBodyMember(Namespace = "http://www.stufstandaarden.nl/koppelvlak/zds0120", Order = 0)]
        [System.Xml.Serialization.XmlElement(Namespace = "http://www.stufstandaarden.nl/koppelvlak/zds0120")]
        public GeefBesluitdetailsBSLLa01 geefBesluitdetails_BslLa01;

        /// <summary>
        /// Default constructor required by Xml SOAP serialization.
        /// </summary>
        public geefBesluitdetails_BslLv01Response()
        {
        }

        /// <summary>
        /// Constructor for adding the geefBesluitdetails_BslLa01 deserialized sectormessage.
        /// </summary>
        /// <param name="geefBesluitdetails_BslLa01"> deserialized sectormessage GeefBesluitdetails_BslLa01.</param>
        public geefBesluitdetails_BslLv01Response(GeefBesluitdetailsBSLLa01 geefBesluitdetails_BslLa01)
        {
            this.geefBesluitdetails_BslLa01 = geefBesluitdetails_BslLa01;
        }
    }

    #endregion

    #region geefZaakdocumentLezen Request Wrapper 0310

    // If a class is tagged with the MessageContract attribute it doesn't have to follow the one argument rule for messages.
    // http://msdn.microsoft.com/en-us/library/ms730255.aspx


    /// <summary>
    /// The message contract specifies how to map messages whose body or headers use serialized types that correspond to SOAP messages into a form consumable by the programming model embodied in the service contract. In addition to controlling the mapping of in-memory objects to external structured representations, message contracts also expose facilities for controlling how the contents of a message are secured as the message moves between peers.
    /// </summary>
    [ServiceContract(Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")]
    public interface IBeantwoordVraag_zsdms
    {
        /// <summary>
        /// Defines a service operation for geefZaakstatus_Lv01.
        /// </summary>
        /// <param name="zakLv01"> the message which carries serialized messages.</param>
        /// <returns>a ZAKLA01ResponseWrapper.</returns>
        /// <remarks> Action tag from WSDL.</remarks>
        [OperationContract(Action = "http://www.egem.nl/StUF/sector/zkn/0310/geefZaakstatus_Lv01", ReplyAction = "http://www.egem.nl/StUF/StUF0301/zakLa01")]
        [FaultContract(typeof(FaultResponseWrapper), Name = "FaultResponse", Namespace = "http://www.egem.nl/StUF/StUF0301", Action = "http://www.egem.nl/StUF/StUF0301/Fo02Bericht")]
        [XmlSerializerFormat(SupportFaults = true)]
        ZAKLA01ResponseWrapper geefZaakstatus_Lv01(ZAKLv01RequestWrapper zakLv01);

        /// <summary>
        /// Defines a service operation for geefZaakdocumentLezen_Lv01.
        /// </summary>
        /// <param name="edcLv01">The message which carries serialized messages. </param>
        /// <returns>a EDCLA01ResponseWrapper.</returns>
        /// <remarks> Action tag from WSDL.</remarks>
        [OperationContract(Action = "http://www.egem.nl/StUF/sector/zkn/0310/geefZaakdocumentLezen_Lv01", ReplyAction = "http://www.egem.nl/StUF/StUF0301/edcLa01")]
        [FaultContract(typeof(FaultResponseWrapper), Name = "FaultResponse", Namespace = "http://www.egem.nl/StUF/StUF0301", Action = "http://www.egem.nl/StUF/StUF0301/Fo02Bericht")]
        [XmlSerializerFormat(SupportFaults = true)]
        EDCLA01ResponseWrapper geefZaakdocumentLezen_Lv01(EDCLV01RequestWrapper edcLv01);

        /// <summary>
        /// Defines a service operation for geefZaakdetails_Lv01.
        /// </summary>
        /// <param name="zakLv01"> the message which carries serialized messages.</param>
        /// <returns>a ZAKLA01ResponseWrapper.</returns>
        /// <remarks> Action tag from WSDL.</remarks>
        [OperationContract(Action = "http://www.egem.nl/StUF/sector/zkn/0310/geefZaakdetails_Lv01", ReplyAction = "http://www.egem.nl/StUF/StUF0301/zakLa01")]
        [FaultContract(typeof(FaultResponseWrapper), Name = "FaultResponse", Namespace = "http://www.egem.nl/StUF/StUF0301", Action = "http://www.egem.nl/StUF/StUF0301/Fo02Bericht")]
        [XmlSerializerFormat(SupportFaults = true)]
        ZAKLA01ResponseWrapper geefZaakdetails_Lv01(ZAKLv01RequestWrapper zakLv01);

        /// <summary>
        /// Defines a service operation for geefLijstZaakdocumenten_Lv01.
        /// </summary>
        /// <param name="zakLv01"> the message which carries serialized messages.</param>
        /// <returns>a ZAKLA01ResponseWrapper.</returns>
        /// <remarks> Action tag from WSDL.</remarks>
        [OperationContract(Action = "http://www.egem.nl/StUF/sector/zkn/0310/geefLijstZaakdocumenten_Lv01", ReplyAction = "http://www.egem.nl/StUF/StUF0301/zakLa01")]
        [FaultContract(typeof(FaultResponseWrapper), Name = "FaultResponse", Namespace = "http://www.egem.nl/StUF/StUF0301", Action = "http://www.egem.nl/StUF/StUF0301/Fo02Bericht")]
        [XmlSerializerFormat(SupportFaults = true)]
        ZAKLA01ResponseWrapper geefLijstZaakdocumenten_Lv01(ZAKLv01RequestWrapper zakLv01);
    }

    #endregion
}
