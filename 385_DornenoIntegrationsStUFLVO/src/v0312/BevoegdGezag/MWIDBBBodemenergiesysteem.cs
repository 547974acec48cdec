using System.Xml.Serialization;

namespace Dorneno.Integrations.StUF.LVO.v0312.BevoegdGezag {

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.81.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
public partial class MWIDBBBodemenergiesysteem {
    
    private AanvraagWaardeDataType pompCapaciteitField;
    
    private AanvraagTijdWaardeDataType[] maxHoeveelhWaterInBodemInTijdField;
    
    private AanvraagTijdWaardeDataType maxHoeveelheidM3OnttrekkingJaarField;
    
    private XXXOmschrijving20e[] typeInbrengenInBodemOfVerplaatsenField;
    
    private XXXOmschrijving150e typeInbrengenInBodemOfVerplaatsen_otherField;
    
    private ExtraElementenExtraElement[] extraElementenField;

    /// <remarks/>
    public AanvraagWaardeDataType pompCapaciteit {
        get {
            return this.pompCapaciteitField;
        }
        set {
            this.pompCapaciteitField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("maxHoeveelhWaterInBodemInTijd")]
    public AanvraagTijdWaardeDataType[] maxHoeveelhWaterInBodemInTijd {
        get {
            return this.maxHoeveelhWaterInBodemInTijdField;
        }
        set {
            this.maxHoeveelhWaterInBodemInTijdField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public AanvraagTijdWaardeDataType maxHoeveelheidM3OnttrekkingJaar {
        get {
            return this.maxHoeveelheidM3OnttrekkingJaarField;
        }
        set {
            this.maxHoeveelheidM3OnttrekkingJaarField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("typeInbrengenInBodemOfVerplaatsen")]
    public XXXOmschrijving20e[] typeInbrengenInBodemOfVerplaatsen {
        get {
            return this.typeInbrengenInBodemOfVerplaatsenField;
        }
        set {
            this.typeInbrengenInBodemOfVerplaatsenField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public XXXOmschrijving150e typeInbrengenInBodemOfVerplaatsen_other {
        get {
            return this.typeInbrengenInBodemOfVerplaatsen_otherField;
        }
        set {
            this.typeInbrengenInBodemOfVerplaatsen_otherField = value;
        }
    }

    /// <remarks/>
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
