using System.Xml.Serialization;

namespace Dorneno.Integrations.StUF.LVO.v0311.BevoegdGezag {

[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0311")]
public class WOBGOverigeactiviteiteninofnabijeenoppervlaktewaterlichaamuitvoeren {
    
    private XXXOmschrijving100e[] typeOverigeActiviteitenField;
    
    private XXXOmschrijving150e typeOverigeActiviteitentypeLozingswerkField;
    
    private XXXOmschrijving150e typeOverigeActiviteiten_typeOverigeActiviteiten_otherField;
    
    private ExtraElementenExtraElement[] extraElementenField;
    
    [System.Xml.Serialization.XmlElementAttribute("typeOverigeActiviteiten")]
    public XXXOmschrijving100e[] typeOverigeActiviteiten {
        get {
            return this.typeOverigeActiviteitenField;
        }
        set {
            this.typeOverigeActiviteitenField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public XXXOmschrijving150e typeOverigeActiviteitentypeLozingswerk {
        get {
            return this.typeOverigeActiviteitentypeLozingswerkField;
        }
        set {
            this.typeOverigeActiviteitentypeLozingswerkField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public XXXOmschrijving150e typeOverigeActiviteiten_typeOverigeActiviteiten_other {
        get {
            return this.typeOverigeActiviteiten_typeOverigeActiviteiten_otherField;
        }
        set {
            this.typeOverigeActiviteiten_typeOverigeActiviteiten_otherField = value;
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
