namespace Dorneno.Integrations.StUF.LVO.v0312.LandelijkeVoorziening {

[System.Serializable()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
public class MILIEUExtramaatregelen {
    
    private XXXOmschrijving20e extraMaatregelenMilieuField;
    
    private XXXOmschrijving750e beschrijfMaatregelenField;
    
    private XXXOmschrijving750e extraMaatregelenMilieu_WaaromGeenMaatregelenField;
    
    private ExtraElementenExtraElement[] extraElementenField;
    
    /// <remarks/>
    public XXXOmschrijving20e ExtraMaatregelenMilieu {
        get {
            return this.extraMaatregelenMilieuField;
        }
        set {
            this.extraMaatregelenMilieuField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public XXXOmschrijving750e BeschrijfMaatregelen {
        get {
            return this.beschrijfMaatregelenField;
        }
        set {
            this.beschrijfMaatregelenField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public XXXOmschrijving750e ExtraMaatregelenMilieu_WaaromGeenMaatregelen {
        get {
            return this.extraMaatregelenMilieu_WaaromGeenMaatregelenField;
        }
        set {
            this.extraMaatregelenMilieu_WaaromGeenMaatregelenField = value;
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
[System.Serializable()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
public class MILIEUGegevensinrichting {
    
    private XXXOmschrijving50e watIsDeNaamVanDeInrichtingField;
    
    private XXXOmschrijving750e watIsDeAardVanDeInrichtingField;
    
    private XXXOmschrijving20e onbepaaldeBepaaldeTijdField;
    
    private XXXNonNegativeInteger3e hoeveelJaarVergunningField;
    
    private XXXOmschrijving150e onbepaaldeBepaaldeTijd_TijdstipActiviteitenBeindigdField;
    
    private XXXOmschrijving750e onbepaaldeBepaaldeTijd_WaaromAanvragenField;
    
    private XXXOmschrijving750e welkeVoornaamsteGrond_EnHulpstoffenField;
    private XXXOmschrijving750e welkeVoornaamsteTussen_Neven_EnEindprodField;
    private XXXOmschrijving750e totaleMaximaleCapaciteitField;
    private ExtraElementenExtraElement[] extraElementenField;
    
    /// <remarks/>
    public XXXOmschrijving50e WatIsDeNaamVanDeInrichting {
        get {
            return this.watIsDeNaamVanDeInrichtingField;
        }
        set {
            this.watIsDeNaamVanDeInrichtingField = value;
        }
    }
    
    /// <remarks/>
    public XXXOmschrijving750e WatIsDeAardVanDeInrichting {
        get {
            return this.watIsDeAardVanDeInrichtingField;
        }
        set {
            this.watIsDeAardVanDeInrichtingField = value;
        }
    }
    
    /// <remarks/>
    public XXXOmschrijving20e OnbepaaldeBepaaldeTijd {
        get {
            return this.onbepaaldeBepaaldeTijdField;
        }
        set {
            this.onbepaaldeBepaaldeTijdField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public XXXNonNegativeInteger3e HoeveelJaarVergunning {
        get {
            return this.hoeveelJaarVergunningField;
        }
        set {
            this.hoeveelJaarVergunningField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public XXXOmschrijving150e OnbepaaldeBepaaldeTijd_TijdstipActiviteitenBeindigd {
        get {
            return this.onbepaaldeBepaaldeTijd_TijdstipActiviteitenBeindigdField;
        }
        set {
            this.onbepaaldeBepaaldeTijd_TijdstipActiviteitenBeindigdField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public XXXOmschrijving750e OnbepaaldeBepaaldeTijd_WaaromAanvragen {
        get {
            return this.onbepaaldeBepaaldeTijd_WaaromAanvragenField;
        }
        set {
            this.onbepaaldeBepaaldeTijd_WaaromAanvragenField = value;
        }
    }
    
    /// <remarks/>
    public XXXOmschrijving750e WelkeVoornaamsteGrond_EnHulpstoffen {
        get {
            return this.welkeVoornaamsteGrond_EnHulpstoffenField;
        }
        set {
            this.welkeVoornaamsteGrond_EnHulpstoffenField = value;
        }
    }
    
    /// <remarks/>
    public XXXOmschrijving750e WelkeVoornaamsteTussen_Neven_EnEindprod {
        get {
            return this.welkeVoornaamsteTussen_Neven_EnEindprodField;
        }
        set {
            this.welkeVoornaamsteTussen_Neven_EnEindprodField = value;
        }
    }
    
    /// <remarks/>
    public XXXOmschrijving750e TotaleMaximaleCapaciteit {
        get {
            return this.totaleMaximaleCapaciteitField;
        }
        set {
            this.totaleMaximaleCapaciteitField = value;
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
[System.Serializable()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
public class MILIEUProefnemingen {
    
    private XXXOmschrijving20e proefnemingenAanvraagField;
    private XXXOmschrijving750e beschrijvingAardProefnemingField;
    private XXXOmschrijving150e proefnemingenAanvraag_DuurProefnemingField;
    private XXXOmschrijving50e proefnemingenAanvraag_AanvangsdatumProefnemingField;
    private XXXOmschrijving750e proefnemingenAanvraag_VerwachteMilieugevolgenField;
    private ExtraElementenExtraElement[] extraElementenField;
    
    /// <remarks/>
    public XXXOmschrijving20e ProefnemingenAanvraag {
        get {
            return this.proefnemingenAanvraagField;
        }
        set {
            this.proefnemingenAanvraagField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public XXXOmschrijving750e BeschrijvingAardProefneming {
        get {
            return this.beschrijvingAardProefnemingField;
        }
        set {
            this.beschrijvingAardProefnemingField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public XXXOmschrijving150e ProefnemingenAanvraag_DuurProefneming {
        get {
            return this.proefnemingenAanvraag_DuurProefnemingField;
        }
        set {
            this.proefnemingenAanvraag_DuurProefnemingField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public XXXOmschrijving50e ProefnemingenAanvraag_AanvangsdatumProefneming {
        get {
            return this.proefnemingenAanvraag_AanvangsdatumProefnemingField;
        }
        set {
            this.proefnemingenAanvraag_AanvangsdatumProefnemingField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public XXXOmschrijving750e ProefnemingenAanvraag_VerwachteMilieugevolgen {
        get {
            return this.proefnemingenAanvraag_VerwachteMilieugevolgenField;
        }
        set {
            this.proefnemingenAanvraag_VerwachteMilieugevolgenField = value;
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
[System.Serializable()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
public class MILIEUGegevensverandering {
    
    private XXXOmschrijving750e watIsDeAardVanDeVeranderingField;
    
    private XXXOmschrijving20e veranderingVanInvloedField;
    
    private XXXOmschrijving750e welkeGegevenseranderingVanInvloedField;
    
    private ExtraElementenExtraElement[] extraElementenField;
    
    /// <remarks/>
    public XXXOmschrijving750e WatIsDeAardVanDeVerandering {
        get {
            return this.watIsDeAardVanDeVeranderingField;
        }
        set {
            this.watIsDeAardVanDeVeranderingField = value;
        }
    }
    
    /// <remarks/>
    public XXXOmschrijving20e VeranderingVanInvloed {
        get {
            return this.veranderingVanInvloedField;
        }
        set {
            this.veranderingVanInvloedField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public XXXOmschrijving750e WelkeGegevenseranderingVanInvloed {
        get {
            return this.welkeGegevenseranderingVanInvloedField;
        }
        set {
            this.welkeGegevenseranderingVanInvloedField = value;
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
[System.Serializable()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
public class MILIEUBeschermdnatuurmonument {
    
    private XXXOmschrijving20e inrichtingNabijBeschermdNatuurmonumentField;
    
    private XXXNonNegativeInteger10e beschermdNatuurmonumentAfstandField;
    
    private XXXOmschrijving150e beschermdNatuurmonumentNaamField;
    
    private ExtraElementenExtraElement[] extraElementenField;
    
    /// <remarks/>
    public XXXOmschrijving20e InrichtingNabijBeschermdNatuurmonument {
        get {
            return this.inrichtingNabijBeschermdNatuurmonumentField;
        }
        set {
            this.inrichtingNabijBeschermdNatuurmonumentField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public XXXNonNegativeInteger10e BeschermdNatuurmonumentAfstand {
        get {
            return this.beschermdNatuurmonumentAfstandField;
        }
        set {
            this.beschermdNatuurmonumentAfstandField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public XXXOmschrijving150e BeschermdNatuurmonumentNaam {
        get {
            return this.beschermdNatuurmonumentNaamField;
        }
        set {
            this.beschermdNatuurmonumentNaamField = value;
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
[System.Serializable()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
public class MILIEUGebiedindeEcologischeHoofdstructuur {
    
    private XXXOmschrijving20e inrichtingNabijEcologischeHoofdstructuurField;
    
    private XXXNonNegativeInteger10e ecologischeHoofdstructuurAfstandField;
    
    private XXXOmschrijving150e eHSGebiedNaamField;
    
    private ExtraElementenExtraElement[] extraElementenField;
    
    /// <remarks/>
    public XXXOmschrijving20e InrichtingNabijEcologischeHoofdstructuur {
        get {
            return this.inrichtingNabijEcologischeHoofdstructuurField;
        }
        set {
            this.inrichtingNabijEcologischeHoofdstructuurField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public XXXNonNegativeInteger10e EcologischeHoofdstructuurAfstand {
        get {
            return this.ecologischeHoofdstructuurAfstandField;
        }
        set {
            this.ecologischeHoofdstructuurAfstandField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public XXXOmschrijving150e EHSGebiedNaam {
        get {
            return this.eHSGebiedNaamField;
        }
        set {
            this.eHSGebiedNaamField = value;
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
[System.Serializable()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
public class MILIEUInvloedbeschrijvingophetnatuurgebied {
    
    private XXXOmschrijving20e invloedbeschrijvingIndicatorField;
    
    private XXXOmschrijving20e compenserendeMaatregelenIndicatorField;
    
    private XXXOmschrijving750e maatregelbeschrijvingField;
    
    private ExtraElementenExtraElement[] extraElementenField;
    
    /// <remarks/>
    public XXXOmschrijving20e InvloedbeschrijvingIndicator {
        get {
            return this.invloedbeschrijvingIndicatorField;
        }
        set {
            this.invloedbeschrijvingIndicatorField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public XXXOmschrijving20e CompenserendeMaatregelenIndicator {
        get {
            return this.compenserendeMaatregelenIndicatorField;
        }
        set {
            this.compenserendeMaatregelenIndicatorField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public XXXOmschrijving750e Maatregelbeschrijving {
        get {
            return this.maatregelbeschrijvingField;
        }
        set {
            this.maatregelbeschrijvingField = value;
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
[System.Serializable()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
public class MILIEUFloraenfaunaindenabijheid {
    
    private XXXOmschrijving20e inrichtingNabijFloraEnFaunaGrensField;
    
    private XXXOmschrijving750e floraEnFaunaSoortenBeschrijvingField;
    
    private ExtraElementenExtraElement[] extraElementenField;
    
    /// <remarks/>
    public XXXOmschrijving20e InrichtingNabijFloraEnFaunaGrens {
        get {
            return this.inrichtingNabijFloraEnFaunaGrensField;
        }
        set {
            this.inrichtingNabijFloraEnFaunaGrensField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public XXXOmschrijving750e FloraEnFaunaSoortenBeschrijving {
        get {
            return this.floraEnFaunaSoortenBeschrijvingField;
        }
        set {
            this.floraEnFaunaSoortenBeschrijvingField = value;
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
[System.Serializable()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
public class MILIEUHabitatrichtlijngebied {
    
    private XXXOmschrijving20e inrichtingNabijHabitatrichtlijngebiedField;
    
    private XXXNonNegativeInteger10e habitatrichtlijngebiedAfstandField;
    
    private XXXOmschrijving150e habitatrichtlijngebiedNaamField;
    
    private XXXOmschrijving750e habitatrichtlijnGevolgenBeschrijvingField;
    
    private ExtraElementenExtraElement[] extraElementenField;
    
    /// <remarks/>
    public XXXOmschrijving20e InrichtingNabijHabitatrichtlijngebied {
        get {
            return this.inrichtingNabijHabitatrichtlijngebiedField;
        }
        set {
            this.inrichtingNabijHabitatrichtlijngebiedField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public XXXNonNegativeInteger10e HabitatrichtlijngebiedAfstand {
        get {
            return this.habitatrichtlijngebiedAfstandField;
        }
        set {
            this.habitatrichtlijngebiedAfstandField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public XXXOmschrijving150e HabitatrichtlijngebiedNaam {
        get {
            return this.habitatrichtlijngebiedNaamField;
        }
        set {
            this.habitatrichtlijngebiedNaamField = value;
        }
    }
    
    /// <remarks/>
    public XXXOmschrijving750e HabitatrichtlijnGevolgenBeschrijving {
        get {
            return this.habitatrichtlijnGevolgenBeschrijvingField;
        }
        set {
            this.habitatrichtlijnGevolgenBeschrijvingField = value;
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
[System.Serializable()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
public class MILIEUVogelrichtlijngebied {
    
    private XXXOmschrijving20e inrichtingNabijVogelrichtlijngebiedField;
    
    private XXXNonNegativeInteger10e vogelrichtlijngebiedAfstandField;
    
    private XXXOmschrijving150e vogelrichtlijngebiedNaamField;
    
    private XXXOmschrijving750e vogelrichtlijngebiedGevolgenBeschrijvingField;
    
    private ExtraElementenExtraElement[] extraElementenField;
    
    /// <remarks/>
    public XXXOmschrijving20e InrichtingNabijVogelrichtlijngebied {
        get {
            return this.inrichtingNabijVogelrichtlijngebiedField;
        }
        set {
            this.inrichtingNabijVogelrichtlijngebiedField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public XXXNonNegativeInteger10e VogelrichtlijngebiedAfstand {
        get {
            return this.vogelrichtlijngebiedAfstandField;
        }
        set {
            this.vogelrichtlijngebiedAfstandField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public XXXOmschrijving150e VogelrichtlijngebiedNaam {
        get {
            return this.vogelrichtlijngebiedNaamField;
        }
        set {
            this.vogelrichtlijngebiedNaamField = value;
        }
    }
    
    /// <remarks/>
    public XXXOmschrijving750e VogelrichtlijngebiedGevolgenBeschrijving {
        get {
            return this.vogelrichtlijngebiedGevolgenBeschrijvingField;
        }
        set {
            this.vogelrichtlijngebiedGevolgenBeschrijvingField = value;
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
[System.Serializable()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
public class MILIEUNatuurgebiedenindenabijheid {
    
    private XXXOmschrijving50e[] nabijeGebiedSoortField;
    
    private ExtraElementenExtraElement[] extraElementenField;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("NabijeGebiedSoort")]
    public XXXOmschrijving50e[] NabijeGebiedSoort {
        get {
            return this.nabijeGebiedSoortField;
        }
        set {
            this.nabijeGebiedSoortField = value;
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
[System.Serializable()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
public class MILIEUMerbeoordelingsplicht {
    
    private XXXOmschrijving20e vermeldBijlageBesluitField;
    
    private XXXOmschrijving20e vermeldBijlageBesluit_DrempelwaardenOverschredenField;
    
    private XXXOmschrijving150e vermeldBijlageBesluit_CategorieMilieueffectrapportageField;
    
    private XXXOmschrijving20e vermeldBijlageBesluit_OmvangField;
    
    private ExtraElementenExtraElement[] extraElementenField;
    
    /// <remarks/>
    public XXXOmschrijving20e VermeldBijlageBesluit {
        get {
            return this.vermeldBijlageBesluitField;
        }
        set {
            this.vermeldBijlageBesluitField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public XXXOmschrijving20e VermeldBijlageBesluit_DrempelwaardenOverschreden {
        get {
            return this.vermeldBijlageBesluit_DrempelwaardenOverschredenField;
        }
        set {
            this.vermeldBijlageBesluit_DrempelwaardenOverschredenField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public XXXOmschrijving150e VermeldBijlageBesluit_CategorieMilieueffectrapportage {
        get {
            return this.vermeldBijlageBesluit_CategorieMilieueffectrapportageField;
        }
        set {
            this.vermeldBijlageBesluit_CategorieMilieueffectrapportageField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public XXXOmschrijving20e VermeldBijlageBesluit_Omvang {
        get {
            return this.vermeldBijlageBesluit_OmvangField;
        }
        set {
            this.vermeldBijlageBesluit_OmvangField = value;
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
[System.Serializable()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
public class MILIEUMERbeoordelingsplichtMILIEUMerplicht {
    
    private XXXOmschrijving20e activiteitKolom1Field;
    
    private ExtraElementenExtraElement[] extraElementenField;
    
    /// <remarks/>
    public XXXOmschrijving20e ActiviteitKolom1 {
        get {
            return this.activiteitKolom1Field;
        }
        set {
            this.activiteitKolom1Field = value;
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
[System.Serializable()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
public class MILIEUMilieuzorg {
    
    private XXXOmschrijving20e mZSAanwezigField;
    
    private XXXOmschrijving20e mZSGecertificeerdField;
    
    private XXXOmschrijving20e[] normCertificeringField;
    
    private Datume normCertificering_CertificeringsDatumNENField;
    
    private Datume normCertificering_CertificeringsDatumEMASField;
    
    private XXXOmschrijving750e mZSAanwezig_ElementenGeertificeerdField;
    
    private ExtraElementenExtraElement[] extraElementenField;
    
    /// <remarks/>
    public XXXOmschrijving20e MZSAanwezig {
        get {
            return this.mZSAanwezigField;
        }
        set {
            this.mZSAanwezigField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public XXXOmschrijving20e MZSGecertificeerd {
        get {
            return this.mZSGecertificeerdField;
        }
        set {
            this.mZSGecertificeerdField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("NormCertificering", IsNullable=true)]
    public XXXOmschrijving20e[] NormCertificering {
        get {
            return this.normCertificeringField;
        }
        set {
            this.normCertificeringField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public Datume NormCertificering_CertificeringsDatumNEN {
        get {
            return this.normCertificering_CertificeringsDatumNENField;
        }
        set {
            this.normCertificering_CertificeringsDatumNENField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public Datume NormCertificering_CertificeringsDatumEMAS {
        get {
            return this.normCertificering_CertificeringsDatumEMASField;
        }
        set {
            this.normCertificering_CertificeringsDatumEMASField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public XXXOmschrijving750e MZSAanwezig_ElementenGeertificeerd {
        get {
            return this.mZSAanwezig_ElementenGeertificeerdField;
        }
        set {
            this.mZSAanwezig_ElementenGeertificeerdField = value;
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
