using System.Xml.Serialization;

namespace Dorneno.Integrations.StUF.LVO.v0311.BevoegdGezag {

[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0311")]
public class WOBGWaterpeilwijzigen {
    
    private XXXOmschrijving100e welkePeilWijzigingField;
    
    private OmvangWaardeWaterbeheergebied welkePeilWijziging_gewenstePeilverhogingField;
    
    private OmvangWaardeWaterbeheergebied welkePeilWijziging_gewenstePeilverlagingField;
    
    private Datume beginDatumGewenstePeilAfwijkingField;
    
    private Datume eindDatumGewenstePeilAfwijkingField;
    
    private XXXOmschrijving20e peilRegulerendeWerkenField;
    
    private AanvraagTijdWaardeDataType peilRegulerendeWerken_pompCapaciteitField;
    
    private XXXOmschrijving150e peilRegulerendeWerken_peilRegulerendeWerken_otherField;
    
    private ExtraElementenExtraElement[] extraElementenField;
    
    public XXXOmschrijving100e welkePeilWijziging {
        get {
            return this.welkePeilWijzigingField;
        }
        set {
            this.welkePeilWijzigingField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public OmvangWaardeWaterbeheergebied welkePeilWijziging_gewenstePeilverhoging {
        get {
            return this.welkePeilWijziging_gewenstePeilverhogingField;
        }
        set {
            this.welkePeilWijziging_gewenstePeilverhogingField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public OmvangWaardeWaterbeheergebied welkePeilWijziging_gewenstePeilverlaging {
        get {
            return this.welkePeilWijziging_gewenstePeilverlagingField;
        }
        set {
            this.welkePeilWijziging_gewenstePeilverlagingField = value;
        }
    }
    
    public Datume beginDatumGewenstePeilAfwijking {
        get {
            return this.beginDatumGewenstePeilAfwijkingField;
        }
        set {
            this.beginDatumGewenstePeilAfwijkingField = value;
        }
    }
    
    public Datume eindDatumGewenstePeilAfwijking {
        get {
            return this.eindDatumGewenstePeilAfwijkingField;
        }
        set {
            this.eindDatumGewenstePeilAfwijkingField = value;
        }
    }
    
    public XXXOmschrijving20e peilRegulerendeWerken {
        get {
            return this.peilRegulerendeWerkenField;
        }
        set {
            this.peilRegulerendeWerkenField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public AanvraagTijdWaardeDataType peilRegulerendeWerken_pompCapaciteit {
        get {
            return this.peilRegulerendeWerken_pompCapaciteitField;
        }
        set {
            this.peilRegulerendeWerken_pompCapaciteitField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public XXXOmschrijving150e peilRegulerendeWerken_peilRegulerendeWerken_other {
        get {
            return this.peilRegulerendeWerken_peilRegulerendeWerken_otherField;
        }
        set {
            this.peilRegulerendeWerken_peilRegulerendeWerken_otherField = value;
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
