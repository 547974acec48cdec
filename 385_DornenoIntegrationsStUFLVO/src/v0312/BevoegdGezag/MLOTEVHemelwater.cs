using System.Xml.Serialization;

namespace Dorneno.Integrations.StUF.LVO.v0312.BevoegdGezag {

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.81.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
public partial class MLOTEVHemelwater {
    
    private XXXOmschrijving20e opslagBuitenOpVerhardTerreinField;
    
    private XXXOmschrijving20e[] voorkomenContactOpVerhardTerreinField;
    
    private XXXOmschrijving150e voorkomenContactOpVerhardTerrein_otherField;
    
    private XXXOmschrijving20e opslagBuitenOpOnverhardTerreinField;
    
    private XXXOmschrijving100e[] voorkomenContactOpOnverhardTerreinField;
    
    private XXXOmschrijving150e voorkomenContactOpOnverhardTerrein_otherField;
    
    private ExtraElementenExtraElement[] extraElementenField;

    /// <remarks/>
    public XXXOmschrijving20e opslagBuitenOpVerhardTerrein {
        get {
            return this.opslagBuitenOpVerhardTerreinField;
        }
        set {
            this.opslagBuitenOpVerhardTerreinField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("voorkomenContactOpVerhardTerrein", IsNullable=true)]
    public XXXOmschrijving20e[] voorkomenContactOpVerhardTerrein {
        get {
            return this.voorkomenContactOpVerhardTerreinField;
        }
        set {
            this.voorkomenContactOpVerhardTerreinField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public XXXOmschrijving150e voorkomenContactOpVerhardTerrein_other {
        get {
            return this.voorkomenContactOpVerhardTerrein_otherField;
        }
        set {
            this.voorkomenContactOpVerhardTerrein_otherField = value;
        }
    }

    /// <remarks/>
    public XXXOmschrijving20e opslagBuitenOpOnverhardTerrein {
        get {
            return this.opslagBuitenOpOnverhardTerreinField;
        }
        set {
            this.opslagBuitenOpOnverhardTerreinField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("voorkomenContactOpOnverhardTerrein", IsNullable=true)]
    public XXXOmschrijving100e[] voorkomenContactOpOnverhardTerrein {
        get {
            return this.voorkomenContactOpOnverhardTerreinField;
        }
        set {
            this.voorkomenContactOpOnverhardTerreinField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public XXXOmschrijving150e voorkomenContactOpOnverhardTerrein_other {
        get {
            return this.voorkomenContactOpOnverhardTerrein_otherField;
        }
        set {
            this.voorkomenContactOpOnverhardTerrein_otherField = value;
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
