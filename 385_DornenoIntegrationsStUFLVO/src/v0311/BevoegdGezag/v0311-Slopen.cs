using System.Xml;
using System.Xml.Serialization;

namespace Dorneno.Integrations.StUF.LVO.v0311.BevoegdGezag;

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.egem.nl/StUF/sector/lvo/0311")]
public partial class SlopenGrp {
    
    private SLOPENOverig sLOPENOverigField;
    
    private SLOPENSloopwerkzaamheden sLOPENSloopwerkzaamhedenField;
    
    private SLOPENAfvalengevaarlijkestoffen sLOPENAfvalengevaarlijkestoffenField;
    
    private SLOPENSloopmethode sLOPENSloopmethodeField;
    
    private SLOPENBestemmingsplan sLOPENBestemmingsplanField;
    
    /// <remarks/>
    public SLOPENOverig SLOPENOverig {
        get {
            return this.sLOPENOverigField;
        }
        set {
            this.sLOPENOverigField = value;
        }
    }
    
    /// <remarks/>
    public SLOPENSloopwerkzaamheden SLOPENSloopwerkzaamheden {
        get {
            return this.sLOPENSloopwerkzaamhedenField;
        }
        set {
            this.sLOPENSloopwerkzaamhedenField = value;
        }
    }
    
    /// <remarks/>
    public SLOPENAfvalengevaarlijkestoffen SLOPENAfvalengevaarlijkestoffen {
        get {
            return this.sLOPENAfvalengevaarlijkestoffenField;
        }
        set {
            this.sLOPENAfvalengevaarlijkestoffenField = value;
        }
    }
    
    /// <remarks/>
    public SLOPENSloopmethode SLOPENSloopmethode {
        get {
            return this.sLOPENSloopmethodeField;
        }
        set {
            this.sLOPENSloopmethodeField = value;
        }
    }
    
    /// <remarks/>
    public SLOPENBestemmingsplan SLOPENBestemmingsplan {
        get {
            return this.sLOPENBestemmingsplanField;
        }
        set {
            this.sLOPENBestemmingsplanField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.egem.nl/StUF/sector/lvo/0311")]
public partial class SLOPENOverig {
    
    private XXXOmschrijving50e keuzeObjectField;
    
    private XXXOmschrijving20e naamBijgebouwField;
    
    private ExtraElementenExtraElement[] extraElementenField;
    
    /// <remarks/>
    public XXXOmschrijving50e KeuzeObject {
        get {
            return this.keuzeObjectField;
        }
        set {
            this.keuzeObjectField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public XXXOmschrijving20e NaamBijgebouw {
        get {
            return this.naamBijgebouwField;
        }
        set {
            this.naamBijgebouwField = value;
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
public partial class SLOPENSloopwerkzaamheden {
    
    private XXXOmschrijving50e sloopwerkzaamhedenField;
    
    private XXXOmschrijving750e toelichtingGedeelteSlopenField;
    
    private XXXOmschrijving750e toelichtingSloopwerkzaamhedenField;
    
    private XXXOmschrijving750e gebruikBouwwerkField;
    
    private ExtraElementenExtraElement[] extraElementenField;
    
    /// <remarks/>
    public XXXOmschrijving50e Sloopwerkzaamheden {
        get {
            return this.sloopwerkzaamhedenField;
        }
        set {
            this.sloopwerkzaamhedenField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public XXXOmschrijving750e ToelichtingGedeelteSlopen {
        get {
            return this.toelichtingGedeelteSlopenField;
        }
        set {
            this.toelichtingGedeelteSlopenField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public XXXOmschrijving750e ToelichtingSloopwerkzaamheden {
        get {
            return this.toelichtingSloopwerkzaamhedenField;
        }
        set {
            this.toelichtingSloopwerkzaamhedenField = value;
        }
    }
    
    /// <remarks/>
    public XXXOmschrijving750e GebruikBouwwerk {
        get {
            return this.gebruikBouwwerkField;
        }
        set {
            this.gebruikBouwwerkField = value;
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
public partial class SLOPENAfvalengevaarlijkestoffen {
    
    private XXXNonNegativeInteger6e hoeveelheid_SloopafvalField;
    
    private XXXOmschrijving20e asbestInGedeelteBouwwerkField;
    
    private XXXOmschrijving750e plaatsAsbestField;
    
    private XXXOmschrijving20e chemischVerontreinigdMateriaalField;
    
    private ExtraElementenExtraElement[] extraElementenField;
    
    /// <remarks/>
    public XXXNonNegativeInteger6e Hoeveelheid_Sloopafval {
        get {
            return this.hoeveelheid_SloopafvalField;
        }
        set {
            this.hoeveelheid_SloopafvalField = value;
        }
    }
    
    /// <remarks/>
    public XXXOmschrijving20e AsbestInGedeelteBouwwerk {
        get {
            return this.asbestInGedeelteBouwwerkField;
        }
        set {
            this.asbestInGedeelteBouwwerkField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public XXXOmschrijving750e PlaatsAsbest {
        get {
            return this.plaatsAsbestField;
        }
        set {
            this.plaatsAsbestField = value;
        }
    }
    
    /// <remarks/>
    public XXXOmschrijving20e ChemischVerontreinigdMateriaal {
        get {
            return this.chemischVerontreinigdMateriaalField;
        }
        set {
            this.chemischVerontreinigdMateriaalField = value;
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
public partial class SLOPENSloopmethode {
    
    private XXXOmschrijving100e sloopmethodeField;
    
    private XXXOmschrijving750e omschrijvingAndereSloopmethodeField;
    
    private XXXOmschrijving20e zelfWerkzaamField;
    
    private XXXOmschrijving750e contactSloperField;
    
    private XXXOmschrijving750e dataEnTijdstipSlopenAsbestField;
    
    private ExtraElementenExtraElement[] extraElementenField;
    
    /// <remarks/>
    public XXXOmschrijving100e Sloopmethode {
        get {
            return this.sloopmethodeField;
        }
        set {
            this.sloopmethodeField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public XXXOmschrijving750e OmschrijvingAndereSloopmethode {
        get {
            return this.omschrijvingAndereSloopmethodeField;
        }
        set {
            this.omschrijvingAndereSloopmethodeField = value;
        }
    }
    
    /// <remarks/>
    public XXXOmschrijving20e ZelfWerkzaam {
        get {
            return this.zelfWerkzaamField;
        }
        set {
            this.zelfWerkzaamField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public XXXOmschrijving750e ContactSloper {
        get {
            return this.contactSloperField;
        }
        set {
            this.contactSloperField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public XXXOmschrijving750e DataEnTijdstipSlopenAsbest {
        get {
            return this.dataEnTijdstipSlopenAsbestField;
        }
        set {
            this.dataEnTijdstipSlopenAsbestField = value;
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
public partial class SLOPENBestemmingsplan {
    
    private XXXOmschrijving20e slopenBestemmingsplanField;
    
    private XXXOmschrijving750e anderBouwwerkField;
    
    private ExtraElementenExtraElement[] extraElementenField;
    
    /// <remarks/>
    public XXXOmschrijving20e SlopenBestemmingsplan {
        get {
            return this.slopenBestemmingsplanField;
        }
        set {
            this.slopenBestemmingsplanField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public XXXOmschrijving750e AnderBouwwerk {
        get {
            return this.anderBouwwerkField;
        }
        set {
            this.anderBouwwerkField = value;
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
public partial class SlopenInBeschermdStadsOfDorpsgezichtGrp {
    
    private SIBSODSlopenineenbeschermdstadsofdorpsgezicht sIBSODSlopenineenbeschermdstadsofdorpsgezichtField;
    
    /// <remarks/>
    public SIBSODSlopenineenbeschermdstadsofdorpsgezicht SIBSODSlopenineenbeschermdstadsofdorpsgezicht {
        get {
            return this.sIBSODSlopenineenbeschermdstadsofdorpsgezichtField;
        }
        set {
            this.sIBSODSlopenineenbeschermdstadsofdorpsgezichtField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.egem.nl/StUF/sector/lvo/0311")]
public partial class SIBSODSlopenineenbeschermdstadsofdorpsgezicht {
    
    private XXXOmschrijving750e aannemelijkBouwwerkField;
    
    private XXXOmschrijving50e typeBSDGField;
    
    private ExtraElementenExtraElement[] extraElementenField;
    
    /// <remarks/>
    public XXXOmschrijving750e AannemelijkBouwwerk {
        get {
            return this.aannemelijkBouwwerkField;
        }
        set {
            this.aannemelijkBouwwerkField = value;
        }
    }
    
    /// <remarks/>
    public XXXOmschrijving50e TypeBSDG {
        get {
            return this.typeBSDGField;
        }
        set {
            this.typeBSDGField = value;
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
public partial class SlopenOgvRuimteGrp {
    
    private SORSlopeninhetkadervanhetbestemmingsplan sORSlopeninhetkadervanhetbestemmingsplanField;
    
    /// <remarks/>
    public SORSlopeninhetkadervanhetbestemmingsplan SORSlopeninhetkadervanhetbestemmingsplan {
        get {
            return this.sORSlopeninhetkadervanhetbestemmingsplanField;
        }
        set {
            this.sORSlopeninhetkadervanhetbestemmingsplanField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.egem.nl/StUF/sector/lvo/0311")]
public partial class SORSlopeninhetkadervanhetbestemmingsplan {
    
    private XXXOmschrijving20e vergunningVolgensBestemmingsplanField;
    
    private XXXOmschrijving750e aannemelijkheidAnderBouwwerkField;
    
    private ExtraElementenExtraElement[] extraElementenField;
    
    /// <remarks/>
    public XXXOmschrijving20e VergunningVolgensBestemmingsplan {
        get {
            return this.vergunningVolgensBestemmingsplanField;
        }
        set {
            this.vergunningVolgensBestemmingsplanField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public XXXOmschrijving750e AannemelijkheidAnderBouwwerk {
        get {
            return this.aannemelijkheidAnderBouwwerkField;
        }
        set {
            this.aannemelijkheidAnderBouwwerkField = value;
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
