using System.Xml;
using System.Xml.Serialization;

namespace Dorneno.Integrations.StUF.LVO.v0311.BevoegdGezag;

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.egem.nl/StUF/sector/lvo/0311")]
public partial class RECLAMSoortenpermanentie {
    
    private XXXOmschrijving20e permanentieReclameField;
    
    private Datume beginDatumField;
    
    private Datume eindDatumField;
    
    private XXXOmschrijving750e toelichtingReclameField;
    
    private ExtraElementenExtraElement[] extraElementenField;
    
    /// <remarks/>
    public XXXOmschrijving20e PermanentieReclame {
        get {
            return this.permanentieReclameField;
        }
        set {
            this.permanentieReclameField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public Datume BeginDatum {
        get {
            return this.beginDatumField;
        }
        set {
            this.beginDatumField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public Datume EindDatum {
        get {
            return this.eindDatumField;
        }
        set {
            this.eindDatumField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public XXXOmschrijving750e ToelichtingReclame {
        get {
            return this.toelichtingReclameField;
        }
        set {
            this.toelichtingReclameField = value;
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

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.egem.nl/StUF/sector/lvo/0311")]
public partial class RECLAMDetailsreclame {
    
    private XXXNonNegativeInteger6e aantalReclameObjectenField;
    
    private XXXOmschrijving750e afmetingReclameField;
    
    private XXXOmschrijving750e hoogteReclameField;
    
    private XXXOmschrijving750e materiaalEnVerlichtingField;
    
    private XXXOmschrijving750e tekstReclameField;
    
    private XXXOmschrijving30e reclameORZField;
    
    private XXXOmschrijving750e contactgegevensField;
    
    private ExtraElementenExtraElement[] extraElementenField;
    
    /// <remarks/>
    public XXXNonNegativeInteger6e AantalReclameObjecten {
        get {
            return this.aantalReclameObjectenField;
        }
        set {
            this.aantalReclameObjectenField = value;
        }
    }
    
    /// <remarks/>
    public XXXOmschrijving750e AfmetingReclame {
        get {
            return this.afmetingReclameField;
        }
        set {
            this.afmetingReclameField = value;
        }
    }
    
    /// <remarks/>
    public XXXOmschrijving750e HoogteReclame {
        get {
            return this.hoogteReclameField;
        }
        set {
            this.hoogteReclameField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public XXXOmschrijving750e MateriaalEnVerlichting {
        get {
            return this.materiaalEnVerlichtingField;
        }
        set {
            this.materiaalEnVerlichtingField = value;
        }
    }
    
    /// <remarks/>
    public XXXOmschrijving750e TekstReclame {
        get {
            return this.tekstReclameField;
        }
        set {
            this.tekstReclameField = value;
        }
    }
    
    /// <remarks/>
    public XXXOmschrijving30e ReclameORZ {
        get {
            return this.reclameORZField;
        }
        set {
            this.reclameORZField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public XXXOmschrijving750e Contactgegevens {
        get {
            return this.contactgegevensField;
        }
        set {
            this.contactgegevensField = value;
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
