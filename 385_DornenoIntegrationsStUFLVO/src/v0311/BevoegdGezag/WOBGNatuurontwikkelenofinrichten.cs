using System.Xml.Serialization;

namespace Dorneno.Integrations.StUF.LVO.v0311.BevoegdGezag {

[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0311")]
public class WOBGNatuurontwikkelenofinrichten {
    
    private XXXOmschrijving100e[] typeOntwikkelenInrichtenNatuurField;
    
    private OmvangWaardeWater lengteNatuurvriendelijkeOeverField;
    
    private XXXOmschrijving750e inrichtenNatuur_omschrijvingMaterialenBeplantingField;
    
    private ExtraElementenExtraElement[] extraElementenField;
    
    [System.Xml.Serialization.XmlElementAttribute("typeOntwikkelenInrichtenNatuur")]
    public XXXOmschrijving100e[] typeOntwikkelenInrichtenNatuur {
        get {
            return this.typeOntwikkelenInrichtenNatuurField;
        }
        set {
            this.typeOntwikkelenInrichtenNatuurField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public OmvangWaardeWater lengteNatuurvriendelijkeOever {
        get {
            return this.lengteNatuurvriendelijkeOeverField;
        }
        set {
            this.lengteNatuurvriendelijkeOeverField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public XXXOmschrijving750e InrichtenNatuur_omschrijvingMaterialenBeplanting {
        get {
            return this.inrichtenNatuur_omschrijvingMaterialenBeplantingField;
        }
        set {
            this.inrichtenNatuur_omschrijvingMaterialenBeplantingField = value;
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
