using System.Xml.Serialization;

namespace Dorneno.Integrations.StUF.LVO.v0311.BevoegdGezag {

[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0311")]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(VRGOnderdeelkerngegevens))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(WWVOnderdeelGrp))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(OMVOnderdeelGrp))]
public class VRGOnderdeelGrp {
    
    private XXXNonNegativeInteger10e volgnummerField;
    
    private XXXOmschrijving150e soortField;
    
    private XXXOmschrijving500e toelichtingField;

    private XXXOmschrijving500e preciseringLocatieField;

    private XXXOmschrijving20e plichtStatusField;

    private XXXNonNegativeInteger12e geschatteKostenField;

    private ExtraElementenExtraElement[] extraElementenField;

    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public XXXNonNegativeInteger10e volgnummer {
        get {
            return this.volgnummerField;
        }
        set {
            this.volgnummerField = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public XXXOmschrijving150e soort {
        get {
            return this.soortField;
        }
        set {
            this.soortField = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public XXXOmschrijving500e toelichting {
        get {
            return this.toelichtingField;
        }
        set {
            this.toelichtingField = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public XXXOmschrijving500e preciseringLocatie {
        get {
            return this.preciseringLocatieField;
        }
        set {
            this.preciseringLocatieField = value;
        }
    }

    public XXXOmschrijving20e plichtStatus {
        get {
            return this.plichtStatusField;
        }
        set {
            this.plichtStatusField = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public XXXNonNegativeInteger12e geschatteKosten {
        get {
            return this.geschatteKostenField;
        }
        set {
            this.geschatteKostenField = value;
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
