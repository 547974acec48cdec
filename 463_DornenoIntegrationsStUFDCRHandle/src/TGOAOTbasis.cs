namespace Dorneno.Integrations.StUFDCR.Handler.OntvangSynchroon {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="TGOAOT-basis", Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TGOzknbasis))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TGObasis))]
    public class TGOAOTbasis : object, System.ComponentModel.INotifyPropertyChanged {
        
        private ObjectNummeringe identificatieField;
        
        private Authentiek authentiekField;
        
        private TyperingTGOe typeringField;
        
        private AdrGrpbasis adresAanduidingGrpField;
        
        private BuurtCodee brtbuurtCodeField;
        
        private BuurtNaame brtbuurtNaamField;
        
        private Gemeentecoderinge gemgemeenteCodeField;
        
        private Gemeentenaame gemgemeenteNaamField;
        
        private WijkCodee wykwijkCodeField;
        
        private WijkNaame wykwijkNaamField;
        
        private GeometriePunte gbopuntGeometrieField;
        
        private GeometrieVlake vlakGeometrieField;
        
        private TypeOGOofOTRe typeField;
        
        private SoortWoonobjecte vbosoortWoonobjectField;
        
        private BouwkundigeBestemminge[] gbobouwkundigeBestemmingField;
        
        private Gebruiksdoeleindene[] gebruiksdoelField;
        
        private Maateenheid6e gbobrutoInhoudField;
        
        private Maateenheid6e gbooppervlakteField;
        
        private InwinningswijzeOppervlaktee gboinwinningswijzeOppervlakteField;
        
        private Jaare ogobouwjaarField;
        
        private Bouwlaage vbolaagsteBouwlaagField;
        
        private Bouwlaage vbohoogsteBouwlaagField;
        
        private Bouwlaage vbotoegangBouwlaagField;
        
        private Maateenheid2e vboaantalKamersField;
        
        private OntsluitingVerdiepinge vboontsluitingVerdiepingField;
        
        private StatusTGOe aotstatusField;
        
        private StatusVoortgangBouwe gbostatusVoortgangBouwField;
        
        private Indicatiee aotgeconstateerdField;
        
        private InOnderzoekTGObasis inOnderzoekField;
        
        private Brondocument brondocumentField;
        
        private DatumMetIndicator ingangsdatumObjectField;
        
        private DatumMetIndicator einddatumObjectField;
        
        private TijdvakGeldigheid tijdvakGeldigheidField;
        
        private Tijdstipe tijdstipRegistratieField;
        
        private ArrayOfExtraElementenExtraElementExtraElement[] extraElementenField;
        
        private TGOAOTbasis[] historieMaterieelField;
        
        private TGOAOTbasis historieFormeelField;
        
        private TGOAOANVNbasis[] heeftNevenadressenField;
        
        private TGOPNDbasis[] vbomaaktDeelUitVanField;
        
        private TGOKOZbasis[] heeftOverlapMetField;
        
        private TGOTGONARbasis[] isOvergegaanInField;
        
        private TGOTGOVANbasis[] isOntstaanUitField;
        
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
        public ObjectNummeringe identificatie {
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
        public Authentiek authentiek {
            get {
                return this.authentiekField;
            }
            set {
                this.authentiekField = value;
                this.RaisePropertyChanged("authentiek");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public TyperingTGOe typering {
            get {
                return this.typeringField;
            }
            set {
                this.typeringField = value;
                this.RaisePropertyChanged("typering");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public AdrGrpbasis adresAanduidingGrp {
            get {
                return this.adresAanduidingGrpField;
            }
            set {
                this.adresAanduidingGrpField = value;
                this.RaisePropertyChanged("adresAanduidingGrp");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("brt.buurtCode", IsNullable=true, Order=4)]
        public BuurtCodee brtbuurtCode {
            get {
                return this.brtbuurtCodeField;
            }
            set {
                this.brtbuurtCodeField = value;
                this.RaisePropertyChanged("brtbuurtCode");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("brt.buurtNaam", IsNullable=true, Order=5)]
        public BuurtNaame brtbuurtNaam {
            get {
                return this.brtbuurtNaamField;
            }
            set {
                this.brtbuurtNaamField = value;
                this.RaisePropertyChanged("brtbuurtNaam");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("gem.gemeenteCode", IsNullable=true, Order=6)]
        public Gemeentecoderinge gemgemeenteCode {
            get {
                return this.gemgemeenteCodeField;
            }
            set {
                this.gemgemeenteCodeField = value;
                this.RaisePropertyChanged("gemgemeenteCode");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("gem.gemeenteNaam", IsNullable=true, Order=7)]
        public Gemeentenaame gemgemeenteNaam {
            get {
                return this.gemgemeenteNaamField;
            }
            set {
                this.gemgemeenteNaamField = value;
                this.RaisePropertyChanged("gemgemeenteNaam");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("wyk.wijkCode", IsNullable=true, Order=8)]
        public WijkCodee wykwijkCode {
            get {
                return this.wykwijkCodeField;
            }
            set {
                this.wykwijkCodeField = value;
                this.RaisePropertyChanged("wykwijkCode");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("wyk.wijkNaam", IsNullable=true, Order=9)]
        public WijkNaame wykwijkNaam {
            get {
                return this.wykwijkNaamField;
            }
            set {
                this.wykwijkNaamField = value;
                this.RaisePropertyChanged("wykwijkNaam");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("gbo.puntGeometrie", IsNullable=true, Order=10)]
        public GeometriePunte gbopuntGeometrie {
            get {
                return this.gbopuntGeometrieField;
            }
            set {
                this.gbopuntGeometrieField = value;
                this.RaisePropertyChanged("gbopuntGeometrie");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=11)]
        public GeometrieVlake vlakGeometrie {
            get {
                return this.vlakGeometrieField;
            }
            set {
                this.vlakGeometrieField = value;
                this.RaisePropertyChanged("vlakGeometrie");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=12)]
        public TypeOGOofOTRe type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
                this.RaisePropertyChanged("type");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("vbo.soortWoonobject", IsNullable=true, Order=13)]
        public SoortWoonobjecte vbosoortWoonobject {
            get {
                return this.vbosoortWoonobjectField;
            }
            set {
                this.vbosoortWoonobjectField = value;
                this.RaisePropertyChanged("vbosoortWoonobject");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("gbo.bouwkundigeBestemming", IsNullable=true, Order=14)]
        public BouwkundigeBestemminge[] gbobouwkundigeBestemming {
            get {
                return this.gbobouwkundigeBestemmingField;
            }
            set {
                this.gbobouwkundigeBestemmingField = value;
                this.RaisePropertyChanged("gbobouwkundigeBestemming");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("gebruiksdoel", IsNullable=true, Order=15)]
        public Gebruiksdoeleindene[] gebruiksdoel {
            get {
                return this.gebruiksdoelField;
            }
            set {
                this.gebruiksdoelField = value;
                this.RaisePropertyChanged("gebruiksdoel");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("gbo.brutoInhoud", IsNullable=true, Order=16)]
        public Maateenheid6e gbobrutoInhoud {
            get {
                return this.gbobrutoInhoudField;
            }
            set {
                this.gbobrutoInhoudField = value;
                this.RaisePropertyChanged("gbobrutoInhoud");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("gbo.oppervlakte", IsNullable=true, Order=17)]
        public Maateenheid6e gbooppervlakte {
            get {
                return this.gbooppervlakteField;
            }
            set {
                this.gbooppervlakteField = value;
                this.RaisePropertyChanged("gbooppervlakte");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("gbo.inwinningswijzeOppervlakte", IsNullable=true, Order=18)]
        public InwinningswijzeOppervlaktee gboinwinningswijzeOppervlakte {
            get {
                return this.gboinwinningswijzeOppervlakteField;
            }
            set {
                this.gboinwinningswijzeOppervlakteField = value;
                this.RaisePropertyChanged("gboinwinningswijzeOppervlakte");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ogo.bouwjaar", IsNullable=true, Order=19)]
        public Jaare ogobouwjaar {
            get {
                return this.ogobouwjaarField;
            }
            set {
                this.ogobouwjaarField = value;
                this.RaisePropertyChanged("ogobouwjaar");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("vbo.laagsteBouwlaag", IsNullable=true, Order=20)]
        public Bouwlaage vbolaagsteBouwlaag {
            get {
                return this.vbolaagsteBouwlaagField;
            }
            set {
                this.vbolaagsteBouwlaagField = value;
                this.RaisePropertyChanged("vbolaagsteBouwlaag");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("vbo.hoogsteBouwlaag", IsNullable=true, Order=21)]
        public Bouwlaage vbohoogsteBouwlaag {
            get {
                return this.vbohoogsteBouwlaagField;
            }
            set {
                this.vbohoogsteBouwlaagField = value;
                this.RaisePropertyChanged("vbohoogsteBouwlaag");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("vbo.toegangBouwlaag", IsNullable=true, Order=22)]
        public Bouwlaage vbotoegangBouwlaag {
            get {
                return this.vbotoegangBouwlaagField;
            }
            set {
                this.vbotoegangBouwlaagField = value;
                this.RaisePropertyChanged("vbotoegangBouwlaag");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("vbo.aantalKamers", IsNullable=true, Order=23)]
        public Maateenheid2e vboaantalKamers {
            get {
                return this.vboaantalKamersField;
            }
            set {
                this.vboaantalKamersField = value;
                this.RaisePropertyChanged("vboaantalKamers");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("vbo.ontsluitingVerdieping", IsNullable=true, Order=24)]
        public OntsluitingVerdiepinge vboontsluitingVerdieping {
            get {
                return this.vboontsluitingVerdiepingField;
            }
            set {
                this.vboontsluitingVerdiepingField = value;
                this.RaisePropertyChanged("vboontsluitingVerdieping");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("aot.status", IsNullable=true, Order=25)]
        public StatusTGOe aotstatus {
            get {
                return this.aotstatusField;
            }
            set {
                this.aotstatusField = value;
                this.RaisePropertyChanged("aotstatus");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("gbo.statusVoortgangBouw", IsNullable=true, Order=26)]
        public StatusVoortgangBouwe gbostatusVoortgangBouw {
            get {
                return this.gbostatusVoortgangBouwField;
            }
            set {
                this.gbostatusVoortgangBouwField = value;
                this.RaisePropertyChanged("gbostatusVoortgangBouw");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("aot.geconstateerd", IsNullable=true, Order=27)]
        public Indicatiee aotgeconstateerd {
            get {
                return this.aotgeconstateerdField;
            }
            set {
                this.aotgeconstateerdField = value;
                this.RaisePropertyChanged("aotgeconstateerd");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=28)]
        public InOnderzoekTGObasis inOnderzoek {
            get {
                return this.inOnderzoekField;
            }
            set {
                this.inOnderzoekField = value;
                this.RaisePropertyChanged("inOnderzoek");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=29)]
        public Brondocument brondocument {
            get {
                return this.brondocumentField;
            }
            set {
                this.brondocumentField = value;
                this.RaisePropertyChanged("brondocument");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=30)]
        public DatumMetIndicator ingangsdatumObject {
            get {
                return this.ingangsdatumObjectField;
            }
            set {
                this.ingangsdatumObjectField = value;
                this.RaisePropertyChanged("ingangsdatumObject");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=31)]
        public DatumMetIndicator einddatumObject {
            get {
                return this.einddatumObjectField;
            }
            set {
                this.einddatumObjectField = value;
                this.RaisePropertyChanged("einddatumObject");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/StUF0301", Order=32)]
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
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/StUF0301", IsNullable=true, Order=33)]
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
        [System.Xml.Serialization.XmlArrayAttribute(Namespace="http://www.egem.nl/StUF/StUF0301", Order=34)]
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
        [System.Xml.Serialization.XmlElementAttribute("historieMaterieel", Order=35)]
        public TGOAOTbasis[] historieMaterieel {
            get {
                return this.historieMaterieelField;
            }
            set {
                this.historieMaterieelField = value;
                this.RaisePropertyChanged("historieMaterieel");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=36)]
        public TGOAOTbasis historieFormeel {
            get {
                return this.historieFormeelField;
            }
            set {
                this.historieFormeelField = value;
                this.RaisePropertyChanged("historieFormeel");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("heeftNevenadressen", IsNullable=true, Order=37)]
        public TGOAOANVNbasis[] heeftNevenadressen {
            get {
                return this.heeftNevenadressenField;
            }
            set {
                this.heeftNevenadressenField = value;
                this.RaisePropertyChanged("heeftNevenadressen");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("vbo.maaktDeelUitVan", IsNullable=true, Order=38)]
        public TGOPNDbasis[] vbomaaktDeelUitVan {
            get {
                return this.vbomaaktDeelUitVanField;
            }
            set {
                this.vbomaaktDeelUitVanField = value;
                this.RaisePropertyChanged("vbomaaktDeelUitVan");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("heeftOverlapMet", IsNullable=true, Order=39)]
        public TGOKOZbasis[] heeftOverlapMet {
            get {
                return this.heeftOverlapMetField;
            }
            set {
                this.heeftOverlapMetField = value;
                this.RaisePropertyChanged("heeftOverlapMet");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("isOvergegaanIn", IsNullable=true, Order=40)]
        public TGOTGONARbasis[] isOvergegaanIn {
            get {
                return this.isOvergegaanInField;
            }
            set {
                this.isOvergegaanInField = value;
                this.RaisePropertyChanged("isOvergegaanIn");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("isOntstaanUit", IsNullable=true, Order=41)]
        public TGOTGOVANbasis[] isOntstaanUit {
            get {
                return this.isOntstaanUitField;
            }
            set {
                this.isOntstaanUitField = value;
                this.RaisePropertyChanged("isOntstaanUit");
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
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="TyperingTGO-e", Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    public class TyperingTGOe : object, System.ComponentModel.INotifyPropertyChanged {
            
        private NoValue noValueField;
        
        private bool noValueFieldSpecified;
        
        private bool exactField;
        
        private bool exactFieldSpecified;
        
        private TyperingTGO valueField;

        public TyperingTGOe() {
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
        public TyperingTGO Value {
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
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="AdrGrp-basis", Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    public class AdrGrpbasis : object, System.ComponentModel.INotifyPropertyChanged {
        
        private ObjectNummeringe[] itemsField;

        private ItemsChoiceType[] itemsElementNameField;
        
        private Authentiek authentiekField;
        
        private TyperingAdrTGOe typeringField;
        
        private WoonplaatsCoderinge wplidentificatieField;
        
        private WoonplaatsNaame wplwoonplaatsNaamField;
        
        private WoonplaatsWaarinGelegenGrp aoawoonplaatsWaarinGelegenField;
        
        private ObjectNummeringe goridentificatieField;
        
        private ObjectNummeringe opridentificatieField;
        
        private NaamgevingObjecte goropenbareRuimteNaamField;
        
        private Straatnaame gorstraatnaamField;
        
        private Postcodee aoapostcodeField;
        
        private Huisnummeringe aoahuisnummerField;
        
        private Huisletteringe aoahuisletterField;
        
        private Huisnummertoevoeginge aoahuisnummertoevoegingField;
        
        private LocatieOmschrijvinge ogolocatieAanduidingField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("num.identificatie", typeof(ObjectNummeringe), IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("oao.identificatie", typeof(ObjectNummeringe), IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemsElementName")]
        public ObjectNummeringe[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
                this.RaisePropertyChanged("Items");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ItemsElementName", Order=1)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemsChoiceType[] ItemsElementName {
            get {
                return this.itemsElementNameField;
            }
            set {
                this.itemsElementNameField = value;
                this.RaisePropertyChanged("ItemsElementName");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public Authentiek authentiek {
            get {
                return this.authentiekField;
            }
            set {
                this.authentiekField = value;
                this.RaisePropertyChanged("authentiek");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        public TyperingAdrTGOe typering {
            get {
                return this.typeringField;
            }
            set {
                this.typeringField = value;
                this.RaisePropertyChanged("typering");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("wpl.identificatie", IsNullable=true, Order=4)]
        public WoonplaatsCoderinge wplidentificatie {
            get {
                return this.wplidentificatieField;
            }
            set {
                this.wplidentificatieField = value;
                this.RaisePropertyChanged("wplidentificatie");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("wpl.woonplaatsNaam", IsNullable=true, Order=5)]
        public WoonplaatsNaame wplwoonplaatsNaam {
            get {
                return this.wplwoonplaatsNaamField;
            }
            set {
                this.wplwoonplaatsNaamField = value;
                this.RaisePropertyChanged("wplwoonplaatsNaam");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("aoa.woonplaatsWaarinGelegen", Order=6)]
        public WoonplaatsWaarinGelegenGrp aoawoonplaatsWaarinGelegen {
            get {
                return this.aoawoonplaatsWaarinGelegenField;
            }
            set {
                this.aoawoonplaatsWaarinGelegenField = value;
                this.RaisePropertyChanged("aoawoonplaatsWaarinGelegen");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("gor.identificatie", IsNullable=true, Order=7)]
        public ObjectNummeringe goridentificatie {
            get {
                return this.goridentificatieField;
            }
            set {
                this.goridentificatieField = value;
                this.RaisePropertyChanged("goridentificatie");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("opr.identificatie", IsNullable=true, Order=8)]
        public ObjectNummeringe opridentificatie {
            get {
                return this.opridentificatieField;
            }
            set {
                this.opridentificatieField = value;
                this.RaisePropertyChanged("opridentificatie");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("gor.openbareRuimteNaam", IsNullable=true, Order=9)]
        public NaamgevingObjecte goropenbareRuimteNaam {
            get {
                return this.goropenbareRuimteNaamField;
            }
            set {
                this.goropenbareRuimteNaamField = value;
                this.RaisePropertyChanged("goropenbareRuimteNaam");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("gor.straatnaam", IsNullable=true, Order=10)]
        public Straatnaame gorstraatnaam {
            get {
                return this.gorstraatnaamField;
            }
            set {
                this.gorstraatnaamField = value;
                this.RaisePropertyChanged("gorstraatnaam");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("aoa.postcode", IsNullable=true, Order=11)]
        public Postcodee aoapostcode {
            get {
                return this.aoapostcodeField;
            }
            set {
                this.aoapostcodeField = value;
                this.RaisePropertyChanged("aoapostcode");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("aoa.huisnummer", IsNullable=true, Order=12)]
        public Huisnummeringe aoahuisnummer {
            get {
                return this.aoahuisnummerField;
            }
            set {
                this.aoahuisnummerField = value;
                this.RaisePropertyChanged("aoahuisnummer");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("aoa.huisletter", IsNullable=true, Order=13)]
        public Huisletteringe aoahuisletter {
            get {
                return this.aoahuisletterField;
            }
            set {
                this.aoahuisletterField = value;
                this.RaisePropertyChanged("aoahuisletter");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("aoa.huisnummertoevoeging", IsNullable=true, Order=14)]
        public Huisnummertoevoeginge aoahuisnummertoevoeging {
            get {
                return this.aoahuisnummertoevoegingField;
            }
            set {
                this.aoahuisnummertoevoegingField = value;
                this.RaisePropertyChanged("aoahuisnummertoevoeging");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ogo.locatieAanduiding", IsNullable=true, Order=15)]
        public LocatieOmschrijvinge ogolocatieAanduiding {
            get {
                return this.ogolocatieAanduidingField;
            }
            set {
                this.ogolocatieAanduidingField = value;
                this.RaisePropertyChanged("ogolocatieAanduiding");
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
