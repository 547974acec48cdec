using System.Xml.Serialization;

// Generated StUF-ZKN 0310 / ZDS 0120 message types that the notification sender (368) uses, written from its callers (generated style, only the members used).
namespace Dorneno.Integrations.StUF.ZKN.v0310 {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="ZAK-StuurgegevensLk02", Namespace="http://www.egem.nl/StUF/sector/zkn/0310")]
    public partial class ZAKStuurgegevensLk02 : Stuurgegevens {
        public ZAKStuurgegevensLk02() {
            this.berichtcode = Berichtcode.Lk02;
        }
    }

    public partial class ZAKStuurgegevensLk01 {
        public ZAKStuurgegevensLk01() {
            this.berichtcode = Berichtcode.Lk01;
        }
    }

    public partial class EDCStuurgegevensLk01 {
        public EDCStuurgegevensLk01() {
            this.berichtcode = Berichtcode.Lk01;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/StUF0301")]
    public partial class ParametersLk02 : ParametersKennisgeving {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/StUF0301")]
    public enum IndicatorOvername {
        I,
        V,
    }

    [XmlInclude(typeof(ParametersLk01))]
    [XmlInclude(typeof(ParametersLk02))]
    public partial class ParametersKennisgeving {
        public IndicatorOvername indicatorOvername { get; set; }

        [XmlIgnore]
        public bool indicatorOvernameSpecified { get; set; }
    }

    [XmlInclude(typeof(ZAKStuurgegevensLk02))]
    public partial class Stuurgegevens {
    }

    public partial class ZAKbasis {
        [XmlElement(Namespace="http://www.egem.nl/StUF/StUF0301")]
        public TijdvakGeldigheid tijdvakGeldigheid { get; set; }

        [XmlElement(Namespace="http://www.egem.nl/StUF/StUF0301", IsNullable=false)]
        public Tijdstipe tijdstipRegistratie { get; set; }
    }

    public partial class ZKTbasis {
        [XmlAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0301")]
        public string entiteittype { get; set; }
    }
}

namespace Dorneno.Integrations.StUF.ZDS.v0120 {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="Di01_overdragenZaak", Namespace="http://www.stufstandaarden.nl/koppelvlak/zds0120")]
    public partial class DI01_overdragenZaak {
        public Di01Stuurgegevensoz stuurgegevens { get; set; }

        public OverdragenZaakZAKopdrachte @object { get; set; }
    }

    public partial class Di01Stuurgegevensoz {
        public Di01Stuurgegevensoz() {
            this.berichtcode = Berichtcode.Item4;
        }

        public string functie { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="OverdragenZaak-ZAK-opdracht-e", Namespace="http://www.stufstandaarden.nl/koppelvlak/zds0120")]
    public partial class OverdragenZaakZAKopdrachte {
        [XmlElement(Namespace="http://www.egem.nl/StUF/sector/zkn/0310")]
        public Dorneno.Integrations.StUF.ZKN.v0310.ZaakIdentificatiee identificatie { get; set; }

        [XmlElement("isVan", Namespace="http://www.egem.nl/StUF/sector/zkn/0310")]
        public Dorneno.Integrations.StUF.ZKN.v0310.ZAKZKTbasis[] isVan { get; set; }

        [XmlAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0301")]
        public string entiteittype { get; set; }

        [XmlAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0301")]
        public string sleutelVerzendend { get; set; }

        [XmlAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0301")]
        public Dorneno.Integrations.StUF.ZKN.v0310.Verwerkingssoort verwerkingssoort { get; set; }

        [XmlIgnore]
        public bool verwerkingssoortSpecified { get; set; }

        [XmlAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0301")]
        public FunctieVrijBerichtElement functie { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/StUF0301")]
    public enum FunctieVrijBerichtElement {
        OverigZakerkennisgeving,
    }
}
