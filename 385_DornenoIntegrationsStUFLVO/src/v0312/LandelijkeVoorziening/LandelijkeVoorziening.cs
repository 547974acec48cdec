namespace Dorneno.Integrations.StUF.LVO.v0312.LandelijkeVoorziening {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TGOAOTLVObasis))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TGOzknbasis))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TGOzknvraag))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TGOzknkerngegevensKennisgeving))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TGOzknkerngegevens))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TGOzknantwoord))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TGObasis))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TGOkennisgeving))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TGOLVOkennisgeving))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TGOkerngegevens))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TGOkerngegevensKennisgeving))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TGOkerngegevensKennisgevingPND))]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="TGOAOT-basis", Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    public class TGOAOTbasis {
        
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
        
        private VRGVRGkennisgevingScope scopeField;

        private bool scopeFieldSpecified;
        
        private Verwerkingssoort verwerkingssoortField;

        private bool verwerkingssoortFieldSpecified;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public ObjectNummeringe identificatie {
            get {
                return this.identificatieField;
            }
            set {
                this.identificatieField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public Authentiek authentiek {
            get {
                return this.authentiekField;
            }
            set {
                this.authentiekField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public TyperingTGOe typering {
            get {
                return this.typeringField;
            }
            set {
                this.typeringField = value;
            }
        }

        /// <remarks/>
        public AdrGrpbasis adresAanduidingGrp {
            get {
                return this.adresAanduidingGrpField;
            }
            set {
                this.adresAanduidingGrpField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("brt.buurtCode", IsNullable=true)]
        public BuurtCodee brtbuurtCode {
            get {
                return this.brtbuurtCodeField;
            }
            set {
                this.brtbuurtCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("brt.buurtNaam", IsNullable=true)]
        public BuurtNaame brtbuurtNaam {
            get {
                return this.brtbuurtNaamField;
            }
            set {
                this.brtbuurtNaamField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("gem.gemeenteCode", IsNullable=true)]
        public Gemeentecoderinge gemgemeenteCode {
            get {
                return this.gemgemeenteCodeField;
            }
            set {
                this.gemgemeenteCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("gem.gemeenteNaam", IsNullable=true)]
        public Gemeentenaame gemgemeenteNaam {
            get {
                return this.gemgemeenteNaamField;
            }
            set {
                this.gemgemeenteNaamField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("wyk.wijkCode", IsNullable=true)]
        public WijkCodee wykwijkCode {
            get {
                return this.wykwijkCodeField;
            }
            set {
                this.wykwijkCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("wyk.wijkNaam", IsNullable=true)]
        public WijkNaame wykwijkNaam {
            get {
                return this.wykwijkNaamField;
            }
            set {
                this.wykwijkNaamField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("gbo.puntGeometrie", IsNullable=true)]
        public GeometriePunte gbopuntGeometrie {
            get {
                return this.gbopuntGeometrieField;
            }
            set {
                this.gbopuntGeometrieField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public GeometrieVlake vlakGeometrie {
            get {
                return this.vlakGeometrieField;
            }
            set {
                this.vlakGeometrieField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public TypeOGOofOTRe type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("vbo.soortWoonobject", IsNullable=true)]
        public SoortWoonobjecte vbosoortWoonobject {
            get {
                return this.vbosoortWoonobjectField;
            }
            set {
                this.vbosoortWoonobjectField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("gbo.bouwkundigeBestemming", IsNullable=true)]
        public BouwkundigeBestemminge[] gbobouwkundigeBestemming {
            get {
                return this.gbobouwkundigeBestemmingField;
            }
            set {
                this.gbobouwkundigeBestemmingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("gebruiksdoel", IsNullable=true)]
        public Gebruiksdoeleindene[] gebruiksdoel {
            get {
                return this.gebruiksdoelField;
            }
            set {
                this.gebruiksdoelField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("gbo.brutoInhoud", IsNullable=true)]
        public Maateenheid6e gbobrutoInhoud {
            get {
                return this.gbobrutoInhoudField;
            }
            set {
                this.gbobrutoInhoudField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("gbo.oppervlakte", IsNullable=true)]
        public Maateenheid6e gbooppervlakte {
            get {
                return this.gbooppervlakteField;
            }
            set {
                this.gbooppervlakteField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("gbo.inwinningswijzeOppervlakte", IsNullable=true)]
        public InwinningswijzeOppervlaktee gboinwinningswijzeOppervlakte {
            get {
                return this.gboinwinningswijzeOppervlakteField;
            }
            set {
                this.gboinwinningswijzeOppervlakteField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ogo.bouwjaar", IsNullable=true)]
        public Jaare ogobouwjaar {
            get {
                return this.ogobouwjaarField;
            }
            set {
                this.ogobouwjaarField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("vbo.laagsteBouwlaag", IsNullable=true)]
        public Bouwlaage vbolaagsteBouwlaag {
            get {
                return this.vbolaagsteBouwlaagField;
            }
            set {
                this.vbolaagsteBouwlaagField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("vbo.hoogsteBouwlaag", IsNullable=true)]
        public Bouwlaage vbohoogsteBouwlaag {
            get {
                return this.vbohoogsteBouwlaagField;
            }
            set {
                this.vbohoogsteBouwlaagField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("vbo.toegangBouwlaag", IsNullable=true)]
        public Bouwlaage vbotoegangBouwlaag {
            get {
                return this.vbotoegangBouwlaagField;
            }
            set {
                this.vbotoegangBouwlaagField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("vbo.aantalKamers", IsNullable=true)]
        public Maateenheid2e vboaantalKamers {
            get {
                return this.vboaantalKamersField;
            }
            set {
                this.vboaantalKamersField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("vbo.ontsluitingVerdieping", IsNullable=true)]
        public OntsluitingVerdiepinge vboontsluitingVerdieping {
            get {
                return this.vboontsluitingVerdiepingField;
            }
            set {
                this.vboontsluitingVerdiepingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("aot.status", IsNullable=true)]
        public StatusTGOe aotstatus {
            get {
                return this.aotstatusField;
            }
            set {
                this.aotstatusField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("gbo.statusVoortgangBouw", IsNullable=true)]
        public StatusVoortgangBouwe gbostatusVoortgangBouw {
            get {
                return this.gbostatusVoortgangBouwField;
            }
            set {
                this.gbostatusVoortgangBouwField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("aot.geconstateerd", IsNullable=true)]
        public Indicatiee aotgeconstateerd {
            get {
                return this.aotgeconstateerdField;
            }
            set {
                this.aotgeconstateerdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public InOnderzoekTGObasis inOnderzoek {
            get {
                return this.inOnderzoekField;
            }
            set {
                this.inOnderzoekField = value;
            }
        }

        /// <remarks/>
        public Brondocument brondocument {
            get {
                return this.brondocumentField;
            }
            set {
                this.brondocumentField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public DatumMetIndicator ingangsdatumObject {
            get {
                return this.ingangsdatumObjectField;
            }
            set {
                this.ingangsdatumObjectField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public DatumMetIndicator einddatumObject {
            get {
                return this.einddatumObjectField;
            }
            set {
                this.einddatumObjectField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/StUF0301")]
        public TijdvakGeldigheid tijdvakGeldigheid {
            get {
                return this.tijdvakGeldigheidField;
            }
            set {
                this.tijdvakGeldigheidField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/StUF0301", IsNullable=true)]
        public Tijdstipe tijdstipRegistratie {
            get {
                return this.tijdstipRegistratieField;
            }
            set {
                this.tijdstipRegistratieField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Namespace="http://www.egem.nl/StUF/StUF0301")]
        [System.Xml.Serialization.XmlArrayItemAttribute("extraElement", IsNullable=false)]
        public ExtraElementenExtraElement[] extraElementen {
            get {
                return this.extraElementenField;
            }
            set {
                this.extraElementenField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("historieMaterieel")]
        public TGOAOTbasis[] historieMaterieel {
            get {
                return this.historieMaterieelField;
            }
            set {
                this.historieMaterieelField = value;
            }
        }
        
        /// <remarks/>
        public TGOAOTbasis historieFormeel {
            get {
                return this.historieFormeelField;
            }
            set {
                this.historieFormeelField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("heeftNevenadressen", IsNullable=true)]
        public TGOAOANVNbasis[] heeftNevenadressen {
            get {
                return this.heeftNevenadressenField;
            }
            set {
                this.heeftNevenadressenField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("vbo.maaktDeelUitVan", IsNullable=true)]
        public TGOPNDbasis[] vbomaaktDeelUitVan {
            get {
                return this.vbomaaktDeelUitVanField;
            }
            set {
                this.vbomaaktDeelUitVanField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("heeftOverlapMet", IsNullable=true)]
        public TGOKOZbasis[] heeftOverlapMet {
            get {
                return this.heeftOverlapMetField;
            }
            set {
                this.heeftOverlapMetField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("isOvergegaanIn", IsNullable=true)]
        public TGOTGONARbasis[] isOvergegaanIn {
            get {
                return this.isOvergegaanInField;
            }
            set {
                this.isOvergegaanInField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("isOntstaanUit", IsNullable=true)]
        public TGOTGOVANbasis[] isOntstaanUit {
            get {
                return this.isOntstaanUitField;
            }
            set {
                this.isOntstaanUitField = value;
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
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0301")]
        public VRGVRGkennisgevingScope scope {
            get {
                return this.scopeField;
            }
            set {
                this.scopeField = value;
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
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="TyperingTGO-e", Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    public class TyperingTGOe {
        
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
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AdrGrpkennisgeving))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AdrGrpzknvraag))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AdrGrpkerngegevens))]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="AdrGrp-basis", Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    public class AdrGrpbasis {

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

        [System.Xml.Serialization.XmlElementAttribute("num.identificatie", typeof(ObjectNummeringe), IsNullable=true)]
        [System.Xml.Serialization.XmlElementAttribute("oao.identificatie", typeof(ObjectNummeringe), IsNullable=true)]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemsElementName")]
        public ObjectNummeringe[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
        
        /// <remarks/>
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

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public Authentiek authentiek {
            get {
                return this.authentiekField;
            }
            set {
                this.authentiekField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public TyperingAdrTGOe typering {
            get {
                return this.typeringField;
            }
            set {
                this.typeringField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("wpl.identificatie", IsNullable=true)]
        public WoonplaatsCoderinge wplidentificatie {
            get {
                return this.wplidentificatieField;
            }
            set {
                this.wplidentificatieField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("wpl.woonplaatsNaam", IsNullable=true)]
        public WoonplaatsNaame wplwoonplaatsNaam {
            get {
                return this.wplwoonplaatsNaamField;
            }
            set {
                this.wplwoonplaatsNaamField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("aoa.woonplaatsWaarinGelegen")]
        public WoonplaatsWaarinGelegenGrp aoawoonplaatsWaarinGelegen {
            get {
                return this.aoawoonplaatsWaarinGelegenField;
            }
            set {
                this.aoawoonplaatsWaarinGelegenField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("gor.identificatie", IsNullable=true)]
        public ObjectNummeringe goridentificatie {
            get {
                return this.goridentificatieField;
            }
            set {
                this.goridentificatieField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("opr.identificatie", IsNullable=true)]
        public ObjectNummeringe opridentificatie {
            get {
                return this.opridentificatieField;
            }
            set {
                this.opridentificatieField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("gor.openbareRuimteNaam", IsNullable=true)]
        public NaamgevingObjecte goropenbareRuimteNaam {
            get {
                return this.goropenbareRuimteNaamField;
            }
            set {
                this.goropenbareRuimteNaamField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("gor.straatnaam", IsNullable=true)]
        public Straatnaame gorstraatnaam {
            get {
                return this.gorstraatnaamField;
            }
            set {
                this.gorstraatnaamField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("aoa.postcode", IsNullable=true)]
        public Postcodee aoapostcode {
            get {
                return this.aoapostcodeField;
            }
            set {
                this.aoapostcodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("aoa.huisnummer", IsNullable=true)]
        public Huisnummeringe aoahuisnummer {
            get {
                return this.aoahuisnummerField;
            }
            set {
                this.aoahuisnummerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("aoa.huisletter", IsNullable=true)]
        public Huisletteringe aoahuisletter {
            get {
                return this.aoahuisletterField;
            }
            set {
                this.aoahuisletterField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("aoa.huisnummertoevoeging", IsNullable=true)]
        public Huisnummertoevoeginge aoahuisnummertoevoeging {
            get {
                return this.aoahuisnummertoevoegingField;
            }
            set {
                this.aoahuisnummertoevoegingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ogo.locatieAanduiding", IsNullable=true)]
        public LocatieOmschrijvinge ogolocatieAanduiding {
            get {
                return this.ogolocatieAanduidingField;
            }
            set {
                this.ogolocatieAanduidingField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="TyperingAdrTGO-e", Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    public class TyperingAdrTGOe {
        
        private NoValue noValueField;
        
        private bool noValueFieldSpecified;

        private bool exactField;
        
        private bool exactFieldSpecified;
        
        private TyperingAdrTGO valueField;
        
        public TyperingAdrTGOe() {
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
            }
        }
        
        /// <remarks/>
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

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="LocatieOmschrijving-e", Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    public class LocatieOmschrijvinge {
        
        private NoValue noValueField;
        
        private bool noValueFieldSpecified;

        private bool exactField;
        
        private bool exactFieldSpecified;
        
        private string valueField;
        
        public LocatieOmschrijvinge() {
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
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="AdrGrp-kennisgeving", Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    public class AdrGrpkennisgeving : AdrGrpbasis {
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="AdrGrp-zkn-vraag", Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    public class AdrGrpzknvraag : AdrGrpbasis {
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="AdrGrp-kerngegevens", Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    public class AdrGrpkerngegevens : AdrGrpbasis {
    }

}
