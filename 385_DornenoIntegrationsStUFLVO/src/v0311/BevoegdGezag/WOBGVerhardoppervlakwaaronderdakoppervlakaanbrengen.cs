using System.Xml.Serialization;

namespace Dorneno.Integrations.StUF.LVO.v0311.BevoegdGezag {

[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0311")]
public class WOBGVerhardoppervlakwaaronderdakoppervlakaanbrengen {
    
    private XXXOmschrijving100e[] typeAanvraagVerhardOppervlakField;
    
    private XXXOmschrijving150e typeAanvraagVerhardOppervlak_otherField;
    
    private XXXOmschrijving150e soortOfTypeVerhardingField;
    
    private AanvraagWaardeDataType oppervlakteVerhardingField;
    
    private XXXOmschrijving750e wijzeVanAfvoerHemelwaterField;
    
    private XXXOmschrijving750e maatregelIvmVerhardingField;
    
    private ExtraElementenExtraElement[] extraElementenField;
    
    [System.Xml.Serialization.XmlElementAttribute("typeAanvraagVerhardOppervlak")]
    public XXXOmschrijving100e[] typeAanvraagVerhardOppervlak {
        get {
            return this.typeAanvraagVerhardOppervlakField;
        }
        set {
            this.typeAanvraagVerhardOppervlakField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public XXXOmschrijving150e typeAanvraagVerhardOppervlak_other {
        get {
            return this.typeAanvraagVerhardOppervlak_otherField;
        }
        set {
            this.typeAanvraagVerhardOppervlak_otherField = value;
        }
    }
    
    public XXXOmschrijving150e soortOfTypeVerharding {
        get {
            return this.soortOfTypeVerhardingField;
        }
        set {
            this.soortOfTypeVerhardingField = value;
        }
    }
    
    public AanvraagWaardeDataType oppervlakteVerharding {
        get {
            return this.oppervlakteVerhardingField;
        }
        set {
            this.oppervlakteVerhardingField = value;
        }
    }
    
    public XXXOmschrijving750e wijzeVanAfvoerHemelwater {
        get {
            return this.wijzeVanAfvoerHemelwaterField;
        }
        set {
            this.wijzeVanAfvoerHemelwaterField = value;
        }
    }
    
    public XXXOmschrijving750e maatregelIvmVerharding {
        get {
            return this.maatregelIvmVerhardingField;
        }
        set {
            this.maatregelIvmVerhardingField = value;
        }
    }
    
    [System.Xml.Serialization.XmlArrayAttribute(Namespace="http://www.egem.nl/StUF/StUF0301")]
    [System.Xml.Serialization.XmlArrayItemAttribute("extraElement")]
    public ExtraElementenExtraElement[] extraElementen {
        get {
            return this.extraElementenField;
        }
        set {
            this.extraElementenField = value;
        }
    }
}
}
