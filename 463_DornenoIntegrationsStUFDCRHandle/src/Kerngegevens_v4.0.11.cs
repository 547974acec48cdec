namespace Dorneno.Integrations.StUFDCR.Handler.OntvangSynchroon {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName = "EDCZAK-basis", Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")]
    public class EDCZAKbasis : object, System.ComponentModel.INotifyPropertyChanged {
        
        private ZAKbasis gerelateerdeField;
        
        private DocumentTitele titelField;
        
        private Toelichtinge beschrijvingField;
        
        private Datume registratiedatumField;
        
        private Volgnummere sttvolgnummerField;
        
        private Omschrijvinge sttomschrijvingField;
        
        private Datume stadatumStatusGezetField;
        
        private TijdvakRelatie tijdvakRelatieField;
        
        private TijdvakGeldigheid tijdvakGeldigheidField;
        
        private Tijdstipe tijdstipRegistratieField;
        
        private ArrayOfExtraElementenExtraElementExtraElement[] extraElementenField;
        
        private EDCZAKbasis[] historieMaterieelField;
        
        private EDCZAKbasis historieFormeelField;
        
        private EDCZAKbasis historieFormeelRelatieField;
        
        private string entiteittypeField;
        
        private string aantalVoorkomensField;
        
        private AardAantal aardAantalField;
        
        private bool aardAantalFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public ZAKbasis gerelateerde {
            get {
                return this.gerelateerdeField;
            }
            set {
                this.gerelateerdeField = value;
                this.RaisePropertyChanged("gerelateerde");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public DocumentTitele titel {
            get {
                return this.titelField;
            }
            set {
                this.titelField = value;
                this.RaisePropertyChanged("titel");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public Toelichtinge beschrijving {
            get {
                return this.beschrijvingField;
            }
            set {
                this.beschrijvingField = value;
                this.RaisePropertyChanged("beschrijving");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        public Datume registratiedatum {
            get {
                return this.registratiedatumField;
            }
            set {
                this.registratiedatumField = value;
                this.RaisePropertyChanged("registratiedatum");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("stt.volgnummer", IsNullable=true, Order=4)]
        public Volgnummere sttvolgnummer {
            get {
                return this.sttvolgnummerField;
            }
            set {
                this.sttvolgnummerField = value;
                this.RaisePropertyChanged("sttvolgnummer");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("stt.omschrijving", IsNullable=true, Order=5)]
        public Omschrijvinge sttomschrijving {
            get {
                return this.sttomschrijvingField;
            }
            set {
                this.sttomschrijvingField = value;
                this.RaisePropertyChanged("sttomschrijving");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("sta.datumStatusGezet", IsNullable=true, Order=6)]
        public Datume stadatumStatusGezet {
            get {
                return this.stadatumStatusGezetField;
            }
            set {
                this.stadatumStatusGezetField = value;
                this.RaisePropertyChanged("stadatumStatusGezet");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/StUF0301", Order=7)]
        public TijdvakRelatie tijdvakRelatie {
            get {
                return this.tijdvakRelatieField;
            }
            set {
                this.tijdvakRelatieField = value;
                this.RaisePropertyChanged("tijdvakRelatie");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/StUF0301", Order=8)]
        public TijdvakGeldigheid tijdvakGeldigheid {
            get {
                return this.tijdvakGeldigheidField;
            }
            set {
                this.tijdvakGeldigheidField = value;
                this.RaisePropertyChanged("tijdvakGeldigheid");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/StUF0301", IsNullable=true, Order=9)]
        public Tijdstipe tijdstipRegistratie {
            get {
                return this.tijdstipRegistratieField;
            }
            set {
                this.tijdstipRegistratieField = value;
                this.RaisePropertyChanged("tijdstipRegistratie");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Namespace="http://www.egem.nl/StUF/StUF0301", Order=10)]
        [System.Xml.Serialization.XmlArrayItemAttribute("extraElement")]
        public ArrayOfExtraElementenExtraElementExtraElement[] extraElementen {
            get {
                return this.extraElementenField;
            }
            set {
                this.extraElementenField = value;
                this.RaisePropertyChanged("extraElementen");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("historieMaterieel", Order=11)]
        public EDCZAKbasis[] historieMaterieel {
            get {
                return this.historieMaterieelField;
            }
            set {
                this.historieMaterieelField = value;
                this.RaisePropertyChanged("historieMaterieel");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public EDCZAKbasis historieFormeel {
            get {
                return this.historieFormeelField;
            }
            set {
                this.historieFormeelField = value;
                this.RaisePropertyChanged("historieFormeel");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public EDCZAKbasis historieFormeelRelatie {
            get {
                return this.historieFormeelRelatieField;
            }
            set {
                this.historieFormeelRelatieField = value;
                this.RaisePropertyChanged("historieFormeelRelatie");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0301")]
        public string entiteittype {
            get {
                return this.entiteittypeField;
            }
            set {
                this.entiteittypeField = value;
                this.RaisePropertyChanged("entiteittype");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0301", DataType="nonNegativeInteger")]
        public string aantalVoorkomens {
            get {
                return this.aantalVoorkomensField;
            }
            set {
                this.aantalVoorkomensField = value;
                this.RaisePropertyChanged("aantalVoorkomens");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0301")]
        public AardAantal aardAantal {
            get {
                return this.aardAantalField;
            }
            set {
                this.aardAantalField = value;
                this.RaisePropertyChanged("aardAantal");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool aardAantalSpecified {
            get {
                return this.aardAantalFieldSpecified;
            }
            set {
                this.aardAantalFieldSpecified = value;
                this.RaisePropertyChanged("aardAantalSpecified");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName = "ZAK-basis", Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ZAKdcr))]
    public class ZAKbasis : object, System.ComponentModel.INotifyPropertyChanged {
        
        private ZaakIdentificatiee identificatieField;
        
        private Omschrijvinge omschrijvingField;
        
        private Toelichtinge toelichtingField;
        
        private KenmerkGrp[] kenmerkField;
        
        private ZaakobjectGrp[] anderZaakObjectField;
        
        private ResultaatGrp resultaatField;
        
        private Datume startdatumField;
        
        private Datume registratiedatumField;
        
        private Datume publicatiedatumField;
        
        private Datume einddatumGeplandField;
        
        private Datume uiterlijkeEinddatumField;
        
        private Datume einddatumField;
        
        private OpschortingGrp opschortingField;
        
        private VerlengingGrp verlengingField;
        
        private BetalingsIndicatiee betalingsIndicatieField;
        
        private Tijdstipe laatsteBetaaldatumField;
        
        private Indicatiee archiefnominatieField;
        
        private Datume datumVernietigingDossierField;
        
        private ZaakNiveaue zaakniveauField;
        
        private Indicatiee deelzakenIndicatieField;
        
        private TijdvakGeldigheid tijdvakGeldigheidField;
        
        private Tijdstipe tijdstipRegistratieField;
        
        private ArrayOfExtraElementenExtraElementExtraElement[] extraElementenField;
        
        private ZAKbasis[] historieMaterieelField;
        
        private ZAKbasis historieFormeelField;
        
        private ZAKZKTbasis[] isVanField;
        
        private ZAKOBJbasis[] heeftBetrekkingOpField;
        
        private ZAKBTRBLHbasis[] heeftAlsBelanghebbendeField;
        
        private ZAKBTRGMCbasis[] heeftAlsGemachtigdeField;
        
        private ZAKBTRINIbasis[] heeftAlsInitiatorField;
        
        private ZAKBTRUTVbasis[] heeftAlsUitvoerendeField;
        
        private ZAKBTRVRAbasis[] heeftAlsVerantwoordelijkeField;
        
        private ZAKBTROVRbasis[] heeftAlsOverigBetrokkeneField;
        
        private ZAKZAKDELbasis[] heeftAlsDeelzaakField;
        
        private ZAKZAKHFDbasis[] heeftAlsHoofdzaakField;
        
        private ZAKZAKBTRbasis[] heeftBetrekkingOpAndereField;
        
        private ZAKSTTbasis[] heeftField;
        
        private ZAKEDCbasis[] heeftRelevantField;
        
        private ZAKBSLbasis[] leidtTotField;
        
        private string entiteittypeField;
        
        private string sleutelVerzendendField;
        
        private string sleutelOntvangendField;
        
        private string sleutelGegevensbeheerField;
        
        private string sleutelSynchronisatieField;
        
        private NoValue noValueField;
        
        private bool noValueFieldSpecified;

        private OEHMDWVRAbasisScope scopeField;
        
        private bool scopeFieldSpecified;
        
        private Verwerkingssoort verwerkingssoortField;
        
        private bool verwerkingssoortFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public ZaakIdentificatiee identificatie {
            get {
                return this.identificatieField;
            }
            set {
                this.identificatieField = value;
                this.RaisePropertyChanged("identificatie");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public Omschrijvinge omschrijving {
            get {
                return this.omschrijvingField;
            }
            set {
                this.omschrijvingField = value;
                this.RaisePropertyChanged("omschrijving");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public Toelichtinge toelichting {
            get {
                return this.toelichtingField;
            }
            set {
                this.toelichtingField = value;
                this.RaisePropertyChanged("toelichting");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("kenmerk", IsNullable=true, Order=3)]
        public KenmerkGrp[] kenmerk {
            get {
                return this.kenmerkField;
            }
            set {
                this.kenmerkField = value;
                this.RaisePropertyChanged("kenmerk");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("anderZaakObject", IsNullable=true, Order=4)]
        public ZaakobjectGrp[] anderZaakObject {
            get {
                return this.anderZaakObjectField;
            }
            set {
                this.anderZaakObjectField = value;
                this.RaisePropertyChanged("anderZaakObject");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        public ResultaatGrp resultaat {
            get {
                return this.resultaatField;
            }
            set {
                this.resultaatField = value;
                this.RaisePropertyChanged("resultaat");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
        public Datume startdatum {
            get {
                return this.startdatumField;
            }
            set {
                this.startdatumField = value;
                this.RaisePropertyChanged("startdatum");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
        public Datume registratiedatum {
            get {
                return this.registratiedatumField;
            }
            set {
                this.registratiedatumField = value;
                this.RaisePropertyChanged("registratiedatum");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=8)]
        public Datume publicatiedatum {
            get {
                return this.publicatiedatumField;
            }
            set {
                this.publicatiedatumField = value;
                this.RaisePropertyChanged("publicatiedatum");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=9)]
        public Datume einddatumGepland {
            get {
                return this.einddatumGeplandField;
            }
            set {
                this.einddatumGeplandField = value;
                this.RaisePropertyChanged("einddatumGepland");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=10)]
        public Datume uiterlijkeEinddatum {
            get {
                return this.uiterlijkeEinddatumField;
            }
            set {
                this.uiterlijkeEinddatumField = value;
                this.RaisePropertyChanged("uiterlijkeEinddatum");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=11)]
        public Datume einddatum {
            get {
                return this.einddatumField;
            }
            set {
                this.einddatumField = value;
                this.RaisePropertyChanged("einddatum");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=12)]
        public OpschortingGrp opschorting {
            get {
                return this.opschortingField;
            }
            set {
                this.opschortingField = value;
                this.RaisePropertyChanged("opschorting");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=13)]
        public VerlengingGrp verlenging {
            get {
                return this.verlengingField;
            }
            set {
                this.verlengingField = value;
                this.RaisePropertyChanged("verlenging");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=14)]
        public BetalingsIndicatiee betalingsIndicatie {
            get {
                return this.betalingsIndicatieField;
            }
            set {
                this.betalingsIndicatieField = value;
                this.RaisePropertyChanged("betalingsIndicatie");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=15)]
        public Tijdstipe laatsteBetaaldatum {
            get {
                return this.laatsteBetaaldatumField;
            }
            set {
                this.laatsteBetaaldatumField = value;
                this.RaisePropertyChanged("laatsteBetaaldatum");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=16)]
        public Indicatiee archiefnominatie {
            get {
                return this.archiefnominatieField;
            }
            set {
                this.archiefnominatieField = value;
                this.RaisePropertyChanged("archiefnominatie");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=17)]
        public Datume datumVernietigingDossier {
            get {
                return this.datumVernietigingDossierField;
            }
            set {
                this.datumVernietigingDossierField = value;
                this.RaisePropertyChanged("datumVernietigingDossier");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=18)]
        public ZaakNiveaue zaakniveau {
            get {
                return this.zaakniveauField;
            }
            set {
                this.zaakniveauField = value;
                this.RaisePropertyChanged("zaakniveau");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=19)]
        public Indicatiee deelzakenIndicatie {
            get {
                return this.deelzakenIndicatieField;
            }
            set {
                this.deelzakenIndicatieField = value;
                this.RaisePropertyChanged("deelzakenIndicatie");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/StUF0301", Order=20)]
        public TijdvakGeldigheid tijdvakGeldigheid {
            get {
                return this.tijdvakGeldigheidField;
            }
            set {
                this.tijdvakGeldigheidField = value;
                this.RaisePropertyChanged("tijdvakGeldigheid");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/StUF0301", IsNullable=true, Order=21)]
        public Tijdstipe tijdstipRegistratie {
            get {
                return this.tijdstipRegistratieField;
            }
            set {
                this.tijdstipRegistratieField = value;
                this.RaisePropertyChanged("tijdstipRegistratie");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Namespace="http://www.egem.nl/StUF/StUF0301", Order=22)]
        [System.Xml.Serialization.XmlArrayItemAttribute("extraElement")]
        public ArrayOfExtraElementenExtraElementExtraElement[] extraElementen {
            get {
                return this.extraElementenField;
            }
            set {
                this.extraElementenField = value;
                this.RaisePropertyChanged("extraElementen");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("historieMaterieel", Order=23)]
        public ZAKbasis[] historieMaterieel {
            get {
                return this.historieMaterieelField;
            }
            set {
                this.historieMaterieelField = value;
                this.RaisePropertyChanged("historieMaterieel");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=24)]
        public ZAKbasis historieFormeel {
            get {
                return this.historieFormeelField;
            }
            set {
                this.historieFormeelField = value;
                this.RaisePropertyChanged("historieFormeel");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("isVan", IsNullable=true, Order=25)]
        public ZAKZKTbasis[] isVan {
            get {
                return this.isVanField;
            }
            set {
                this.isVanField = value;
                this.RaisePropertyChanged("isVan");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("heeftBetrekkingOp", IsNullable=true, Order=26)]
        public ZAKOBJbasis[] heeftBetrekkingOp {
            get {
                return this.heeftBetrekkingOpField;
            }
            set {
                this.heeftBetrekkingOpField = value;
                this.RaisePropertyChanged("heeftBetrekkingOp");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("heeftAlsBelanghebbende", IsNullable=true, Order=27)]
        public ZAKBTRBLHbasis[] heeftAlsBelanghebbende {
            get {
                return this.heeftAlsBelanghebbendeField;
            }
            set {
                this.heeftAlsBelanghebbendeField = value;
                this.RaisePropertyChanged("heeftAlsBelanghebbende");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("heeftAlsGemachtigde", IsNullable=true, Order=28)]
        public ZAKBTRGMCbasis[] heeftAlsGemachtigde {
            get {
                return this.heeftAlsGemachtigdeField;
            }
            set {
                this.heeftAlsGemachtigdeField = value;
                this.RaisePropertyChanged("heeftAlsGemachtigde");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("heeftAlsInitiator", IsNullable=true, Order=29)]
        public ZAKBTRINIbasis[] heeftAlsInitiator {
            get {
                return this.heeftAlsInitiatorField;
            }
            set {
                this.heeftAlsInitiatorField = value;
                this.RaisePropertyChanged("heeftAlsInitiator");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("heeftAlsUitvoerende", IsNullable=true, Order=30)]
        public ZAKBTRUTVbasis[] heeftAlsUitvoerende {
            get {
                return this.heeftAlsUitvoerendeField;
            }
            set {
                this.heeftAlsUitvoerendeField = value;
                this.RaisePropertyChanged("heeftAlsUitvoerende");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("heeftAlsVerantwoordelijke", IsNullable=true, Order=31)]
        public ZAKBTRVRAbasis[] heeftAlsVerantwoordelijke {
            get {
                return this.heeftAlsVerantwoordelijkeField;
            }
            set {
                this.heeftAlsVerantwoordelijkeField = value;
                this.RaisePropertyChanged("heeftAlsVerantwoordelijke");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("heeftAlsOverigBetrokkene", IsNullable=true, Order=32)]
        public ZAKBTROVRbasis[] heeftAlsOverigBetrokkene {
            get {
                return this.heeftAlsOverigBetrokkeneField;
            }
            set {
                this.heeftAlsOverigBetrokkeneField = value;
                this.RaisePropertyChanged("heeftAlsOverigBetrokkene");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("heeftAlsDeelzaak", IsNullable=true, Order=33)]
        public ZAKZAKDELbasis[] heeftAlsDeelzaak {
            get {
                return this.heeftAlsDeelzaakField;
            }
            set {
                this.heeftAlsDeelzaakField = value;
                this.RaisePropertyChanged("heeftAlsDeelzaak");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("heeftAlsHoofdzaak", IsNullable=true, Order=34)]
        public ZAKZAKHFDbasis[] heeftAlsHoofdzaak {
            get {
                return this.heeftAlsHoofdzaakField;
            }
            set {
                this.heeftAlsHoofdzaakField = value;
                this.RaisePropertyChanged("heeftAlsHoofdzaak");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("heeftBetrekkingOpAndere", IsNullable=true, Order=35)]
        public ZAKZAKBTRbasis[] heeftBetrekkingOpAndere {
            get {
                return this.heeftBetrekkingOpAndereField;
            }
            set {
                this.heeftBetrekkingOpAndereField = value;
                this.RaisePropertyChanged("heeftBetrekkingOpAndere");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("heeft", IsNullable=true, Order=36)]
        public ZAKSTTbasis[] heeft {
            get {
                return this.heeftField;
            }
            set {
                this.heeftField = value;
                this.RaisePropertyChanged("heeft");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("heeftRelevant", IsNullable=true, Order=37)]
        public ZAKEDCbasis[] heeftRelevant {
            get {
                return this.heeftRelevantField;
            }
            set {
                this.heeftRelevantField = value;
                this.RaisePropertyChanged("heeftRelevant");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("leidtTot", IsNullable=true, Order=38)]
        public ZAKBSLbasis[] leidtTot {
            get {
                return this.leidtTotField;
            }
            set {
                this.leidtTotField = value;
                this.RaisePropertyChanged("leidtTot");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0301")]
        public string entiteittype {
            get {
                return this.entiteittypeField;
            }
            set {
                this.entiteittypeField = value;
                this.RaisePropertyChanged("entiteittype");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0301")]
        public string sleutelVerzendend {
            get {
                return this.sleutelVerzendendField;
            }
            set {
                this.sleutelVerzendendField = value;
                this.RaisePropertyChanged("sleutelVerzendend");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0301")]
        public string sleutelOntvangend {
            get {
                return this.sleutelOntvangendField;
            }
            set {
                this.sleutelOntvangendField = value;
                this.RaisePropertyChanged("sleutelOntvangend");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0301")]
        public string sleutelGegevensbeheer {
            get {
                return this.sleutelGegevensbeheerField;
            }
            set {
                this.sleutelGegevensbeheerField = value;
                this.RaisePropertyChanged("sleutelGegevensbeheer");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0301")]
        public string sleutelSynchronisatie {
            get {
                return this.sleutelSynchronisatieField;
            }
            set {
                this.sleutelSynchronisatieField = value;
                this.RaisePropertyChanged("sleutelSynchronisatie");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0301")]
        public NoValue noValue {
            get {
                return this.noValueField;
            }
            set {
                this.noValueField = value;
                this.RaisePropertyChanged("noValue");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool noValueSpecified {
            get {
                return this.noValueFieldSpecified;
            }
            set {
                this.noValueFieldSpecified = value;
                this.RaisePropertyChanged("noValueSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0301")]
        public OEHMDWVRAbasisScope scope {
            get {
                return this.scopeField;
            }
            set {
                this.scopeField = value;
                this.RaisePropertyChanged("scope");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool scopeSpecified {
            get {
                return this.scopeFieldSpecified;
            }
            set {
                this.scopeFieldSpecified = value;
                this.RaisePropertyChanged("scopeSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0301")]
        public Verwerkingssoort verwerkingssoort {
            get {
                return this.verwerkingssoortField;
            }
            set {
                this.verwerkingssoortField = value;
                this.RaisePropertyChanged("verwerkingssoort");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool verwerkingssoortSpecified {
            get {
                return this.verwerkingssoortFieldSpecified;
            }
            set {
                this.verwerkingssoortFieldSpecified = value;
                this.RaisePropertyChanged("verwerkingssoortSpecified");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName = "ZaakIdentificatie-e", Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")]
    public class ZaakIdentificatiee : object, System.ComponentModel.INotifyPropertyChanged {
        
        private NoValue noValueField;
        
        private bool noValueFieldSpecified;
        
        private bool exactField;
        
        private bool exactFieldSpecified;
        
        private string valueField;
        
        public ZaakIdentificatiee() {
            this.exactField = true;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0301")]
        public NoValue noValue {
            get {
                return this.noValueField;
            }
            set {
                this.noValueField = value;
                this.RaisePropertyChanged("noValue");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool noValueSpecified {
            get {
                return this.noValueFieldSpecified;
            }
            set {
                this.noValueFieldSpecified = value;
                this.RaisePropertyChanged("noValueSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0301")]
        [System.ComponentModel.DefaultValueAttribute(true)]
        public bool exact {
            get {
                return this.exactField;
            }
            set {
                this.exactField = value;
                this.RaisePropertyChanged("exact");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool exactSpecified {
            get {
                return this.exactFieldSpecified;
            }
            set {
                this.exactFieldSpecified = value;
                this.RaisePropertyChanged("exactSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
                this.RaisePropertyChanged("Value");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")]
    public class KenmerkGrp : object, System.ComponentModel.INotifyPropertyChanged {
        
        private KenmerkZaake kenmerkField;
        
        private KenmerkBrone bronField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public KenmerkZaake kenmerk {
            get {
                return this.kenmerkField;
            }
            set {
                this.kenmerkField = value;
                this.RaisePropertyChanged("kenmerk");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public KenmerkBrone bron {
            get {
                return this.bronField;
            }
            set {
                this.bronField = value;
                this.RaisePropertyChanged("bron");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
