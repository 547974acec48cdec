using System.Xml.Serialization;

namespace Dorneno.Integrations.StUF.LVO.v0311.BevoegdGezag {

[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0311")]
public class WOBGOppervlaktewaterlichaamdempen {
    
    private XXXOmschrijving100e[] typeDempingField;
    
    private OmvangWaardeWater lengteDempingField;
    
    private OmvangWaardeWater[] omvangDempingField;
    
    private XXXOmschrijving750e omschrijvingMaterialenField;
    
    private ExtraElementenExtraElement[] extraElementenField;
    
    [System.Xml.Serialization.XmlElementAttribute("typeDemping")]
    public XXXOmschrijving100e[] typeDemping {
        get {
            return this.typeDempingField;
        }
        set {
            this.typeDempingField = value;
        }
    }
    
    public OmvangWaardeWater lengteDemping {
        get {
            return this.lengteDempingField;
        }
        set {
            this.lengteDempingField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("omvangDemping")]
    public OmvangWaardeWater[] omvangDemping {
        get {
            return this.omvangDempingField;
        }
        set {
            this.omvangDempingField = value;
        }
    }
    
    public XXXOmschrijving750e omschrijvingMaterialen {
        get {
            return this.omschrijvingMaterialenField;
        }
        set {
            this.omschrijvingMaterialenField = value;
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
