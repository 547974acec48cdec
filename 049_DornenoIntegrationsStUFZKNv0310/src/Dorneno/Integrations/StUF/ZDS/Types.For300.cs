using System.Xml.Serialization;
using Dorneno.Integrations.StUF.ZKN.v0310;

// The ZDS vrije-berichten (0100 and 0120) that the identification service (300) answers, written from their callers (generated style, only what is used).

namespace Dorneno.Integrations.StUF.ZKN.v0310
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [XmlType(TypeName = "DocumentIdentificatie-r", Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")]
    public partial class DocumentIdentificatier
    {
        [XmlText]
        public string Value { get; set; }
    }
}

namespace Dorneno.Integrations.StUF.ZDS
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [XmlType(Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")]
    public partial class Du02Stuurgegevensgzi : BaseStuurgegevens
    {
        [XmlElement(Namespace = "http://www.egem.nl/StUF/StUF0301")]
        public string functie { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [XmlType(Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")]
    public partial class Du02Stuurgegevensgdi : BaseStuurgegevens
    {
        [XmlElement(Namespace = "http://www.egem.nl/StUF/StUF0301")]
        public string functie { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [XmlType(Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")]
    public partial class Du02Stuurgegevensgzdb : BaseStuurgegevens
    {
        [XmlElement(Namespace = "http://www.egem.nl/StUF/StUF0301")]
        public string functie { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [XmlType(Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")]
    public partial class Du02Stuurgegevensgbi : BaseStuurgegevens
    {
        [XmlElement(Namespace = "http://www.egem.nl/StUF/StUF0301")]
        public string functie { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [XmlType(Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")]
    public partial class Di02Stuurgegevensgbi : BaseStuurgegevens
    {
        [XmlElement(Namespace = "http://www.egem.nl/StUF/StUF0301")]
        public string functie { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [XmlType(Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")]
    public partial class ZAKgzie
    {
        public ZaakIdentificatiee identificatie { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [XmlType(Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")]
    public partial class EDCgdie
    {
        public DocumentIdentificatier identificatie { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [XmlType(Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")]
    public partial class BSLgbie
    {
        public DocumentIdentificatiee identificatie { get; set; }
    }
}

namespace Dorneno.Integrations.StUF.ZDS.v0100
{
    public partial class genereerZaakIdentificatie_Du02
    {
        public Du02Stuurgegevensgzi stuurgegevens { get; set; }
    }

    public partial class genereerDocumentIdentificatie_Du02
    {
        public Du02Stuurgegevensgdi stuurgegevens { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [XmlType(AnonymousType = true, Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")]
    [XmlRoot(Namespace = "http://www.egem.nl/StUF/sector/zkn/0310", IsNullable = false)]
    public partial class geefZaakdocumentbewerken_Di02
    {
        public Di02Stuurgegevensgzdb stuurgegevens { get; set; }
        public VraagEDC edcLv01 { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [XmlType(AnonymousType = true, Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")]
    [XmlRoot(Namespace = "http://www.egem.nl/StUF/sector/zkn/0310", IsNullable = false)]
    public partial class geefZaakdocumentbewerken_Du02
    {
        public Du02Stuurgegevensgzdb stuurgegevens { get; set; }
        public Parameterszsdms parameters { get; set; }
        public AntwoordEDC edcLa01 { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [XmlType(Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")]
    public partial class Parameterszsdms
    {
        public string checkedOutId { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [XmlType(AnonymousType = true, Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")]
    [XmlRoot(Namespace = "http://www.egem.nl/StUF/sector/zkn/0310", IsNullable = false)]
    public partial class updateZaakdocument_Di02
    {
        public Di02Stuurgegevensuzd stuurgegevens { get; set; }
        public BaseParameterszsdms parameters { get; set; }
        public KennisgevingEDC edcLk02 { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [XmlType(AnonymousType = true, Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")]
    [XmlRoot(Namespace = "http://www.egem.nl/StUF/sector/zkn/0310", IsNullable = false)]
    public partial class cancelCheckout_Di02
    {
        public Di02Stuurgegevenscc stuurgegevens { get; set; }
        public BaseParameterszsdms parameters { get; set; }
        public EDCcce document { get; set; }
    }
}

namespace Dorneno.Integrations.StUF.ZDS.v0120
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [XmlType(AnonymousType = true, Namespace = "http://www.stufstandaarden.nl/koppelvlak/zds0120")]
    [XmlRoot(Namespace = "http://www.stufstandaarden.nl/koppelvlak/zds0120", IsNullable = false)]
    public partial class genereerZaakIdentificatie_Di02
    {
        [XmlElement(Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")]
        public Di02Stuurgegevensgzi stuurgegevens { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [XmlType(AnonymousType = true, Namespace = "http://www.stufstandaarden.nl/koppelvlak/zds0120")]
    [XmlRoot(Namespace = "http://www.stufstandaarden.nl/koppelvlak/zds0120", IsNullable = false)]
    public partial class genereerZaakIdentificatie_Du02
    {
        [XmlElement(Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")]
        public Du02Stuurgegevensgzi stuurgegevens { get; set; }
        [XmlElement(Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")]
        public ZAKgzie zaak { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [XmlType(AnonymousType = true, Namespace = "http://www.stufstandaarden.nl/koppelvlak/zds0120")]
    [XmlRoot(Namespace = "http://www.stufstandaarden.nl/koppelvlak/zds0120", IsNullable = false)]
    public partial class genereerDocumentIdentificatie_Di02
    {
        [XmlElement(Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")]
        public Di02Stuurgegevensgdi stuurgegevens { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [XmlType(AnonymousType = true, Namespace = "http://www.stufstandaarden.nl/koppelvlak/zds0120")]
    [XmlRoot(Namespace = "http://www.stufstandaarden.nl/koppelvlak/zds0120", IsNullable = false)]
    public partial class genereerDocumentIdentificatie_Du02
    {
        [XmlElement(Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")]
        public Du02Stuurgegevensgdi stuurgegevens { get; set; }
        [XmlElement(Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")]
        public EDCgdie document { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [XmlType(AnonymousType = true, Namespace = "http://www.stufstandaarden.nl/koppelvlak/zds0120")]
    [XmlRoot(Namespace = "http://www.stufstandaarden.nl/koppelvlak/zds0120", IsNullable = false)]
    public partial class genereerBesluitIdentificatie_Di02
    {
        [XmlElement(Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")]
        public Di02Stuurgegevensgbi stuurgegevens { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [XmlType(AnonymousType = true, Namespace = "http://www.stufstandaarden.nl/koppelvlak/zds0120")]
    [XmlRoot(Namespace = "http://www.stufstandaarden.nl/koppelvlak/zds0120", IsNullable = false)]
    public partial class genereerBesluitIdentificatie_Du02
    {
        [XmlElement(Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")]
        public Du02Stuurgegevensgbi stuurgegevens { get; set; }
        [XmlElement(Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")]
        public BSLgbie besluit { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [XmlType(AnonymousType = true, Namespace = "http://www.stufstandaarden.nl/koppelvlak/zds0120")]
    [XmlRoot(Namespace = "http://www.stufstandaarden.nl/koppelvlak/zds0120", IsNullable = false)]
    public partial class geefZaakdocumentBewerken_Di02
    {
        [XmlElement(Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")]
        public Di02Stuurgegevensgzdb stuurgegevens { get; set; }
        [XmlElement(Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")]
        public VraagEDC edcLv01 { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [XmlType(AnonymousType = true, Namespace = "http://www.stufstandaarden.nl/koppelvlak/zds0120")]
    [XmlRoot(Namespace = "http://www.stufstandaarden.nl/koppelvlak/zds0120", IsNullable = false)]
    public partial class geefZaakdocumentBewerken_Du02
    {
        [XmlElement(Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")]
        public Du02Stuurgegevensgzdb stuurgegevens { get; set; }
        [XmlElement(Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")]
        public Parameterszsdms parameters { get; set; }
        [XmlElement(Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")]
        public AntwoordEDC edcLa01 { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [XmlType(Namespace = "http://www.stufstandaarden.nl/koppelvlak/zds0120")]
    public partial class Parameterszsdms
    {
        public string checkedOutId { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [XmlType(AnonymousType = true, Namespace = "http://www.stufstandaarden.nl/koppelvlak/zds0120")]
    [XmlRoot(Namespace = "http://www.stufstandaarden.nl/koppelvlak/zds0120", IsNullable = false)]
    public partial class updateZaakdocument_Di02
    {
        [XmlElement(Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")]
        public Di02Stuurgegevensuzd stuurgegevens { get; set; }
        [XmlElement(Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")]
        public BaseParameterszsdms parameters { get; set; }
        [XmlElement(Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")]
        public KennisgevingEDC edcLk02 { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [XmlType(AnonymousType = true, Namespace = "http://www.stufstandaarden.nl/koppelvlak/zds0120")]
    [XmlRoot(Namespace = "http://www.stufstandaarden.nl/koppelvlak/zds0120", IsNullable = false)]
    public partial class cancelCheckout_Di02
    {
        [XmlElement(Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")]
        public Di02Stuurgegevenscc stuurgegevens { get; set; }
        [XmlElement(Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")]
        public BaseParameterszsdms parameters { get; set; }
        [XmlElement(Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")]
        public EDCcce document { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [XmlType(AnonymousType = true, Namespace = "http://www.stufstandaarden.nl/koppelvlak/zds0120")]
    [XmlRoot(Namespace = "http://www.stufstandaarden.nl/koppelvlak/zds0120", IsNullable = false)]
    public partial class ontkoppelZaakdocument_Di02
    {
        [XmlElement(Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")]
        public Stuurgegevens stuurgegevens { get; set; }
        [XmlElement(Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")]
        public EDCLk02 edcLk02 { get; set; }
    }
}
