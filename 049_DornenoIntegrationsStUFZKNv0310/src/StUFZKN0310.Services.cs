using System.Xml.Serialization;

// Generated StUF-ZKN 0310 / ZDS 0120 message types that the question and notification services (372, 364, 511) use, written from those callers (generated style, only the members used).
namespace Dorneno.Integrations.StUF.ZKN.v0310 {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="ZAK-StuurgegevensLk01", Namespace="http://www.egem.nl/StUF/sector/zkn/0310")]
    public partial class ZAKStuurgegevensLk01 : Stuurgegevens {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="EDC-StuurgegevensLk01", Namespace="http://www.egem.nl/StUF/sector/zkn/0310")]
    public partial class EDCStuurgegevensLk01 : Stuurgegevens {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/StUF0301")]
    public partial class ParametersLk01 : ParametersKennisgeving {
    }

    public partial class ZAKLk01 {
        public ZAKStuurgegevensLk01 stuurgegevens { get; set; }

        public ParametersKennisgeving parameters { get; set; }
    }

    public partial class EDCLk01 {
        public EDCStuurgegevensLk01 stuurgegevens { get; set; }

        public ParametersLk01 parameters { get; set; }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class FaultResponseWrapper {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.egem.nl/StUF/StUF0301", Order=0)]
        public Dorneno.Integrations.StUF.Fo03Bericht Fo03Bericht;
    }
}

namespace Dorneno.Integrations.StUF.ZDS.v0120 {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="VoegZaakdocumentToe-EDC-Lk01", Namespace="http://www.egem.nl/StUF/sector/zkn/0310")]
    public partial class VoegZaakdocumentToeEDCLk01 {
        public Dorneno.Integrations.StUF.ZKN.v0310.EDCStuurgegevensLk01 stuurgegevens { get; set; }

        public Dorneno.Integrations.StUF.ZKN.v0310.ParametersLk01 parameters { get; set; }

        [XmlElement("object")]
        public Dorneno.Integrations.StUF.ZKN.v0310.EDCkennisgeving[] @object { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="MaakZaakdocument-EDC-Lk01", Namespace="http://www.egem.nl/StUF/sector/zkn/0310")]
    public partial class MaakZaakdocumentEDCLk01 {
        public Dorneno.Integrations.StUF.ZKN.v0310.EDCStuurgegevensLk01 stuurgegevens { get; set; }

        public Dorneno.Integrations.StUF.ZKN.v0310.ParametersLk01 parameters { get; set; }

        [XmlElement("object")]
        public Dorneno.Integrations.StUF.ZKN.v0310.EDCkennisgeving[] @object { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="ActualiseerZaakstatus-ZAK-Lk01", Namespace="http://www.egem.nl/StUF/sector/zkn/0310")]
    public partial class ActualiseerZaakstatusZAKLk01 {
        public Dorneno.Integrations.StUF.ZKN.v0310.ZAKStuurgegevensLk01 stuurgegevens { get; set; }

        public Dorneno.Integrations.StUF.ZKN.v0310.ParametersKennisgeving parameters { get; set; }

        [XmlElement("object")]
        public Dorneno.Integrations.StUF.ZKN.v0310.ZAKkennisgeving[] @object { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="CreeerZaak-ZAK-Lk01", Namespace="http://www.egem.nl/StUF/sector/zkn/0310")]
    public partial class CreeerZaakZAKLk01 {
        public Dorneno.Integrations.StUF.ZKN.v0310.ZAKStuurgegevensLk01 stuurgegevens { get; set; }

        public Dorneno.Integrations.StUF.ZKN.v0310.ParametersKennisgeving parameters { get; set; }

        [XmlElement("object")]
        public CreeerZaakZAKkennisgeving[] @object { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="UpdateZaak-ZAK-Lk01", Namespace="http://www.egem.nl/StUF/sector/zkn/0310")]
    public partial class UpdateZaakZAKLk01 {
        public Dorneno.Integrations.StUF.ZKN.v0310.ZAKStuurgegevensLk01 stuurgegevens { get; set; }

        public Dorneno.Integrations.StUF.ZKN.v0310.ParametersKennisgeving parameters { get; set; }

        [XmlElement("object")]
        public Dorneno.Integrations.StUF.ZKN.v0310.ZAKkennisgeving[] @object { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="UpdateBesluit-BSL-Lk01", Namespace="http://www.egem.nl/StUF/sector/zkn/0310")]
    public partial class UpdateBesluitBSLLk01 {
        public BSLStuurgegevensLk01 stuurgegevens { get; set; }

        public Dorneno.Integrations.StUF.ZKN.v0310.ParametersLk01 parameters { get; set; }

        [XmlElement("object")]
        public UpdateBesluitBSLkennisgeving[] @object { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="Di01_VoegBesluitToe", Namespace="http://www.stufstandaarden.nl/koppelvlak/zds0120")]
    public partial class Di01_VoegBesluitToe {
        public Di01Stuurgegevensoz stuurgegevens { get; set; }

        public VoegBesluitToe_object @object { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.stufstandaarden.nl/koppelvlak/zds0120")]
    public partial class Du01_overdragenZaakObject {
        [XmlElement(Namespace="http://www.egem.nl/StUF/sector/zkn/0310")]
        public Dorneno.Integrations.StUF.ZKN.v0310.ZaakIdentificatiee identificatie { get; set; }

        public Du01_overdragenZaakAntwoord antwoord { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.stufstandaarden.nl/koppelvlak/zds0120")]
    public partial class Du01_overdragenZaakAntwoord {
        [XmlText]
        public string Value { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="Du01_overdragenZaak", Namespace="http://www.stufstandaarden.nl/koppelvlak/zds0120")]
    public partial class Du01_overdragenZaak {
        public Dorneno.Integrations.StUF.ZKN.v0310.Stuurgegevens stuurgegevens { get; set; }

        public Du01_overdragenZaakObject @object { get; set; }
    }
}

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
