using System.Xml.Serialization;

namespace Dorneno.Integrations.StUF.LVO.v0311.BevoegdGezag {

[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0311")]
public class WOBGSteigerofvlonderbouwenwijzigenofverwijderen {
    
    private XXXOmschrijving50e[] typeAanvraagSteigerVlonderField;
    
    private OmvangWaardeKunstwerk[] huidigeAfmetingSteigerField;
    
    private OmvangWaardeKunstwerk[] huidigeAfmetingVlonderField;
    
    private ExtraElementenExtraElement[] extraElementenField;
    
    [System.Xml.Serialization.XmlElementAttribute("typeAanvraagSteigerVlonder")]
    public XXXOmschrijving50e[] typeAanvraagSteigerVlonder {
        get {
            return this.typeAanvraagSteigerVlonderField;
        }
        set {
            this.typeAanvraagSteigerVlonderField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("huidigeAfmetingSteiger", IsNullable=true)]
    public OmvangWaardeKunstwerk[] huidigeAfmetingSteiger {
        get {
            return this.huidigeAfmetingSteigerField;
        }
        set {
            this.huidigeAfmetingSteigerField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("huidigeAfmetingVlonder", IsNullable=true)]
    public OmvangWaardeKunstwerk[] huidigeAfmetingVlonder {
        get {
            return this.huidigeAfmetingVlonderField;
        }
        set {
            this.huidigeAfmetingVlonderField = value;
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
