using System.Xml;
using System.Xml.Serialization;

namespace Dorneno.Integrations.StUF.LVO.v0311.BevoegdGezag;

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.egem.nl/StUF/sector/lvo/0311")]
public partial class WegAanleggenOfVeranderenGrp {
    
    private WAOVWEGEN wAOVWEGENField;
    
    /// <remarks/>
    public WAOVWEGEN WAOVWEGEN {
        get {
            return this.wAOVWEGENField;
        }
        set {
            this.wAOVWEGENField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.egem.nl/StUF/sector/lvo/0311")]
public partial class WAOVWEGEN {
    
    private XXXOmschrijving750e werkzaamhedenTbvAanlegWegField;
    
    private XXXOmschrijving20e grondAfgevoerdAndereLocatieField;
    
    private XXXNonNegativeInteger10e grondAfgevoerdAndereLocatie_HoeveelheidAfTeVoerenGrondField;
    
    private XXXOmschrijving50e grondAfgevoerdAndereLocatie_AdresAfvoerlocatieField;
    
    private XXXOmschrijving20e obstakelsAanwezigWerkWerkzaamheidField;
    
    private XXXOmschrijving50e afmetingenVanDeWegField;
    
    private XXXOmschrijving20e rapportArcheologischeWaardeField;
    
    private XXXOmschrijving20e wegaanleggenProvincialeWegField;
    
    private ExtraElementenExtraElement[] extraElementenField;
    
    /// <remarks/>
    public XXXOmschrijving750e WerkzaamhedenTbvAanlegWeg {
        get {
            return this.werkzaamhedenTbvAanlegWegField;
        }
        set {
            this.werkzaamhedenTbvAanlegWegField = value;
        }
    }
    
    /// <remarks/>
    public XXXOmschrijving20e GrondAfgevoerdAndereLocatie {
        get {
            return this.grondAfgevoerdAndereLocatieField;
        }
        set {
            this.grondAfgevoerdAndereLocatieField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public XXXNonNegativeInteger10e GrondAfgevoerdAndereLocatie_HoeveelheidAfTeVoerenGrond {
        get {
            return this.grondAfgevoerdAndereLocatie_HoeveelheidAfTeVoerenGrondField;
        }
        set {
            this.grondAfgevoerdAndereLocatie_HoeveelheidAfTeVoerenGrondField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public XXXOmschrijving50e GrondAfgevoerdAndereLocatie_AdresAfvoerlocatie {
        get {
            return this.grondAfgevoerdAndereLocatie_AdresAfvoerlocatieField;
        }
        set {
            this.grondAfgevoerdAndereLocatie_AdresAfvoerlocatieField = value;
        }
    }
    
    /// <remarks/>
    public XXXOmschrijving20e ObstakelsAanwezigWerkWerkzaamheid {
        get {
            return this.obstakelsAanwezigWerkWerkzaamheidField;
        }
        set {
            this.obstakelsAanwezigWerkWerkzaamheidField = value;
        }
    }
    
    /// <remarks/>
    public XXXOmschrijving50e AfmetingenVanDeWeg {
        get {
            return this.afmetingenVanDeWegField;
        }
        set {
            this.afmetingenVanDeWegField = value;
        }
    }
    
    /// <remarks/>
    public XXXOmschrijving20e RapportArcheologischeWaarde {
        get {
            return this.rapportArcheologischeWaardeField;
        }
        set {
            this.rapportArcheologischeWaardeField = value;
        }
    }
    
    /// <remarks/>
    public XXXOmschrijving20e WegaanleggenProvincialeWeg {
        get {
            return this.wegaanleggenProvincialeWegField;
        }
        set {
            this.wegaanleggenProvincialeWegField = value;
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
public partial class WerkOfWerkzaamhedenUitvoerenGrp {
    
    private WOWUWegaanleggenProvincialeweg wOWUWegaanleggenProvincialewegField;
    
    private WOWUOverig wOWUOverigField;
    
    /// <remarks/>
    public WOWUWegaanleggenProvincialeweg WOWUWegaanleggenProvincialeweg {
        get {
            return this.wOWUWegaanleggenProvincialewegField;
        }
        set {
            this.wOWUWegaanleggenProvincialewegField = value;
        }
    }
    
    /// <remarks/>
    public WOWUOverig WOWUOverig {
        get {
            return this.wOWUOverigField;
        }
        set {
            this.wOWUOverigField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.egem.nl/StUF/sector/lvo/0311")]
public partial class WOWUWegaanleggenProvincialeweg {
    
    private XXXOmschrijving750e wegaanleggenProvincialeWegField;
    
    private ExtraElementenExtraElement[] extraElementenField;
    
    /// <remarks/>
    public XXXOmschrijving750e WegaanleggenProvincialeWeg {
        get {
            return this.wegaanleggenProvincialeWegField;
        }
        set {
            this.wegaanleggenProvincialeWegField = value;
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
