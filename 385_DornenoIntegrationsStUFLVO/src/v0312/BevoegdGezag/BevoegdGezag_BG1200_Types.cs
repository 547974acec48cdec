namespace Dorneno.Integrations.StUF.LVO.v0312.BevoegdGezag {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TGOAOANVNkerngegevens))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TGOAOANVNkennisgeving))]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="TGOAOANVN-basis", Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    public partial class TGOAOANVNbasis {
        
        private AOANUMbasis gerelateerdeField;
        
        private StatusMetagegevenNoValue inOnderzoekField;
        
        private Brondocument brondocumentField;
        
        private TijdvakRelatie tijdvakRelatieField;
        
        private TijdvakGeldigheid tijdvakGeldigheidField;
        
        private Tijdstipe tijdstipRegistratieField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        private TGOAOANVNbasis[] historieMaterieelField;
        
        private TGOAOANVNbasis historieFormeelField;
        
        private TGOAOANVNbasis historieFormeelRelatieField;
        
        private string entiteittypeField;
        
        private string aantalVoorkomensField;
        
        private AardAantal aardAantalField;
        
        private bool aardAantalFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public AOANUMbasis gerelateerde {
            get {
                return this.gerelateerdeField;
            }
            set {
                this.gerelateerdeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public StatusMetagegevenNoValue inOnderzoek {
            get {
                return this.inOnderzoekField;
            }
            set {
                this.inOnderzoekField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public Brondocument brondocument {
            get {
                return this.brondocumentField;
            }
            set {
                this.brondocumentField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/StUF0301")]
        public TijdvakRelatie tijdvakRelatie {
            get {
                return this.tijdvakRelatieField;
            }
            set {
                this.tijdvakRelatieField = value;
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
        [System.Xml.Serialization.XmlArrayItemAttribute("extraElement")]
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
        public TGOAOANVNbasis[] historieMaterieel {
            get {
                return this.historieMaterieelField;
            }
            set {
                this.historieMaterieelField = value;
            }
        }
        
        /// <remarks/>
        public TGOAOANVNbasis historieFormeel {
            get {
                return this.historieFormeelField;
            }
            set {
                this.historieFormeelField = value;
            }
        }
        
        /// <remarks/>
        public TGOAOANVNbasis historieFormeelRelatie {
            get {
                return this.historieFormeelRelatieField;
            }
            set {
                this.historieFormeelRelatieField = value;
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
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0301", DataType="nonNegativeInteger")]
        public string aantalVoorkomens {
            get {
                return this.aantalVoorkomensField;
            }
            set {
                this.aantalVoorkomensField = value;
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
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AOAbasis))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AOAzknbasis))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AOAzknvraag))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AOAzknkerngegevensKennisgeving))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AOAzknkerngegevens))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AOAzknantwoord))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AOAkennisgeving))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AOAkerngegevens))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AOAkerngegevensKennisgeving))]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="AOANUM-basis", Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    public partial class AOANUMbasis {
        
        private ObjectNummeringe identificatieField;
        
        private Authentiek authentiekField;
        
        private TyperingAOAe typeringField;
        
        private WoonplaatsCoderinge wplidentificatieField;
        
        private NaamgevingObjecte wplwoonplaatsNaamField;
        
        private WoonplaatsNaamNene wplwoonplaatsNaamNenField;
        
        private ObjectNummeringe opridentificatieField;
        
        private NaamgevingObjecte goropenbareRuimteNaamField;
        
        private Huisnummeringe huisnummerField;
        
        private Huisletteringe huisletterField;
        
        private Huisnummertoevoeginge huisnummertoevoegingField;
        
        private Postcodee postcodeField;
        
        private Straatnaame gorstraatnaamField;
        
        private WoonplaatsWaarinGelegenGrp woonplaatsWaarinGelegenField;
        
        private Booleane numindicatieHoofdadresField;
        
        private StatusNaamgevinge numstatusField;
        
        private Indicatiee numgeconstateerdField;
        
        private InOnderzoekAOAbasis inOnderzoekField;
        
        private Brondocument bronDocumentField;
        
        private DatumMetIndicator ingangsdatumObjectField;
        
        private DatumMetIndicator einddatumObjectField;
        
        private TijdvakGeldigheid tijdvakGeldigheidField;
        
        private Tijdstipe tijdstipRegistratieField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        private AOANUMbasis[] historieMaterieelField;
        
        private AOANUMbasis historieFormeelField;
        
        private AOATGObasis isVanField;
        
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
        public TyperingAOAe typering {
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
        public NaamgevingObjecte wplwoonplaatsNaam {
            get {
                return this.wplwoonplaatsNaamField;
            }
            set {
                this.wplwoonplaatsNaamField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("wpl.woonplaatsNaamNen", IsNullable=true)]
        public WoonplaatsNaamNene wplwoonplaatsNaamNen {
            get {
                return this.wplwoonplaatsNaamNenField;
            }
            set {
                this.wplwoonplaatsNaamNenField = value;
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public Huisnummeringe huisnummer {
            get {
                return this.huisnummerField;
            }
            set {
                this.huisnummerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public Huisletteringe huisletter {
            get {
                return this.huisletterField;
            }
            set {
                this.huisletterField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public Huisnummertoevoeginge huisnummertoevoeging {
            get {
                return this.huisnummertoevoegingField;
            }
            set {
                this.huisnummertoevoegingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public Postcodee postcode {
            get {
                return this.postcodeField;
            }
            set {
                this.postcodeField = value;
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
        public WoonplaatsWaarinGelegenGrp woonplaatsWaarinGelegen {
            get {
                return this.woonplaatsWaarinGelegenField;
            }
            set {
                this.woonplaatsWaarinGelegenField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("num.indicatieHoofdadres", IsNullable=true)]
        public Booleane numindicatieHoofdadres {
            get {
                return this.numindicatieHoofdadresField;
            }
            set {
                this.numindicatieHoofdadresField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("num.status", IsNullable=true)]
        public StatusNaamgevinge numstatus {
            get {
                return this.numstatusField;
            }
            set {
                this.numstatusField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("num.geconstateerd", IsNullable=true)]
        public Indicatiee numgeconstateerd {
            get {
                return this.numgeconstateerdField;
            }
            set {
                this.numgeconstateerdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public InOnderzoekAOAbasis inOnderzoek {
            get {
                return this.inOnderzoekField;
            }
            set {
                this.inOnderzoekField = value;
            }
        }
        
        /// <remarks/>
        public Brondocument bronDocument {
            get {
                return this.bronDocumentField;
            }
            set {
                this.bronDocumentField = value;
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
        [System.Xml.Serialization.XmlArrayItemAttribute("extraElement")]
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
        public AOANUMbasis[] historieMaterieel {
            get {
                return this.historieMaterieelField;
            }
            set {
                this.historieMaterieelField = value;
            }
        }
        
        /// <remarks/>
        public AOANUMbasis historieFormeel {
            get {
                return this.historieFormeelField;
            }
            set {
                this.historieFormeelField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public AOATGObasis isVan {
            get {
                return this.isVanField;
            }
            set {
                this.isVanField = value;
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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="TyperingAOA-e", Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    public partial class TyperingAOAe {
        
        private NoValue noValueField;
        
        private bool noValueFieldSpecified;
        
        private bool exactField;
        
        private bool exactFieldSpecified;
        
        private TyperingAOA valueField;
        
        /// <remarks/>
        public TyperingAOAe() {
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
        public TyperingAOA Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="WoonplaatsNaamNen-e", Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    public partial class WoonplaatsNaamNene {
        
        private NoValue noValueField;
        
        private bool noValueFieldSpecified;
        
        private bool exactField;
        
        private bool exactFieldSpecified;
        
        private string valueField;
        
        /// <remarks/>
        public WoonplaatsNaamNene() {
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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="Boolean-e", Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    public partial class Booleane {
        
        private NoValue noValueField;
        
        private bool noValueFieldSpecified;
        
        private bool exactField;
        
        private bool exactFieldSpecified;
        
        private bool valueField;
        
        /// <remarks/>
        public Booleane() {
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
        public bool Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="StatusNaamgeving-e", Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    public partial class StatusNaamgevinge {
        
        private NoValue noValueField;
        
        private bool noValueFieldSpecified;
        
        private bool exactField;
        
        private bool exactFieldSpecified;
        
        private StatusNaamgeving valueField;
        
        /// <remarks/>
        public StatusNaamgevinge() {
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
        public StatusNaamgeving Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AOATGOkerngegevens))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AOATGOkennisgeving))]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="AOATGO-basis", Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    public partial class AOATGObasis {
        
        private TGObasis gerelateerdeField;
        
        private StatusMetagegevenNoValue inOnderzoekField;
        
        private Brondocument brondocumentField;
        
        private Tijdstipe tijdstipRegistratieField;
        
        private string sleutelVerzendendField;
        
        private string sleutelOntvangendField;
        
        private string sleutelGegevensbeheerField;
        
        private NoValue noValueField;
        
        private bool noValueFieldSpecified;
        
        private VRGVRGkennisgevingScope scopeField;
        
        private bool scopeFieldSpecified;
        
        private Verwerkingssoort verwerkingssoortField;
        
        private bool verwerkingssoortFieldSpecified;
        
        private string entiteittypeField;
        
        public AOATGObasis() {
            this.entiteittypeField = "AOATGO";
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public TGObasis gerelateerde {
            get {
                return this.gerelateerdeField;
            }
            set {
                this.gerelateerdeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public StatusMetagegevenNoValue inOnderzoek {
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
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TGOLVOkennisgeving))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TGOkennisgeving))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TGOkerngegevens))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TGOkerngegevensKennisgeving))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TGOkerngegevensKennisgevingPND))]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="TGO-basis", Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    public partial class TGObasis : TGOAOTbasis {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="TGO-LVO-kennisgeving", Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    public partial class TGOLVOkennisgeving : TGObasis {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="TGO-kennisgeving", Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    public partial class TGOkennisgeving : TGObasis {
    }
}
