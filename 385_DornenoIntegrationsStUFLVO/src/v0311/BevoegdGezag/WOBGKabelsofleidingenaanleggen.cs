using System.Xml.Serialization;

namespace Dorneno.Integrations.StUF.LVO.v0311.BevoegdGezag {

[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0311")]
public class WOBGKabelsofleidingenaanleggen {
    
    private XXXOmschrijving100e[] typeAanlegLocatieField;
    
    private XXXOmschrijving20e horizonBoringKabelField;
    
    private XXXOmschrijving100e[] soortEnTypeKabelLeidingField;
    
    private AanvraagWaardeDataType soortEnTypeKabelLeidingleidingDrukField;
    
    private XXXOmschrijving20e soortEnTypeKabelLeidingsoortDrukLeidingField;
    
    private XXXOmschrijving20e gasleidingDrukSpecificatieField;
    
    private XXXOmschrijving150e soortDrukLeiding_soortDrukLeiding_otherField;
    
    private XXXOmschrijving150e soortEnTypeKabelLeidingsoortEnTypeKabelLeidingField;
    
    private ExtraElementenExtraElement[] extraElementenField;
    
    [System.Xml.Serialization.XmlElementAttribute("typeAanlegLocatie")]
    public XXXOmschrijving100e[] typeAanlegLocatie {
        get {
            return this.typeAanlegLocatieField;
        }
        set {
            this.typeAanlegLocatieField = value;
        }
    }
    
    public XXXOmschrijving20e horizonBoringKabel {
        get {
            return this.horizonBoringKabelField;
        }
        set {
            this.horizonBoringKabelField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("soortEnTypeKabelLeiding")]
    public XXXOmschrijving100e[] soortEnTypeKabelLeiding {
        get {
            return this.soortEnTypeKabelLeidingField;
        }
        set {
            this.soortEnTypeKabelLeidingField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public AanvraagWaardeDataType soortEnTypeKabelLeidingleidingDruk {
        get {
            return this.soortEnTypeKabelLeidingleidingDrukField;
        }
        set {
            this.soortEnTypeKabelLeidingleidingDrukField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public XXXOmschrijving20e soortEnTypeKabelLeidingsoortDrukLeiding {
        get {
            return this.soortEnTypeKabelLeidingsoortDrukLeidingField;
        }
        set {
            this.soortEnTypeKabelLeidingsoortDrukLeidingField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public XXXOmschrijving20e gasleidingDrukSpecificatie {
        get {
            return this.gasleidingDrukSpecificatieField;
        }
        set {
            this.gasleidingDrukSpecificatieField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public XXXOmschrijving150e soortDrukLeiding_soortDrukLeiding_other {
        get {
            return this.soortDrukLeiding_soortDrukLeiding_otherField;
        }
        set {
            this.soortDrukLeiding_soortDrukLeiding_otherField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public XXXOmschrijving150e soortEnTypeKabelLeidingsoortEnTypeKabelLeiding {
        get {
            return this.soortEnTypeKabelLeidingsoortEnTypeKabelLeidingField;
        }
        set {
            this.soortEnTypeKabelLeidingsoortEnTypeKabelLeidingField = value;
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
