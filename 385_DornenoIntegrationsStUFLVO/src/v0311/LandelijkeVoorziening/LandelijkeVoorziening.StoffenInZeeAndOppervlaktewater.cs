#pragma warning disable 1591

namespace Dorneno.Integrations.StUF.LVO.v0311.LandelijkeVoorziening {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0311")]
    public class SIEOBOverzichtverontreinigendestoffeninhettelozenafvalwater {
        
        private XXXOmschrijving150e soortAfvalwaterStroomField;
        
        private XXXOmschrijving20e koelwaterJaNeeField;
        
        private XXXOmschrijving750e verontreinigendeStofField;
        
        private AanvraagTijdWaardeDataType jaarVrachtField;
        
        private AanvraagWaardeDataType concentratieField;
        
        private XXXOmschrijving20e koelwaterJaNee_koelwaterToevoegingChemicalienField;
        
        private XXXOmschrijving750e koelwaterWelkeToevoegingField;
        
        private AanvraagWaardeDataType koelwaterJaNee_maxTemperatuurBijLozingField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        public XXXOmschrijving150e soortAfvalwaterStroom {
            get {
                return this.soortAfvalwaterStroomField;
            }
            set {
                this.soortAfvalwaterStroomField = value;
            }
        }
        
        public XXXOmschrijving20e koelwaterJaNee {
            get {
                return this.koelwaterJaNeeField;
            }
            set {
                this.koelwaterJaNeeField = value;
            }
        }
        
        public XXXOmschrijving750e verontreinigendeStof {
            get {
                return this.verontreinigendeStofField;
            }
            set {
                this.verontreinigendeStofField = value;
            }
        }
        
        public AanvraagTijdWaardeDataType jaarVracht {
            get {
                return this.jaarVrachtField;
            }
            set {
                this.jaarVrachtField = value;
            }
        }
        
        public AanvraagWaardeDataType concentratie {
            get {
                return this.concentratieField;
            }
            set {
                this.concentratieField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving20e koelwaterJaNee_koelwaterToevoegingChemicalien {
            get {
                return this.koelwaterJaNee_koelwaterToevoegingChemicalienField;
            }
            set {
                this.koelwaterJaNee_koelwaterToevoegingChemicalienField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving750e koelwaterWelkeToevoeging {
            get {
                return this.koelwaterWelkeToevoegingField;
            }
            set {
                this.koelwaterWelkeToevoegingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public AanvraagWaardeDataType koelwaterJaNee_maxTemperatuurBijLozing {
            get {
                return this.koelwaterJaNee_maxTemperatuurBijLozingField;
            }
            set {
                this.koelwaterJaNee_maxTemperatuurBijLozingField = value;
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0311")]
    public class SIEOBOverzichtzuiveringtechnischevoorzieningen {
        
        private XXXOmschrijving150e soortAfvalwaterStroomField;
        
        private XXXOmschrijving30e[] zuiveringTechnVoorzieningField;
        
        private XXXOmschrijving150e zuiveringTechnVoorziening_otherField;
        
        private XXXOmschrijving150e typeZTVField;
        
        private AanvraagTijdWaardeDataType capaciteitField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        public XXXOmschrijving150e soortAfvalwaterStroom {
            get {
                return this.soortAfvalwaterStroomField;
            }
            set {
                this.soortAfvalwaterStroomField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("zuiveringTechnVoorziening")]
        public XXXOmschrijving30e[] zuiveringTechnVoorziening {
            get {
                return this.zuiveringTechnVoorzieningField;
            }
            set {
                this.zuiveringTechnVoorzieningField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving150e zuiveringTechnVoorziening_other {
            get {
                return this.zuiveringTechnVoorziening_otherField;
            }
            set {
                this.zuiveringTechnVoorziening_otherField = value;
            }
        }
        
        public XXXOmschrijving150e typeZTV {
            get {
                return this.typeZTVField;
            }
            set {
                this.typeZTVField = value;
            }
        }
        
        public AanvraagTijdWaardeDataType capaciteit {
            get {
                return this.capaciteitField;
            }
            set {
                this.capaciteitField = value;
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0311")]
    public class StoffenInZeeBrengenGrp {
        
        private SIZBAlgemeen sIZBAlgemeenField;
        
        private SIZBBaggerspecie sIZBBaggerspecieField;
        
        private SIZBAnderestoffen sIZBAnderestoffenField;
        
        public SIZBAlgemeen SIZBAlgemeen {
            get {
                return this.sIZBAlgemeenField;
            }
            set {
                this.sIZBAlgemeenField = value;
            }
        }
        
        public SIZBBaggerspecie SIZBBaggerspecie {
            get {
                return this.sIZBBaggerspecieField;
            }
            set {
                this.sIZBBaggerspecieField = value;
            }
        }
        
        public SIZBAnderestoffen SIZBAnderestoffen {
            get {
                return this.sIZBAnderestoffenField;
            }
            set {
                this.sIZBAnderestoffenField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0311")]
    public class SIZBAlgemeen {
        
        private XXXOmschrijving20e[] soortWerkzaamhedenField;
        
        private XXXOmschrijving20e bestaandeVergunningWijzigenField;
        
        private XXXOmschrijving150e bestaandeVergunningNummerOfKenmerkField;
        
        private Datume bestaandeVergunningWijzigen_bestaandeVergunningDatumField;
        
        private XXXOmschrijving150e bestaandeVergunningWijzigen_verleendDoorBevoegdGezagField;
        
        private Datume geplandeBeginDatumField;
        
        private XXXOmschrijving150e beginDatumToelichtingField;
        
        private Datume teVerwachtenEindDatumField;
        
        private XXXOmschrijving150e eindDatumToelichtingField;
        
        private XXXOmschrijving750e aardActiviteitOfWerkzaamheidField;
        
        private XXXOmschrijving750e redenActiviteitOfWerkzaamheidField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        [System.Xml.Serialization.XmlElementAttribute("soortWerkzaamheden")]
        public XXXOmschrijving20e[] soortWerkzaamheden {
            get {
                return this.soortWerkzaamhedenField;
            }
            set {
                this.soortWerkzaamhedenField = value;
            }
        }
        
        public XXXOmschrijving20e bestaandeVergunningWijzigen {
            get {
                return this.bestaandeVergunningWijzigenField;
            }
            set {
                this.bestaandeVergunningWijzigenField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving150e bestaandeVergunningNummerOfKenmerk {
            get {
                return this.bestaandeVergunningNummerOfKenmerkField;
            }
            set {
                this.bestaandeVergunningNummerOfKenmerkField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public Datume bestaandeVergunningWijzigen_bestaandeVergunningDatum {
            get {
                return this.bestaandeVergunningWijzigen_bestaandeVergunningDatumField;
            }
            set {
                this.bestaandeVergunningWijzigen_bestaandeVergunningDatumField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving150e bestaandeVergunningWijzigen_verleendDoorBevoegdGezag {
            get {
                return this.bestaandeVergunningWijzigen_verleendDoorBevoegdGezagField;
            }
            set {
                this.bestaandeVergunningWijzigen_verleendDoorBevoegdGezagField = value;
            }
        }
        
        public Datume geplandeBeginDatum {
            get {
                return this.geplandeBeginDatumField;
            }
            set {
                this.geplandeBeginDatumField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving150e beginDatumToelichting {
            get {
                return this.beginDatumToelichtingField;
            }
            set {
                this.beginDatumToelichtingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public Datume teVerwachtenEindDatum {
            get {
                return this.teVerwachtenEindDatumField;
            }
            set {
                this.teVerwachtenEindDatumField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving150e eindDatumToelichting {
            get {
                return this.eindDatumToelichtingField;
            }
            set {
                this.eindDatumToelichtingField = value;
            }
        }
        
        public XXXOmschrijving750e aardActiviteitOfWerkzaamheid {
            get {
                return this.aardActiviteitOfWerkzaamheidField;
            }
            set {
                this.aardActiviteitOfWerkzaamheidField = value;
            }
        }
        
        public XXXOmschrijving750e redenActiviteitOfWerkzaamheid {
            get {
                return this.redenActiviteitOfWerkzaamheidField;
            }
            set {
                this.redenActiviteitOfWerkzaamheidField = value;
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0311")]
    public class SIZBBaggerspecie {
        
        private XXXOmschrijving20e baggerLocatieField;
        
        private GeometriePunte baggerLocatiegeometriePuntField;
        
        private XXXOmschrijving20e stortLocatieField;
        
        private GeometriePunte stortLocatiegeometriePuntField;
        
        private XXXOmschrijving20e[] aardBaggerspecieField;
        
        private XXXOmschrijving50e aardBaggerspecieaardBaggerspecieField;
        
        private AanvraagWaardeDataType hoeveelheidBaggerspecieField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving20e baggerLocatie {
            get {
                return this.baggerLocatieField;
            }
            set {
                this.baggerLocatieField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("baggerLocatie-geometriePunt", IsNullable=true)]
        public GeometriePunte baggerLocatiegeometriePunt {
            get {
                return this.baggerLocatiegeometriePuntField;
            }
            set {
                this.baggerLocatiegeometriePuntField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving20e stortLocatie {
            get {
                return this.stortLocatieField;
            }
            set {
                this.stortLocatieField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("stortLocatie-geometriePunt", IsNullable=true)]
        public GeometriePunte stortLocatiegeometriePunt {
            get {
                return this.stortLocatiegeometriePuntField;
            }
            set {
                this.stortLocatiegeometriePuntField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("aardBaggerspecie")]
        public XXXOmschrijving20e[] aardBaggerspecie {
            get {
                return this.aardBaggerspecieField;
            }
            set {
                this.aardBaggerspecieField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving50e aardBaggerspecieaardBaggerspecie {
            get {
                return this.aardBaggerspecieaardBaggerspecieField;
            }
            set {
                this.aardBaggerspecieaardBaggerspecieField = value;
            }
        }
        
        public AanvraagWaardeDataType hoeveelheidBaggerspecie {
            get {
                return this.hoeveelheidBaggerspecieField;
            }
            set {
                this.hoeveelheidBaggerspecieField = value;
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0311")]
    public class SIZBAnderestoffen {
        
        private XXXOmschrijving50e soortOverigeStoffenField;
        
        private AanvraagWaardeDataType hoeveelheidMateriaalField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        public XXXOmschrijving50e soortOverigeStoffen {
            get {
                return this.soortOverigeStoffenField;
            }
            set {
                this.soortOverigeStoffenField = value;
            }
        }
        
        public AanvraagWaardeDataType hoeveelheidMateriaal {
            get {
                return this.hoeveelheidMateriaalField;
            }
            set {
                this.hoeveelheidMateriaalField = value;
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0311")]
    public class WaterBrengenInOfOnttrekkenAanEenOppervlaktewaterlichaamGrp {
        
        private WBIOOAAlgemeen wBIOOAAlgemeenField;
        
        private WBIOOAWaterineenoppervlaktewaterlichaambrengen wBIOOAWaterineenoppervlaktewaterlichaambrengenField;
        
        private WBIOOAWateraaneenoppervlaktewaterlichaamonttrekken wBIOOAWateraaneenoppervlaktewaterlichaamonttrekkenField;
        
        private WBIOOAOverzichtinstroomvoorzieningen[] wBIOOAOverzichtinstroomvoorzieningenField;
        
        private WBIOOAOverzichtuitstroomvoorzieningen[] wBIOOAOverzichtuitstroomvoorzieningenField;
        
        public WBIOOAAlgemeen WBIOOAAlgemeen {
            get {
                return this.wBIOOAAlgemeenField;
            }
            set {
                this.wBIOOAAlgemeenField = value;
            }
        }
        
        public WBIOOAWaterineenoppervlaktewaterlichaambrengen WBIOOAWaterineenoppervlaktewaterlichaambrengen {
            get {
                return this.wBIOOAWaterineenoppervlaktewaterlichaambrengenField;
            }
            set {
                this.wBIOOAWaterineenoppervlaktewaterlichaambrengenField = value;
            }
        }
        
        public WBIOOAWateraaneenoppervlaktewaterlichaamonttrekken WBIOOAWateraaneenoppervlaktewaterlichaamonttrekken {
            get {
                return this.wBIOOAWateraaneenoppervlaktewaterlichaamonttrekkenField;
            }
            set {
                this.wBIOOAWateraaneenoppervlaktewaterlichaamonttrekkenField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("WBIOOAOverzichtinstroomvoorzieningen")]
        public WBIOOAOverzichtinstroomvoorzieningen[] WBIOOAOverzichtinstroomvoorzieningen {
            get {
                return this.wBIOOAOverzichtinstroomvoorzieningenField;
            }
            set {
                this.wBIOOAOverzichtinstroomvoorzieningenField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("WBIOOAOverzichtuitstroomvoorzieningen")]
        public WBIOOAOverzichtuitstroomvoorzieningen[] WBIOOAOverzichtuitstroomvoorzieningen {
            get {
                return this.wBIOOAOverzichtuitstroomvoorzieningenField;
            }
            set {
                this.wBIOOAOverzichtuitstroomvoorzieningenField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0311")]
    public class WBIOOAAlgemeen {
        
        private XXXOmschrijving50e[] soortWerkzaamhedenField;
        
        private XXXOmschrijving20e bestaandeVergunningWijzigenField;
        
        private XXXOmschrijving150e bestaandeVergunningNummerOfKenmerkField;
        
        private Datume bestaandeVergunningWijzigen_bestaandeVergunningDatumField;
        
        private XXXOmschrijving150e bestaandeVergunningWijzigen_verleendDoorBevoegdGezagField;
        
        private Datume geplandeBeginDatumField;
        
        private XXXOmschrijving150e beginDatumToelichtingField;
        
        private Datume teVerwachtenEindDatumField;
        
        private XXXOmschrijving150e eindDatumToelichtingField;
        
        private XXXOmschrijving50e naamOppervlaktewaterlichaamField;
        
        private XXXOmschrijving750e aardActiviteitOfWerkzaamheidField;
        
        private XXXOmschrijving750e redenActiviteitOfWerkzaamheidField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        [System.Xml.Serialization.XmlElementAttribute("soortWerkzaamheden")]
        public XXXOmschrijving50e[] soortWerkzaamheden {
            get {
                return this.soortWerkzaamhedenField;
            }
            set {
                this.soortWerkzaamhedenField = value;
            }
        }
        
        public XXXOmschrijving20e bestaandeVergunningWijzigen {
            get {
                return this.bestaandeVergunningWijzigenField;
            }
            set {
                this.bestaandeVergunningWijzigenField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving150e bestaandeVergunningNummerOfKenmerk {
            get {
                return this.bestaandeVergunningNummerOfKenmerkField;
            }
            set {
                this.bestaandeVergunningNummerOfKenmerkField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public Datume bestaandeVergunningWijzigen_bestaandeVergunningDatum {
            get {
                return this.bestaandeVergunningWijzigen_bestaandeVergunningDatumField;
            }
            set {
                this.bestaandeVergunningWijzigen_bestaandeVergunningDatumField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving150e bestaandeVergunningWijzigen_verleendDoorBevoegdGezag {
            get {
                return this.bestaandeVergunningWijzigen_verleendDoorBevoegdGezagField;
            }
            set {
                this.bestaandeVergunningWijzigen_verleendDoorBevoegdGezagField = value;
            }
        }
        
        public Datume geplandeBeginDatum {
            get {
                return this.geplandeBeginDatumField;
            }
            set {
                this.geplandeBeginDatumField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving150e beginDatumToelichting {
            get {
                return this.beginDatumToelichtingField;
            }
            set {
                this.beginDatumToelichtingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public Datume teVerwachtenEindDatum {
            get {
                return this.teVerwachtenEindDatumField;
            }
            set {
                this.teVerwachtenEindDatumField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving150e eindDatumToelichting {
            get {
                return this.eindDatumToelichtingField;
            }
            set {
                this.eindDatumToelichtingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving50e naamOppervlaktewaterlichaam {
            get {
                return this.naamOppervlaktewaterlichaamField;
            }
            set {
                this.naamOppervlaktewaterlichaamField = value;
            }
        }
        
        public XXXOmschrijving750e aardActiviteitOfWerkzaamheid {
            get {
                return this.aardActiviteitOfWerkzaamheidField;
            }
            set {
                this.aardActiviteitOfWerkzaamheidField = value;
            }
        }
        
        public XXXOmschrijving750e redenActiviteitOfWerkzaamheid {
            get {
                return this.redenActiviteitOfWerkzaamheidField;
            }
            set {
                this.redenActiviteitOfWerkzaamheidField = value;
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0311")]
    public class WBIOOAWaterineenoppervlaktewaterlichaambrengen {
        
        private XXXOmschrijving750e noodzaakLozenWaterField;
        
        private XXXOmschrijving30e[] vaststellenHoeveelheidWater_1Field;
        
        private XXXOmschrijving150e vaststellenHoeveelheidWaterotherField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving750e noodzaakLozenWater {
            get {
                return this.noodzaakLozenWaterField;
            }
            set {
                this.noodzaakLozenWaterField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("vaststellenHoeveelheidWater_1")]
        public XXXOmschrijving30e[] vaststellenHoeveelheidWater_1 {
            get {
                return this.vaststellenHoeveelheidWater_1Field;
            }
            set {
                this.vaststellenHoeveelheidWater_1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving150e vaststellenHoeveelheidWaterother {
            get {
                return this.vaststellenHoeveelheidWaterotherField;
            }
            set {
                this.vaststellenHoeveelheidWaterotherField = value;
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0311")]
    public class WBIOOAWateraaneenoppervlaktewaterlichaamonttrekken {
        
        private XXXOmschrijving30e[] vaststellenHoeveelheidWaterField;
        
        private XXXOmschrijving150e vaststellenHoeveelheidWater_otherField;
        
        private XXXOmschrijving750e maatregelTegenVisintrekField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        [System.Xml.Serialization.XmlElementAttribute("vaststellenHoeveelheidWater")]
        public XXXOmschrijving30e[] vaststellenHoeveelheidWater {
            get {
                return this.vaststellenHoeveelheidWaterField;
            }
            set {
                this.vaststellenHoeveelheidWaterField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving150e vaststellenHoeveelheidWater_other {
            get {
                return this.vaststellenHoeveelheidWater_otherField;
            }
            set {
                this.vaststellenHoeveelheidWater_otherField = value;
            }
        }
        
        public XXXOmschrijving750e maatregelTegenVisintrek {
            get {
                return this.maatregelTegenVisintrekField;
            }
            set {
                this.maatregelTegenVisintrekField = value;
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

#pragma warning restore 1591
