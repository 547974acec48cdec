namespace Dorneno.Integrations.StUF.ZKN.v0310 {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TGOzknbasis))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TGOzknvraag))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TGOzknkerngegevensKennisgeving))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TGOzknkerngegevens))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TGOzknantwoord))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TGObasis))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TGOkerngegevens))]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="TGOAOT-basis", Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    public partial class TGOAOTbasis {
        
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
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        private TGOAOTbasis[] historieMaterieelField;
        
        private TGOAOTbasis[] historieFormeelField;
        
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

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=false)]
        public ObjectNummeringe identificatie {
            get {
                return this.identificatieField;
            }
            set {
                this.identificatieField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=false)]
        public Authentiek authentiek {
            get {
                return this.authentiekField;
            }
            set {
                this.authentiekField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=false)]
        public TyperingTGOe typering {
            get {
                return this.typeringField;
            }
            set {
                this.typeringField = value;
            }
        }
        
        public AdrGrpbasis adresAanduidingGrp {
            get {
                return this.adresAanduidingGrpField;
            }
            set {
                this.adresAanduidingGrpField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("brt.buurtCode", IsNullable=false)]
        public BuurtCodee brtbuurtCode {
            get {
                return this.brtbuurtCodeField;
            }
            set {
                this.brtbuurtCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("brt.buurtNaam", IsNullable=false)]
        public BuurtNaame brtbuurtNaam {
            get {
                return this.brtbuurtNaamField;
            }
            set {
                this.brtbuurtNaamField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("gem.gemeenteCode", IsNullable=false)]
        public Gemeentecoderinge gemgemeenteCode {
            get {
                return this.gemgemeenteCodeField;
            }
            set {
                this.gemgemeenteCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("gem.gemeenteNaam", IsNullable=false)]
        public Gemeentenaame gemgemeenteNaam {
            get {
                return this.gemgemeenteNaamField;
            }
            set {
                this.gemgemeenteNaamField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("wyk.wijkCode", IsNullable=false)]
        public WijkCodee wykwijkCode {
            get {
                return this.wykwijkCodeField;
            }
            set {
                this.wykwijkCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("wyk.wijkNaam", IsNullable=false)]
        public WijkNaame wykwijkNaam {
            get {
                return this.wykwijkNaamField;
            }
            set {
                this.wykwijkNaamField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("gbo.puntGeometrie", IsNullable=false)]
        public GeometriePunte gbopuntGeometrie {
            get {
                return this.gbopuntGeometrieField;
            }
            set {
                this.gbopuntGeometrieField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=false)]
        public GeometrieVlake vlakGeometrie {
            get {
                return this.vlakGeometrieField;
            }
            set {
                this.vlakGeometrieField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=false)]
        public TypeOGOofOTRe type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("vbo.soortWoonobject", IsNullable=false)]
        public SoortWoonobjecte vbosoortWoonobject {
            get {
                return this.vbosoortWoonobjectField;
            }
            set {
                this.vbosoortWoonobjectField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("gbo.bouwkundigeBestemming", IsNullable=false)]
        public BouwkundigeBestemminge[] gbobouwkundigeBestemming {
            get {
                return this.gbobouwkundigeBestemmingField;
            }
            set {
                this.gbobouwkundigeBestemmingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("gebruiksdoel", IsNullable=false)]
        public Gebruiksdoeleindene[] gebruiksdoel {
            get {
                return this.gebruiksdoelField;
            }
            set {
                this.gebruiksdoelField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("gbo.brutoInhoud", IsNullable=false)]
        public Maateenheid6e gbobrutoInhoud {
            get {
                return this.gbobrutoInhoudField;
            }
            set {
                this.gbobrutoInhoudField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("gbo.oppervlakte", IsNullable=false)]
        public Maateenheid6e gbooppervlakte {
            get {
                return this.gbooppervlakteField;
            }
            set {
                this.gbooppervlakteField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("gbo.inwinningswijzeOppervlakte", IsNullable=false)]
        public InwinningswijzeOppervlaktee gboinwinningswijzeOppervlakte {
            get {
                return this.gboinwinningswijzeOppervlakteField;
            }
            set {
                this.gboinwinningswijzeOppervlakteField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ogo.bouwjaar", IsNullable=false)]
        public Jaare ogobouwjaar {
            get {
                return this.ogobouwjaarField;
            }
            set {
                this.ogobouwjaarField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("vbo.laagsteBouwlaag", IsNullable=false)]
        public Bouwlaage vbolaagsteBouwlaag {
            get {
                return this.vbolaagsteBouwlaagField;
            }
            set {
                this.vbolaagsteBouwlaagField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("vbo.hoogsteBouwlaag", IsNullable=false)]
        public Bouwlaage vbohoogsteBouwlaag {
            get {
                return this.vbohoogsteBouwlaagField;
            }
            set {
                this.vbohoogsteBouwlaagField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("vbo.toegangBouwlaag", IsNullable=false)]
        public Bouwlaage vbotoegangBouwlaag {
            get {
                return this.vbotoegangBouwlaagField;
            }
            set {
                this.vbotoegangBouwlaagField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("vbo.aantalKamers", IsNullable=false)]
        public Maateenheid2e vboaantalKamers {
            get {
                return this.vboaantalKamersField;
            }
            set {
                this.vboaantalKamersField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("vbo.ontsluitingVerdieping", IsNullable=false)]
        public OntsluitingVerdiepinge vboontsluitingVerdieping {
            get {
                return this.vboontsluitingVerdiepingField;
            }
            set {
                this.vboontsluitingVerdiepingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("aot.status", IsNullable=false)]
        public StatusTGOe aotstatus {
            get {
                return this.aotstatusField;
            }
            set {
                this.aotstatusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("gbo.statusVoortgangBouw", IsNullable=false)]
        public StatusVoortgangBouwe gbostatusVoortgangBouw {
            get {
                return this.gbostatusVoortgangBouwField;
            }
            set {
                this.gbostatusVoortgangBouwField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("aot.geconstateerd", IsNullable=false)]
        public Indicatiee aotgeconstateerd {
            get {
                return this.aotgeconstateerdField;
            }
            set {
                this.aotgeconstateerdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=false)]
        public InOnderzoekTGObasis inOnderzoek {
            get {
                return this.inOnderzoekField;
            }
            set {
                this.inOnderzoekField = value;
            }
        }
        
        public Brondocument brondocument {
            get {
                return this.brondocumentField;
            }
            set {
                this.brondocumentField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=false)]
        public DatumMetIndicator ingangsdatumObject {
            get {
                return this.ingangsdatumObjectField;
            }
            set {
                this.ingangsdatumObjectField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=false)]
        public DatumMetIndicator einddatumObject {
            get {
                return this.einddatumObjectField;
            }
            set {
                this.einddatumObjectField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/StUF0301")]
        public TijdvakGeldigheid tijdvakGeldigheid {
            get {
                return this.tijdvakGeldigheidField;
            }
            set {
                this.tijdvakGeldigheidField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/StUF0301", IsNullable=false)]
        public Tijdstipe tijdstipRegistratie {
            get {
                return this.tijdstipRegistratieField;
            }
            set {
                this.tijdstipRegistratieField = value;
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
        
        [System.Xml.Serialization.XmlElementAttribute("historieMaterieel")]
        public TGOAOTbasis[] historieMaterieel {
            get {
                return this.historieMaterieelField;
            }
            set {
                this.historieMaterieelField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("historieFormeel")]
        public TGOAOTbasis[] historieFormeel {
            get {
                return this.historieFormeelField;
            }
            set {
                this.historieFormeelField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("heeftNevenadressen", IsNullable=false)]
        public TGOAOANVNbasis[] heeftNevenadressen {
            get {
                return this.heeftNevenadressenField;
            }
            set {
                this.heeftNevenadressenField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("vbo.maaktDeelUitVan", IsNullable=false)]
        public TGOPNDbasis[] vbomaaktDeelUitVan {
            get {
                return this.vbomaaktDeelUitVanField;
            }
            set {
                this.vbomaaktDeelUitVanField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("heeftOverlapMet", IsNullable=false)]
        public TGOKOZbasis[] heeftOverlapMet {
            get {
                return this.heeftOverlapMetField;
            }
            set {
                this.heeftOverlapMetField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("isOvergegaanIn", IsNullable=false)]
        public TGOTGONARbasis[] isOvergegaanIn {
            get {
                return this.isOvergegaanInField;
            }
            set {
                this.isOvergegaanInField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("isOntstaanUit", IsNullable=false)]
        public TGOTGOVANbasis[] isOntstaanUit {
            get {
                return this.isOntstaanUitField;
            }
            set {
                this.isOntstaanUitField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0301")]
        public string entiteittype {
            get {
                return this.entiteittypeField;
            }
            set {
                this.entiteittypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0301")]
        public string sleutelVerzendend {
            get {
                return this.sleutelVerzendendField;
            }
            set {
                this.sleutelVerzendendField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0301")]
        public string sleutelOntvangend {
            get {
                return this.sleutelOntvangendField;
            }
            set {
                this.sleutelOntvangendField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0301")]
        public string sleutelGegevensbeheer {
            get {
                return this.sleutelGegevensbeheerField;
            }
            set {
                this.sleutelGegevensbeheerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0301")]
        public string sleutelSynchronisatie {
            get {
                return this.sleutelSynchronisatieField;
            }
            set {
                this.sleutelSynchronisatieField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0301")]
        public NoValue noValue {
            get {
                return this.noValueField;
            }
            set {
                this.noValueField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool noValueSpecified {
            get {
                return this.noValueFieldSpecified;
            }
            set {
                this.noValueFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0301")]
        public OEHMDWVRAbasisScope scope {
            get {
                return this.scopeField;
            }
            set {
                this.scopeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool scopeSpecified {
            get {
                return this.scopeFieldSpecified;
            }
            set {
                this.scopeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0301")]
        public Verwerkingssoort verwerkingssoort {
            get {
                return this.verwerkingssoortField;
            }
            set {
                this.verwerkingssoortField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool verwerkingssoortSpecified {
            get {
                return this.verwerkingssoortFieldSpecified;
            }
            set {
                this.verwerkingssoortFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="TyperingTGO-e", Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    public partial class TyperingTGOe {
        
        private NoValue noValueField;

        private bool noValueFieldSpecified;
        
        private bool exactField;

        private bool exactFieldSpecified;
        
        private TyperingTGO valueField;
        
        public TyperingTGOe() {
            this.exactField = true;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0301")]
        public NoValue noValue {
            get {
                return this.noValueField;
            }
            set {
                this.noValueField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool noValueSpecified {
            get {
                return this.noValueFieldSpecified;
            }
            set {
                this.noValueFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0301")]
        [System.ComponentModel.DefaultValueAttribute(true)]
        public bool exact {
            get {
                return this.exactField;
            }
            set {
                this.exactField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool exactSpecified {
            get {
                return this.exactFieldSpecified;
            }
            set {
                this.exactFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlTextAttribute()]
        public TyperingTGO Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AdrGrpzknvraag))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AdrGrpkerngegevens))]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="AdrGrp-basis", Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    public partial class AdrGrpbasis {
        
        private ObjectNummeringe[] itemsField;
        
        private ItemsChoiceType1[] itemsElementNameField;
        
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
        
        [System.Xml.Serialization.XmlElementAttribute("num.identificatie", typeof(ObjectNummeringe), IsNullable=false)]
        [System.Xml.Serialization.XmlElementAttribute("oao.identificatie", typeof(ObjectNummeringe), IsNullable=false)]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemsElementName")]
        public ObjectNummeringe[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ItemsElementName")]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemsChoiceType1[] ItemsElementName {
            get {
                return this.itemsElementNameField;
            }
            set {
                this.itemsElementNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=false)]
        public Authentiek authentiek {
            get {
                return this.authentiekField;
            }
            set {
                this.authentiekField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=false)]
        public TyperingAdrTGOe typering {
            get {
                return this.typeringField;
            }
            set {
                this.typeringField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("wpl.identificatie", IsNullable=false)]
        public WoonplaatsCoderinge wplidentificatie {
            get {
                return this.wplidentificatieField;
            }
            set {
                this.wplidentificatieField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("wpl.woonplaatsNaam", IsNullable=false)]
        public WoonplaatsNaame wplwoonplaatsNaam {
            get {
                return this.wplwoonplaatsNaamField;
            }
            set {
                this.wplwoonplaatsNaamField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("aoa.woonplaatsWaarinGelegen")]
        public WoonplaatsWaarinGelegenGrp aoawoonplaatsWaarinGelegen {
            get {
                return this.aoawoonplaatsWaarinGelegenField;
            }
            set {
                this.aoawoonplaatsWaarinGelegenField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("gor.identificatie", IsNullable=false)]
        public ObjectNummeringe goridentificatie {
            get {
                return this.goridentificatieField;
            }
            set {
                this.goridentificatieField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("opr.identificatie", IsNullable=false)]
        public ObjectNummeringe opridentificatie {
            get {
                return this.opridentificatieField;
            }
            set {
                this.opridentificatieField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("gor.openbareRuimteNaam", IsNullable=false)]
        public NaamgevingObjecte goropenbareRuimteNaam {
            get {
                return this.goropenbareRuimteNaamField;
            }
            set {
                this.goropenbareRuimteNaamField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("gor.straatnaam", IsNullable=false)]
        public Straatnaame gorstraatnaam {
            get {
                return this.gorstraatnaamField;
            }
            set {
                this.gorstraatnaamField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("aoa.postcode", IsNullable=false)]
        public Postcodee aoapostcode {
            get {
                return this.aoapostcodeField;
            }
            set {
                this.aoapostcodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("aoa.huisnummer", IsNullable=false)]
        public Huisnummeringe aoahuisnummer {
            get {
                return this.aoahuisnummerField;
            }
            set {
                this.aoahuisnummerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("aoa.huisletter", IsNullable=false)]
        public Huisletteringe aoahuisletter {
            get {
                return this.aoahuisletterField;
            }
            set {
                this.aoahuisletterField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("aoa.huisnummertoevoeging", IsNullable=false)]
        public Huisnummertoevoeginge aoahuisnummertoevoeging {
            get {
                return this.aoahuisnummertoevoegingField;
            }
            set {
                this.aoahuisnummertoevoegingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ogo.locatieAanduiding", IsNullable=false)]
        public LocatieOmschrijvinge ogolocatieAanduiding {
            get {
                return this.ogolocatieAanduidingField;
            }
            set {
                this.ogolocatieAanduidingField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="TyperingAdrTGO-e", Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    public partial class TyperingAdrTGOe {
        
        private NoValue noValueField;

        private bool noValueFieldSpecified;
        
        private bool exactField;

        private bool exactFieldSpecified;
        
        private TyperingAdrTGO valueField;
        
        public TyperingAdrTGOe() {
            this.exactField = true;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0301")]
        public NoValue noValue {
            get {
                return this.noValueField;
            }
            set {
                this.noValueField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool noValueSpecified {
            get {
                return this.noValueFieldSpecified;
            }
            set {
                this.noValueFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0301")]
        [System.ComponentModel.DefaultValueAttribute(true)]
        public bool exact {
            get {
                return this.exactField;
            }
            set {
                this.exactField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool exactSpecified {
            get {
                return this.exactFieldSpecified;
            }
            set {
                this.exactFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlTextAttribute()]
        public TyperingAdrTGO Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="LocatieOmschrijving-e", Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    public partial class LocatieOmschrijvinge {
        
        private NoValue noValueField;

        private bool noValueFieldSpecified;
        
        private bool exactField;

        private bool exactFieldSpecified;
        
        private string valueField;
        
        public LocatieOmschrijvinge() {
            this.exactField = true;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0301")]
        public NoValue noValue {
            get {
                return this.noValueField;
            }
            set {
                this.noValueField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool noValueSpecified {
            get {
                return this.noValueFieldSpecified;
            }
            set {
                this.noValueFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0301")]
        [System.ComponentModel.DefaultValueAttribute(true)]
        public bool exact {
            get {
                return this.exactField;
            }
            set {
                this.exactField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool exactSpecified {
            get {
                return this.exactFieldSpecified;
            }
            set {
                this.exactFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="AdrGrp-zkn-vraag", Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    public partial class AdrGrpzknvraag : AdrGrpbasis {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="AdrGrp-kerngegevens", Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    public partial class AdrGrpkerngegevens : AdrGrpbasis {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="BuurtCode-e", Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    public partial class BuurtCodee {
        
        private NoValue noValueField;

        private bool noValueFieldSpecified;
        
        private bool exactField;

        private bool exactFieldSpecified;
        
        private string valueField;
        
        public BuurtCodee() {
            this.exactField = true;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0301")]
        public NoValue noValue {
            get {
                return this.noValueField;
            }
            set {
                this.noValueField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool noValueSpecified {
            get {
                return this.noValueFieldSpecified;
            }
            set {
                this.noValueFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0301")]
        [System.ComponentModel.DefaultValueAttribute(true)]
        public bool exact {
            get {
                return this.exactField;
            }
            set {
                this.exactField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool exactSpecified {
            get {
                return this.exactFieldSpecified;
            }
            set {
                this.exactFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlTextAttribute(DataType="nonNegativeInteger")]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
}
