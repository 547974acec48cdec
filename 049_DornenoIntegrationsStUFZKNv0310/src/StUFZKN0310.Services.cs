using System.Xml.Serialization;

// Generated StUF-ZKN 0310 / ZDS 0120 message types that the question and notification services (372, 364, 511) use, written from those callers (generated style, only the members used).
namespace Dorneno.Integrations.StUF.ZKN.v0310 {
    public partial class BSLparametersVraagSynchroon : ParametersVraag {
    }

    public partial class EDCparametersVraagSynchroon : ParametersVraag {
    }
}

namespace Dorneno.Integrations.StUF.ZKN.v0310.BeantwoordVraag {
    public partial class ZAKStuurgegevensLv01 : StuurgegevensLv01 {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/zkn/0310")]
    public partial class zakLv01 {
        public ZAKStuurgegevensLv01 stuurgegevens { get; set; }

        public ParametersVraag parameters { get; set; }

        public ZAKbasis gelijk { get; set; }

        public zakLv01Scope scope { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.egem.nl/StUF/sector/zkn/0310")]
    public partial class zakLv01Scope {
        public ZAKbasis @object { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/zkn/0310")]
    public partial class edcLv01 {
        public EDCStuurgegevensLv01 stuurgegevens { get; set; }

        public ParametersVraag parameters { get; set; }

        public EDCbasis gelijk { get; set; }

        public edcLv01Scope scope { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.egem.nl/StUF/sector/zkn/0310")]
    public partial class edcLv01Scope {
        public EDCbasis @object { get; set; }
    }
}

namespace Dorneno.Integrations.StUF.ZDS.v0120 {
    using Dorneno.Integrations.StUF.ZKN.v0310;
    using Dorneno.Integrations.StUF.ZKN.v0310.BeantwoordVraag;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="GeefZaakdocumentLezen-EDC-La01", Namespace="http://www.egem.nl/StUF/sector/zkn/0310")]
    public partial class GeefZaakdocumentLezenEDCLa01 {
        public EDCStuurgegevensLa01 stuurgegevens { get; set; }

        public ParametersAntwoordSynchroon parameters { get; set; }

        public GeefZaakdocumentLezenEDCLa01Antwoord antwoord { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.egem.nl/StUF/sector/zkn/0310")]
    public partial class GeefZaakdocumentLezenEDCLa01Antwoord {
        public GeefZaakdocumentLezenEDCantwoord @object { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="GeefZaakStatus-ZAK-La01", Namespace="http://www.egem.nl/StUF/sector/zkn/0310")]
    public partial class GeefZaakStatusZAKLa01 {
        public ZAKStuurgegevensLa01 stuurgegevens { get; set; }

        public ParametersAntwoordSynchroon parameters { get; set; }

        [System.Xml.Serialization.XmlArrayItemAttribute("object", IsNullable=false)]
        public GeefZaakStatusZAKantwoord[] antwoord { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="GeefZaakDetails-ZAK-La01", Namespace="http://www.egem.nl/StUF/sector/zkn/0310")]
    public partial class GeefZaakDetailsZAKLa01 {
        public ZAKStuurgegevensLa01 stuurgegevens { get; set; }

        public ParametersAntwoordSynchroon parameters { get; set; }

        [System.Xml.Serialization.XmlArrayItemAttribute("object", IsNullable=false)]
        public GeefZaakDetailsZAKantwoord[] antwoord { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="GeefLijstZaakDocumenten-ZAK-La01", Namespace="http://www.egem.nl/StUF/sector/zkn/0310")]
    public partial class GeefLijstZaakDocumentenZAKLa01 {
        public ZAKStuurgegevensLa01 stuurgegevens { get; set; }

        public ParametersAntwoordSynchroon parameters { get; set; }

        [System.Xml.Serialization.XmlArrayItemAttribute("object", IsNullable=false)]
        public GeefLijstZaakDocumentenZAKantwoord[] antwoord { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="GeefLijstBesluiten-ZAK-La01", Namespace="http://www.egem.nl/StUF/sector/zkn/0310")]
    public partial class GeefLijstBesluitenZAKLa01 {
        public ZAKStuurgegevensLa01 stuurgegevens { get; set; }

        public ParametersAntwoordSynchroon parameters { get; set; }

        [System.Xml.Serialization.XmlArrayItemAttribute("object", IsNullable=false)]
        public GeefLijstBesluitenZAKantwoord[] antwoord { get; set; }
    }

    public partial class GeefLijstBesluitenZAKLv01Scope {
        public GeefLijstBesluitenZAKvraagScope @object { get; set; }
    }

    public partial class GeefLijstZaakDocumentenZAKLv01Scope {
        public GeefLijstZaakDocumentenZAKvraagScope @object { get; set; }
    }

    public partial class GeefZaakDetailsZAKLv01Scope {
        public GeefZaakDetailsZAKvraagScope @object { get; set; }
    }

    public partial class GeefZaakdocumentLezenEDCLv01Scope {
        public GeefZaakdocumentLezenEDCvraagScope @object { get; set; }
    }

    public partial class GeefZaakStatusZAKLv01Scope {
        public GeefZaakStatusZAKvraagScope @object { get; set; }
    }
}
