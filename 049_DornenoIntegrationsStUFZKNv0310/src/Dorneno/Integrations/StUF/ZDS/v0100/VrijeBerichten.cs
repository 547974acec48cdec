using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;
using Dorneno.Integrations.StUF.ZKN.v0310;

// The ZDS vrije berichten (identification) messages and their SOAP client, written from their callers (generated style, only what is used).
namespace Dorneno.Integrations.StUF.ZDS
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [XmlType(Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")]
    public partial class Di02Stuurgegevensgzi : BaseStuurgegevens
    {
        [XmlElement(Namespace = "http://www.egem.nl/StUF/StUF0301")]
        public string functie { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [XmlType(Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")]
    public partial class Di02Stuurgegevensgdi : BaseStuurgegevens
    {
        [XmlElement(Namespace = "http://www.egem.nl/StUF/StUF0301")]
        public string functie { get; set; }
    }
}

namespace Dorneno.Integrations.StUF.ZDS.v0100
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [XmlType(AnonymousType = true, Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")]
    [XmlRoot(Namespace = "http://www.egem.nl/StUF/sector/zkn/0310", IsNullable = false)]
    public partial class genereerZaakIdentificatie_Di02
    {
        public Di02Stuurgegevensgzi stuurgegevens { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [XmlType(AnonymousType = true, Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")]
    [XmlRoot(Namespace = "http://www.egem.nl/StUF/sector/zkn/0310", IsNullable = false)]
    public partial class genereerDocumentIdentificatie_Di02
    {
        public Di02Stuurgegevensgdi stuurgegevens { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [XmlType(AnonymousType = true, Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")]
    [XmlRoot(Namespace = "http://www.egem.nl/StUF/sector/zkn/0310", IsNullable = false)]
    public partial class genereerZaakIdentificatie_Du02
    {
        public ZAKgzie zaak { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [XmlType(AnonymousType = true, Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")]
    [XmlRoot(Namespace = "http://www.egem.nl/StUF/sector/zkn/0310", IsNullable = false)]
    public partial class genereerDocumentIdentificatie_Du02
    {
        public EDCgdie document { get; set; }
    }

    public interface ISOAPVrijeBerichten
    {
        genereerZaakIdentificatie_Du02 genereerZaakIdentificatie_Di02(genereerZaakIdentificatie_Di02 genereerZaakIdentificatie_Di021);

        genereerDocumentIdentificatie_Du02 genereerDocumentIdentificatie_Di02(genereerDocumentIdentificatie_Di02 genereerDocumentIdentificatie_Di021);
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.1055.0")]
    [WebServiceBinding(Name = "VrijeBerichten", Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")]
    public partial class VrijeBerichten : SoapHttpClientProtocol, ISOAPVrijeBerichten
    {
        public VrijeBerichten(string url)
        {
            this.Url = url;
        }

        [SoapDocumentMethod("http://www.egem.nl/StUF/sector/zkn/0310/genereerZaakIdentificatie_Di02", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
        [return: XmlElement("genereerZaakIdentificatie_Du02", Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")]
        public genereerZaakIdentificatie_Du02 genereerZaakIdentificatie_Di02([XmlElement("genereerZaakIdentificatie_Di02", Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")] genereerZaakIdentificatie_Di02 genereerZaakIdentificatie_Di021)
        {
            return (genereerZaakIdentificatie_Du02)this.Invoke("genereerZaakIdentificatie_Di02", new object[] { genereerZaakIdentificatie_Di021 })[0];
        }

        [SoapDocumentMethod("http://www.egem.nl/StUF/sector/zkn/0310/genereerDocumentIdentificatie_Di02", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
        [return: XmlElement("genereerDocumentIdentificatie_Du02", Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")]
        public genereerDocumentIdentificatie_Du02 genereerDocumentIdentificatie_Di02([XmlElement("genereerDocumentIdentificatie_Di02", Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")] genereerDocumentIdentificatie_Di02 genereerDocumentIdentificatie_Di021)
        {
            return (genereerDocumentIdentificatie_Du02)this.Invoke("genereerDocumentIdentificatie_Di02", new object[] { genereerDocumentIdentificatie_Di021 })[0];
        }
    }
}
