using System.Xml.Serialization;

namespace Dorneno.Integrations.StUF.LVO.v0311.BevoegdGezag {

[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0311")]
public class WOBGLigplaatsinnemen {
    
    private XXXOmschrijving30e typeInnemenLigplaatsField;
    
    private XXXOmschrijving150e typeInnemenLigplaats_otherField;
    
    private XXXOmschrijving150e typeVaartuigOfWoonschipField;
    
    private AanvraagWaardeDataType lengteVaartuigOfWoonschipField;
    
    private AanvraagWaardeDataType hoogteVaartuigOfWoonschipField;
    
    private AanvraagWaardeDataType diepgangVaartuigOfWoonschipField;
    
    private XXXOmschrijving150e typeInnemenLigplaatsladingVaartuigField;
    
    private ExtraElementenExtraElement[] extraElementenField;
    
    public XXXOmschrijving30e typeInnemenLigplaats {
        get {
            return this.typeInnemenLigplaatsField;
        }
        set {
            this.typeInnemenLigplaatsField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public XXXOmschrijving150e typeInnemenLigplaats_other {
        get {
            return this.typeInnemenLigplaats_otherField;
        }
        set {
            this.typeInnemenLigplaats_otherField = value;
        }
    }
    
    public XXXOmschrijving150e typeVaartuigOfWoonschip {
        get {
            return this.typeVaartuigOfWoonschipField;
        }
        set {
            this.typeVaartuigOfWoonschipField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public AanvraagWaardeDataType lengteVaartuigOfWoonschip {
        get {
            return this.lengteVaartuigOfWoonschipField;
        }
        set {
            this.lengteVaartuigOfWoonschipField = value;
        }
    }
    
    public AanvraagWaardeDataType hoogteVaartuigOfWoonschip {
        get {
            return this.hoogteVaartuigOfWoonschipField;
        }
        set {
            this.hoogteVaartuigOfWoonschipField = value;
        }
    }
    
    public AanvraagWaardeDataType diepgangVaartuigOfWoonschip {
        get {
            return this.diepgangVaartuigOfWoonschipField;
        }
        set {
            this.diepgangVaartuigOfWoonschipField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public XXXOmschrijving150e typeInnemenLigplaatsladingVaartuig {
        get {
            return this.typeInnemenLigplaatsladingVaartuigField;
        }
        set {
            this.typeInnemenLigplaatsladingVaartuigField = value;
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
