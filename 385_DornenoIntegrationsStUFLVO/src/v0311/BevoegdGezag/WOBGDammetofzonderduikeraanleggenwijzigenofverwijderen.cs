using System.Xml.Serialization;

namespace Dorneno.Integrations.StUF.LVO.v0311.BevoegdGezag {

[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0311")]
public class WOBGDammetofzonderduikeraanleggenwijzigenofverwijderen {
    
    private XXXOmschrijving30e[] typeAanvraagVoorDamField;
    
    private OmvangWaardeKunstwerk[] nieuweAfmetingDamField;
    
    private OmvangWaardeKunstwerk typeAanvraagVoorDam_huidigeAfmetingDamField;
    
    private XXXOmschrijving20e duikerInDamField;
    
    private XXXOmschrijving20e vormDuikerField;
    
    private OmvangWaardeKunstwerk[] nieuweAfmetingDuikerField;
    
    private ExtraElementenExtraElement[] extraElementenField;
    
    [System.Xml.Serialization.XmlElementAttribute("typeAanvraagVoorDam")]
    public XXXOmschrijving30e[] typeAanvraagVoorDam {
        get {
            return this.typeAanvraagVoorDamField;
        }
        set {
            this.typeAanvraagVoorDamField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("nieuweAfmetingDam")]
    public OmvangWaardeKunstwerk[] nieuweAfmetingDam {
        get {
            return this.nieuweAfmetingDamField;
        }
        set {
            this.nieuweAfmetingDamField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public OmvangWaardeKunstwerk typeAanvraagVoorDam_huidigeAfmetingDam {
        get {
            return this.typeAanvraagVoorDam_huidigeAfmetingDamField;
        }
        set {
            this.typeAanvraagVoorDam_huidigeAfmetingDamField = value;
        }
    }
    
    public XXXOmschrijving20e duikerInDam {
        get {
            return this.duikerInDamField;
        }
        set {
            this.duikerInDamField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public XXXOmschrijving20e vormDuiker {
        get {
            return this.vormDuikerField;
        }
        set {
            this.vormDuikerField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("nieuweAfmetingDuiker", IsNullable=true)]
    public OmvangWaardeKunstwerk[] nieuweAfmetingDuiker {
        get {
            return this.nieuweAfmetingDuikerField;
        }
        set {
            this.nieuweAfmetingDuikerField = value;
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
