namespace Dorneno.Integrations.StUF.BG.Notification204 {
using System.Diagnostics;
using System.Xml.Serialization;
using System;
using System.Web.Services.Protocols;
using System.Xml.Schema;
/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.egem.nl/StUF/StUF0204")]
public partial class stuurgegevensAntwoord {
    
    private bool indicatorVervolgvraagField;

    private bool indicatorAfnemerIndicatieField;

    private string crossRefNummerField;

    private string foutmeldingField;

    /// <remarks/>
    public stuurgegevensAntwoord() {
        this.indicatorVervolgvraagField = false;
        this.indicatorAfnemerIndicatieField = false;
    }

    /// <remarks/>
    [System.ComponentModel.DefaultValueAttribute(false)]
    public bool indicatorVervolgvraag {
        get {
            return this.indicatorVervolgvraagField;
        }
        set {
            this.indicatorVervolgvraagField = value;
        }
    }

    /// <remarks/>
    [System.ComponentModel.DefaultValueAttribute(false)]
    public bool indicatorAfnemerIndicatie {
        get {
            return this.indicatorAfnemerIndicatieField;
        }
        set {
            this.indicatorAfnemerIndicatieField = value;
        }
    }

    /// <remarks/>
    public string crossRefNummer {
        get {
            return this.crossRefNummerField;
        }
        set {
            this.crossRefNummerField = value;
        }
    }

    /// <remarks/>
    public string foutmelding {
        get {
            return this.foutmeldingField;
        }
        set {
            this.foutmeldingField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.egem.nl/StUF/StUF0204")]
public partial class stuurgegevensKennisgeving {
    
    private Mutatiesoort mutatiesoortField;
    
    private IndicatorOvername indicatorOvernameField;
    
    private string tijdstipMutatieField;
    
    /// <remarks/>
    public Mutatiesoort mutatiesoort {
        get {
            return this.mutatiesoortField;
        }
        set {
            this.mutatiesoortField = value;
        }
    }
    
    /// <remarks/>
    public IndicatorOvername indicatorOvername {
        get {
            return this.indicatorOvernameField;
        }
        set {
            this.indicatorOvernameField = value;
        }
    }
    
    /// <remarks/>
    public string tijdstipMutatie {
        get {
            return this.tijdstipMutatieField;
        }
        set {
            this.tijdstipMutatieField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.egem.nl/StUF/StUF0204")]
public partial class stuurgegevensVraag {
    
    private string sorteringField;

    private string maximumAantalField;

    private bool indicatorHistorischField;

    private bool indicatorVervolgvraagField;

    private bool indicatorAfnemerIndicatieField;

    /// <remarks/>
    public stuurgegevensVraag() {
        this.sorteringField = "0";
        this.maximumAantalField = "15";
        this.indicatorHistorischField = false;
        this.indicatorVervolgvraagField = false;
        this.indicatorAfnemerIndicatieField = false;
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
    [System.ComponentModel.DefaultValueAttribute("0")]
    public string sortering {
        get {
            return this.sorteringField;
        }
        set {
            this.sorteringField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
    [System.ComponentModel.DefaultValueAttribute("15")]
    public string maximumAantal {
        get {
            return this.maximumAantalField;
        }
        set {
            this.maximumAantalField = value;
        }
    }

    /// <remarks/>
    [System.ComponentModel.DefaultValueAttribute(false)]
    public bool indicatorHistorisch {
        get {
            return this.indicatorHistorischField;
        }
        set {
            this.indicatorHistorischField = value;
        }
    }

    /// <remarks/>
    [System.ComponentModel.DefaultValueAttribute(false)]
    public bool indicatorVervolgvraag {
        get {
            return this.indicatorVervolgvraagField;
        }
        set {
            this.indicatorVervolgvraagField = value;
        }
    }

    /// <remarks/>
    [System.ComponentModel.DefaultValueAttribute(false)]
    public bool indicatorAfnemerIndicatie {
        get {
            return this.indicatorAfnemerIndicatieField;
        }
        set {
            this.indicatorAfnemerIndicatieField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.egem.nl/StUF/sector/bg/0204")]
public partial class kennisgevingsBerichtBody {
    
    private object[] itemsField;

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("ACD", typeof(ACDtabel))]
    [System.Xml.Serialization.XmlElementAttribute("ADL", typeof(ADLtabel))]
    [System.Xml.Serialization.XmlElementAttribute("ADR", typeof(ADRkennisgeving))]
    [System.Xml.Serialization.XmlElementAttribute("BGB", typeof(BGBtabel))]
    [System.Xml.Serialization.XmlElementAttribute("BHV", typeof(BHVtabel))]
    [System.Xml.Serialization.XmlElementAttribute("BRT", typeof(BRTtabel))]
    [System.Xml.Serialization.XmlElementAttribute("BSG", typeof(BSGfund))]
    [System.Xml.Serialization.XmlElementAttribute("BTK", typeof(BTKtabel))]
    [System.Xml.Serialization.XmlElementAttribute("GEM", typeof(GEMtabel))]
    [System.Xml.Serialization.XmlElementAttribute("HHD", typeof(HHDkennisgeving))]
    [System.Xml.Serialization.XmlElementAttribute("KDO", typeof(KDOkennisgeving))]
    [System.Xml.Serialization.XmlElementAttribute("KGM", typeof(KGMtabel))]
    [System.Xml.Serialization.XmlElementAttribute("LFT", typeof(LFTtabel))]
    [System.Xml.Serialization.XmlElementAttribute("LND", typeof(LNDtabel))]
    [System.Xml.Serialization.XmlElementAttribute("MNA", typeof(MNAtabel))]
    [System.Xml.Serialization.XmlElementAttribute("NAT", typeof(NATtabel))]
    [System.Xml.Serialization.XmlElementAttribute("NNP", typeof(NNPkennisgeving))]
    [System.Xml.Serialization.XmlElementAttribute("OBW", typeof(OBWkennisgeving))]
    [System.Xml.Serialization.XmlElementAttribute("OHT", typeof(OHTtabel))]
    [System.Xml.Serialization.XmlElementAttribute("PRB", typeof(PRBfund))]
    [System.Xml.Serialization.XmlElementAttribute("PRS", typeof(PRSkennisgeving))]
    [System.Xml.Serialization.XmlElementAttribute("RTB", typeof(RTBtabel))]
    [System.Xml.Serialization.XmlElementAttribute("SBI", typeof(SBItabel))]
    [System.Xml.Serialization.XmlElementAttribute("SIB", typeof(SIBtabel))]
    [System.Xml.Serialization.XmlElementAttribute("SPB", typeof(SPBtabel))]
    [System.Xml.Serialization.XmlElementAttribute("SRV", typeof(SRVtabel))]
    [System.Xml.Serialization.XmlElementAttribute("SZR", typeof(SZRtabel))]
    [System.Xml.Serialization.XmlElementAttribute("VBO", typeof(VBOkennisgeving))]
    [System.Xml.Serialization.XmlElementAttribute("VBT", typeof(VBTtabel))]
    [System.Xml.Serialization.XmlElementAttribute("VOT", typeof(VOTtabel))]
    [System.Xml.Serialization.XmlElementAttribute("WOS", typeof(WOStabel))]
    [System.Xml.Serialization.XmlElementAttribute("WOZ", typeof(WOZkennisgeving))]
    [System.Xml.Serialization.XmlElementAttribute("WYK", typeof(WYKtabel))]
    public object[] Items {
        get {
            return this.itemsField;
        }
        set {
            this.itemsField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.egem.nl/StUF/StUF0204")]
public partial class bevestigingsBerichtStuurgegevens {
    
    private string berichtsoortField;

    private string entiteittypeField;

    private string sectormodelField;

    private string versieStUFField;

    private string versieSectormodelField;

    private Systeem zenderField;

    private Systeem ontvangerField;

    private string referentienummerField;

    private string tijdstipBerichtField;

    private object itemField;

    /// <remarks/>
    public string berichtsoort {
        get {
            return this.berichtsoortField;
        }
        set {
            this.berichtsoortField = value;
        }
    }

    /// <remarks/>
    public string entiteittype {
        get {
            return this.entiteittypeField;
        }
        set {
            this.entiteittypeField = value;
        }
    }

    /// <remarks/>
    public string sectormodel {
        get {
            return this.sectormodelField;
        }
        set {
            this.sectormodelField = value;
        }
    }

    /// <remarks/>
    public string versieStUF {
        get {
            return this.versieStUFField;
        }
        set {
            this.versieStUFField = value;
        }
    }

    /// <remarks/>
    public string versieSectormodel {
        get {
            return this.versieSectormodelField;
        }
        set {
            this.versieSectormodelField = value;
        }
    }

    /// <remarks/>
    public Systeem zender {
        get {
            return this.zenderField;
        }
        set {
            this.zenderField = value;
        }
    }

    /// <remarks/>
    public Systeem ontvanger {
        get {
            return this.ontvangerField;
        }
        set {
            this.ontvangerField = value;
        }
    }

    /// <remarks/>
    public string referentienummer {
        get {
            return this.referentienummerField;
        }
        set {
            this.referentienummerField = value;
        }
    }

    /// <remarks/>
    public string tijdstipBericht {
        get {
            return this.tijdstipBerichtField;
        }
        set {
            this.tijdstipBerichtField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("antwoord", typeof(bevestigingsBerichtStuurgegevensAntwoord))]
    [System.Xml.Serialization.XmlElementAttribute("bevestiging", typeof(bevestigingsBerichtStuurgegevensBevestiging))]
    [System.Xml.Serialization.XmlElementAttribute("fout", typeof(bevestigingsBerichtStuurgegevensFout))]
    [System.Xml.Serialization.XmlElementAttribute("kennisgeving", typeof(bevestigingsBerichtStuurgegevensKennisgeving))]
    [System.Xml.Serialization.XmlElementAttribute("vraag", typeof(bevestigingsBerichtStuurgegevensVraag))]
    public object Item {
        get {
            return this.itemField;
        }
        set {
            this.itemField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.egem.nl/StUF/StUF0204")]
public partial class bevestigingsBerichtStuurgegevensAntwoord {
    
    private bool indicatorVervolgvraagField;

    private bool indicatorAfnemerIndicatieField;

    private string crossRefNummerField;

    private string foutmeldingField;

    /// <remarks/>
    public bevestigingsBerichtStuurgegevensAntwoord() {
        this.indicatorVervolgvraagField = false;
        this.indicatorAfnemerIndicatieField = false;
    }

    /// <remarks/>
    [System.ComponentModel.DefaultValueAttribute(false)]
    public bool indicatorVervolgvraag {
        get {
            return this.indicatorVervolgvraagField;
        }
        set {
            this.indicatorVervolgvraagField = value;
        }
    }

    /// <remarks/>
    [System.ComponentModel.DefaultValueAttribute(false)]
    public bool indicatorAfnemerIndicatie {
        get {
            return this.indicatorAfnemerIndicatieField;
        }
        set {
            this.indicatorAfnemerIndicatieField = value;
        }
    }

    /// <remarks/>
    public string crossRefNummer {
        get {
            return this.crossRefNummerField;
        }
        set {
            this.crossRefNummerField = value;
        }
    }

    /// <remarks/>
    public string foutmelding {
        get {
            return this.foutmeldingField;
        }
        set {
            this.foutmeldingField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.egem.nl/StUF/StUF0204")]
public partial class bevestigingsBerichtStuurgegevensKennisgeving {
    
    private Mutatiesoort mutatiesoortField;
    
    private IndicatorOvername indicatorOvernameField;
    
    private string tijdstipMutatieField;
    
    /// <remarks/>
    public Mutatiesoort mutatiesoort {
        get {
            return this.mutatiesoortField;
        }
        set {
            this.mutatiesoortField = value;
        }
    }
    
    /// <remarks/>
    public IndicatorOvername indicatorOvername {
        get {
            return this.indicatorOvernameField;
        }
        set {
            this.indicatorOvernameField = value;
        }
    }
    
    /// <remarks/>
    public string tijdstipMutatie {
        get {
            return this.tijdstipMutatieField;
        }
        set {
            this.tijdstipMutatieField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.egem.nl/StUF/StUF0204")]
public partial class bevestigingsBerichtStuurgegevensVraag {
    
    private string sorteringField;

    private string maximumAantalField;

    private bool indicatorHistorischField;

    private bool indicatorVervolgvraagField;

    private bool indicatorAfnemerIndicatieField;

    /// <remarks/>
    public bevestigingsBerichtStuurgegevensVraag() {
        this.sorteringField = "0";
        this.maximumAantalField = "15";
        this.indicatorHistorischField = false;
        this.indicatorVervolgvraagField = false;
        this.indicatorAfnemerIndicatieField = false;
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
    [System.ComponentModel.DefaultValueAttribute("0")]
    public string sortering {
        get {
            return this.sorteringField;
        }
        set {
            this.sorteringField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
    [System.ComponentModel.DefaultValueAttribute("15")]
    public string maximumAantal {
        get {
            return this.maximumAantalField;
        }
        set {
            this.maximumAantalField = value;
        }
    }

    /// <remarks/>
    [System.ComponentModel.DefaultValueAttribute(false)]
    public bool indicatorHistorisch {
        get {
            return this.indicatorHistorischField;
        }
        set {
            this.indicatorHistorischField = value;
        }
    }

    /// <remarks/>
    [System.ComponentModel.DefaultValueAttribute(false)]
    public bool indicatorVervolgvraag {
        get {
            return this.indicatorVervolgvraagField;
        }
        set {
            this.indicatorVervolgvraagField = value;
        }
    }

    /// <remarks/>
    [System.ComponentModel.DefaultValueAttribute(false)]
    public bool indicatorAfnemerIndicatie {
        get {
            return this.indicatorAfnemerIndicatieField;
        }
        set {
            this.indicatorAfnemerIndicatieField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public partial class ontvangKennisgevingCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
    
    private object[] results;
    
    internal ontvangKennisgevingCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
            base(exception, cancelled, userState) {
        this.results = results;
    }
    
    /// <remarks/>
    public bevestigingsBericht Result {
        get {
            this.RaiseExceptionIfNecessary();
            return ((bevestigingsBericht)(this.results[0]));
        }
    }
}
}
