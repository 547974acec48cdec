using System.Xml.Serialization;

namespace Dorneno.Integrations.StUF.LVO.v0312.BevoegdGezag {

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.81.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
public partial class MLOTEVGebruikgewasbeschermingenmeststoffen {
    
    private XXXOmschrijving20e gebruikGBMDirectGrenzendOppwField;

    private XXXOmschrijving20e greppelsDrogeSlotenField;

    private XXXOmschrijving20e gebruikGBMDirectGrenzendOppw_gebruikGBMOpTaludField;

    private XXXOmschrijving20e bemestingDirectGrenzendOppwField;

    private ExtraElementenExtraElement[] extraElementenField;

    /// <remarks/>
    public XXXOmschrijving20e gebruikGBMDirectGrenzendOppw {
        get {
            return this.gebruikGBMDirectGrenzendOppwField;
        }
        set {
            this.gebruikGBMDirectGrenzendOppwField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public XXXOmschrijving20e greppelsDrogeSloten {
        get {
            return this.greppelsDrogeSlotenField;
        }
        set {
            this.greppelsDrogeSlotenField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public XXXOmschrijving20e gebruikGBMDirectGrenzendOppw_gebruikGBMOpTalud {
        get {
            return this.gebruikGBMDirectGrenzendOppw_gebruikGBMOpTaludField;
        }
        set {
            this.gebruikGBMDirectGrenzendOppw_gebruikGBMOpTaludField = value;
        }
    }

    /// <remarks/>
    public XXXOmschrijving20e bemestingDirectGrenzendOppw {
        get {
            return this.bemestingDirectGrenzendOppwField;
        }
        set {
            this.bemestingDirectGrenzendOppwField = value;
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
