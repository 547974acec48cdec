namespace Dorneno.Integrations.StUF.BG.v0310
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TGObasis))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TGOvraagSelectie))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TGOvraagScopeKerngegevens))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TGOvraagScope))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TGOhistorieMaterieel))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TGOhistorieFormeel))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TGOgerelateerdeKOZVraag))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TGOgerelateerdeKOZAntwoord))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TGOgerelateerdeVraag))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TGOgerelateerdeAntwoord))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TGOantwoord))]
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
        
        private NoValue noValueField;
        
        private bool noValueFieldSpecified;
        
        private ACDtabelScope scopeField;
        
        private bool scopeFieldSpecified;
        
        private Verwerkingssoort verwerkingssoortField;
        
        private bool verwerkingssoortFieldSpecified;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool xsiNilSpecified { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=false)]
        public ObjectNummeringe identificatie {
            get {
                return this.identificatieField;
            }
            set {
                this.identificatieField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, AttributeName="nil", Namespace=System.Xml.Schema.XmlSchema.InstanceNamespace)]
        public string xsiNil {
            get {
                return "true";
            }
            set {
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
        
        [System.Xml.Serialization.XmlElementAttribute("gbo.bouwkundigeBestemming", IsNullable=true)]
        public BouwkundigeBestemminge[] gbobouwkundigeBestemming {
            get {
                return this.gbobouwkundigeBestemmingField;
            }
            set {
                this.gbobouwkundigeBestemmingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("gebruiksdoel", IsNullable=true)]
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
        
        public TGOAOTbasis historieFormeel {
            get {
                return this.historieFormeelField;
            }
            set {
                this.historieFormeelField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("heeftNevenadressen", IsNullable=true)]
        public TGOAOANVNbasis[] heeftNevenadressen {
            get {
                return this.heeftNevenadressenField;
            }
            set {
                this.heeftNevenadressenField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("vbo.maaktDeelUitVan", IsNullable=true)]
        public TGOPNDbasis[] vbomaaktDeelUitVan {
            get {
                return this.vbomaaktDeelUitVanField;
            }
            set {
                this.vbomaaktDeelUitVanField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("heeftOverlapMet", IsNullable=true)]
        public TGOKOZbasis[] heeftOverlapMet {
            get {
                return this.heeftOverlapMetField;
            }
            set {
                this.heeftOverlapMetField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("isOvergegaanIn", IsNullable=true)]
        public TGOTGONARbasis[] isOvergegaanIn {
            get {
                return this.isOvergegaanInField;
            }
            set {
                this.isOvergegaanInField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("isOntstaanUit", IsNullable=true)]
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
        public ACDtabelScope scope {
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
}
