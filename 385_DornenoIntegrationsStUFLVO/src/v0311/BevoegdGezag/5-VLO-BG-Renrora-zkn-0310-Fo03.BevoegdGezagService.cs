namespace Dorneno.Integrations.StUF.LVO.v0311.BevoegdGezag {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.ComponentModel;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="DuurVerlenging-e", Namespace="http://www.egem.nl/StUF/sector/zkn/0310")]
    public partial class DuurVerlenginge {
        
        private NoValue noValueField;
        
        private bool noValueFieldSpecified;
        
        private bool exactField;
        
        private bool exactFieldSpecified;
        
        private string valueField;
        
        public DuurVerlenginge() {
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
        [System.Xml.Serialization.XmlTextAttribute(DataType="integer")]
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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="BetalingsIndicatie-e", Namespace="http://www.egem.nl/StUF/sector/zkn/0310")]
    public partial class BetalingsIndicatiee {
        
        private NoValue noValueField;
        
        private bool noValueFieldSpecified;
        
        private bool exactField;
        
        private bool exactFieldSpecified;
        
        private BetalingsIndicatie valueField;
        
        public BetalingsIndicatiee() {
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
        public BetalingsIndicatie Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="ZaakNiveau-e", Namespace="http://www.egem.nl/StUF/sector/zkn/0310")]
    public partial class ZaakNiveaue {
        
        private NoValue noValueField;
        
        private bool noValueFieldSpecified;
        
        private bool exactField;
        
        private bool exactFieldSpecified;
        
        private string valueField;
        
        public ZaakNiveaue() {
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
        [System.Xml.Serialization.XmlTextAttribute(DataType="positiveInteger")]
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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="ZAKZKT-basis", Namespace="http://www.egem.nl/StUF/sector/zkn/0310")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ZAKZKTLVOkennisgeving))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ZAKZKTkennisgeving))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ZAKZKTkerngegevens))]
    public partial class ZAKZKTbasis {
        
        private ZKTbasis gerelateerdeField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        private string entiteittypeField;
        
        private string aantalVoorkomensField;
        
        private AardAantal aardAantalField;
        
        private bool aardAantalFieldSpecified;
        
        public ZAKZKTbasis() {
            this.entiteittypeField = "ZAKZKT";
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public ZKTbasis gerelateerde {
            get {
                return this.gerelateerdeField;
            }
            set {
                this.gerelateerdeField = value;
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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="ZAKZKT-LVO-kennisgeving", Namespace="http://www.egem.nl/StUF/sector/zkn/0310")]
    public partial class ZAKZKTLVOkennisgeving : ZAKZKTbasis {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="ZAKZKT-kennisgeving", Namespace="http://www.egem.nl/StUF/sector/zkn/0310")]
    public partial class ZAKZKTkennisgeving : ZAKZKTbasis {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="ZAKZKT-kerngegevens", Namespace="http://www.egem.nl/StUF/sector/zkn/0310")]
    public partial class ZAKZKTkerngegevens : ZAKZKTbasis {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="ZAKOBJ-basis", Namespace="http://www.egem.nl/StUF/sector/zkn/0310")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ZAKOBJkennisgeving))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ZAKOBJkerngegevens))]
    public partial class ZAKOBJbasis {
        
        private OBJbasis gerelateerdeField;
        
        private Omschrijvinge omschrijvingField;
        
        private TijdvakRelatie tijdvakRelatieField;
        
        private Tijdstipe tijdstipRegistratieField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        private ZAKOBJbasis historieFormeelField;
        
        private ZAKOBJbasis historieFormeelRelatieField;
        
        private string entiteittypeField;
        
        private string aantalVoorkomensField;
        
        private AardAantal aardAantalField;
        
        private bool aardAantalFieldSpecified;
        
        public ZAKOBJbasis() {
            this.entiteittypeField = "ZAKOBJ";
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public OBJbasis gerelateerde {
            get {
                return this.gerelateerdeField;
            }
            set {
                this.gerelateerdeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public Omschrijvinge omschrijving {
            get {
                return this.omschrijvingField;
            }
            set {
                this.omschrijvingField = value;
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
        public ZAKOBJbasis historieFormeel {
            get {
                return this.historieFormeelField;
            }
            set {
                this.historieFormeelField = value;
            }
        }
        
        /// <remarks/>
        public ZAKOBJbasis historieFormeelRelatie {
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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="OBJ-basis", Namespace="http://www.egem.nl/StUF/sector/zkn/0310")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OBJkerngegevensKennisgeving))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OBJkerngegevens))]
    public partial class OBJbasis {
        
        private object[] itemsField;
        
        private string entiteittypeField;
        
        public OBJbasis() {
            this.entiteittypeField = "OBJ";
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("adres", typeof(AOAzknbasis), IsNullable=true)]
        [System.Xml.Serialization.XmlElementAttribute("adresBinnenland", typeof(AdrGrpbasis))]
        [System.Xml.Serialization.XmlElementAttribute("adresBuitenland", typeof(VerblijfBuitenlandGrp))]
        [System.Xml.Serialization.XmlElementAttribute("besluit", typeof(BSLbasis), IsNullable=true)]
        [System.Xml.Serialization.XmlElementAttribute("buurt", typeof(BRTzknbasis), IsNullable=true)]
        [System.Xml.Serialization.XmlElementAttribute("enkelvoudigDocument", typeof(EDCbasis), IsNullable=true)]
        [System.Xml.Serialization.XmlElementAttribute("gemeente", typeof(GEMzknbasis), IsNullable=true)]
        [System.Xml.Serialization.XmlElementAttribute("gemeentelijkeOpenbareRuimte", typeof(GORzknbasis), IsNullable=true)]
        [System.Xml.Serialization.XmlElementAttribute("geometrie", typeof(GeometrieIMGeoe))]
        [System.Xml.Serialization.XmlElementAttribute("huishouden", typeof(HHDzknbasis), IsNullable=true)]
        [System.Xml.Serialization.XmlElementAttribute("identificatie", typeof(SleutelObjecte))]
        [System.Xml.Serialization.XmlElementAttribute("inrichtingselement", typeof(IREzknbasis), IsNullable=true)]
        [System.Xml.Serialization.XmlElementAttribute("kadastraleAanduiding", typeof(KadastraleAanduidingGrpbasis))]
        [System.Xml.Serialization.XmlElementAttribute("kadastraleOnroerendeZaak", typeof(KOZzknbasis), IsNullable=true)]
        [System.Xml.Serialization.XmlElementAttribute("kunstwerkdeel", typeof(KWDzknbasis), IsNullable=true)]
        [System.Xml.Serialization.XmlElementAttribute("maatschappelijkeActiviteit", typeof(MACzknbasis), IsNullable=true)]
        [System.Xml.Serialization.XmlElementAttribute("medewerker", typeof(MDWbasis), IsNullable=true)]
        [System.Xml.Serialization.XmlElementAttribute("naam", typeof(NaamObjecte))]
        [System.Xml.Serialization.XmlElementAttribute("natuurlijkPersoon", typeof(NPSzknbasis), IsNullable=true)]
        [System.Xml.Serialization.XmlElementAttribute("nietNatuurlijkPersoon", typeof(NNPzknbasis), IsNullable=true)]
        [System.Xml.Serialization.XmlElementAttribute("openbareRuimte", typeof(OPRzknbasis), IsNullable=true)]
        [System.Xml.Serialization.XmlElementAttribute("organisatorischeEenheid", typeof(OEHbasis), IsNullable=true)]
        [System.Xml.Serialization.XmlElementAttribute("pand", typeof(PNDzknbasis), IsNullable=true)]
        [System.Xml.Serialization.XmlElementAttribute("samengesteldDocument", typeof(SDCbasis))]
        [System.Xml.Serialization.XmlElementAttribute("spoorbaandeel", typeof(SBDzknbasis), IsNullable=true)]
        [System.Xml.Serialization.XmlElementAttribute("status", typeof(STAbasis), IsNullable=true)]
        [System.Xml.Serialization.XmlElementAttribute("terreinGebouwdObject", typeof(TGOzknbasis), IsNullable=true)]
        [System.Xml.Serialization.XmlElementAttribute("terreindeel", typeof(TDLzknbasis), IsNullable=true)]
        [System.Xml.Serialization.XmlElementAttribute("typering", typeof(ObjectTyperinge))]
        [System.Xml.Serialization.XmlElementAttribute("vestiging", typeof(VESzknbasis), IsNullable=true)]
        [System.Xml.Serialization.XmlElementAttribute("waterdeel", typeof(WDLzknbasis), IsNullable=true)]
        [System.Xml.Serialization.XmlElementAttribute("wegdeel", typeof(WGDzknbasis), IsNullable=true)]
        [System.Xml.Serialization.XmlElementAttribute("wijk", typeof(WYKzknbasis), IsNullable=true)]
        [System.Xml.Serialization.XmlElementAttribute("woonplaats", typeof(WPLzknbasis), IsNullable=true)]
        [System.Xml.Serialization.XmlElementAttribute("wozDeelobject", typeof(WDOzknbasis), IsNullable=true)]
        [System.Xml.Serialization.XmlElementAttribute("wozObject", typeof(WOZzknbasis), IsNullable=true)]
        [System.Xml.Serialization.XmlElementAttribute("wozWaarde", typeof(WRDzknbasis), IsNullable=true)]
        [System.Xml.Serialization.XmlElementAttribute("zakelijkRecht", typeof(ZKRzknbasis), IsNullable=true)]
        public object[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="BSL-basis", Namespace="http://www.egem.nl/StUF/sector/zkn/0310")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BSLkerngegevensKennisgeving))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BSLkennisgeving))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BSLkerngegevens))]
    public partial class BSLbasis {
        
        private DocumentIdentificatiee identificatieField;
        
        private Omschrijvinge bstomschrijvingField;
        
        private Omschrijvinge bstomschrijvingGeneriekField;
        
        private OmschrijvingKorte bstcategorieField;
        
        private Termijne bstreactietermijnField;
        
        private Indicatiee bstpublicatieIndicatieField;
        
        private Toelichtinge bstpublicatieTekstField;
        
        private Termijne bstpublicatieTermijnField;
        
        private Datume datumBeslissingField;
        
        private Toelichtinge toelichtingField;
        
        private Datume ingangsdatumWerkingField;
        
        private Datume einddatumWerkingField;
        
        private Vervalredene vervalredenField;
        
        private Datume datumPublicatieField;
        
        private Datume datumVerzendingField;
        
        private Datume datumUiterlijkeReactieField;
        
        private TijdvakGeldigheid tijdvakGeldigheidField;
        
        private Tijdstipe tijdstipRegistratieField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        private BSLbasis[] historieMaterieelField;
        
        private BSLbasis historieFormeelField;
        
        private BSLZAKbasis isUitkomstVanField;
        
        private BSLEDCbasis[] isVastgelegdInField;
        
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
        
        public BSLbasis() {
            this.entiteittypeField = "BSL";
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public DocumentIdentificatiee identificatie {
            get {
                return this.identificatieField;
            }
            set {
                this.identificatieField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("bst.omschrijving", IsNullable=true)]
        public Omschrijvinge bstomschrijving {
            get {
                return this.bstomschrijvingField;
            }
            set {
                this.bstomschrijvingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("bst.omschrijvingGeneriek", IsNullable=true)]
        public Omschrijvinge bstomschrijvingGeneriek {
            get {
                return this.bstomschrijvingGeneriekField;
            }
            set {
                this.bstomschrijvingGeneriekField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("bst.categorie", IsNullable=true)]
        public OmschrijvingKorte bstcategorie {
            get {
                return this.bstcategorieField;
            }
            set {
                this.bstcategorieField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("bst.reactietermijn", IsNullable=true)]
        public Termijne bstreactietermijn {
            get {
                return this.bstreactietermijnField;
            }
            set {
                this.bstreactietermijnField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("bst.publicatieIndicatie", IsNullable=true)]
        public Indicatiee bstpublicatieIndicatie {
            get {
                return this.bstpublicatieIndicatieField;
            }
            set {
                this.bstpublicatieIndicatieField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("bst.publicatieTekst", IsNullable=true)]
        public Toelichtinge bstpublicatieTekst {
            get {
                return this.bstpublicatieTekstField;
            }
            set {
                this.bstpublicatieTekstField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("bst.publicatieTermijn", IsNullable=true)]
        public Termijne bstpublicatieTermijn {
            get {
                return this.bstpublicatieTermijnField;
            }
            set {
                this.bstpublicatieTermijnField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public Datume datumBeslissing {
            get {
                return this.datumBeslissingField;
            }
            set {
                this.datumBeslissingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public Toelichtinge toelichting {
            get {
                return this.toelichtingField;
            }
            set {
                this.toelichtingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public Datume ingangsdatumWerking {
            get {
                return this.ingangsdatumWerkingField;
            }
            set {
                this.ingangsdatumWerkingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public Datume einddatumWerking {
            get {
                return this.einddatumWerkingField;
            }
            set {
                this.einddatumWerkingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public Vervalredene vervalreden {
            get {
                return this.vervalredenField;
            }
            set {
                this.vervalredenField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public Datume datumPublicatie {
            get {
                return this.datumPublicatieField;
            }
            set {
                this.datumPublicatieField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public Datume datumVerzending {
            get {
                return this.datumVerzendingField;
            }
            set {
                this.datumVerzendingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public Datume datumUiterlijkeReactie {
            get {
                return this.datumUiterlijkeReactieField;
            }
            set {
                this.datumUiterlijkeReactieField = value;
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
        public BSLbasis[] historieMaterieel {
            get {
                return this.historieMaterieelField;
            }
            set {
                this.historieMaterieelField = value;
            }
        }
        
        /// <remarks/>
        public BSLbasis historieFormeel {
            get {
                return this.historieFormeelField;
            }
            set {
                this.historieFormeelField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public BSLZAKbasis isUitkomstVan {
            get {
                return this.isUitkomstVanField;
            }
            set {
                this.isUitkomstVanField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("isVastgelegdIn", IsNullable=true)]
        public BSLEDCbasis[] isVastgelegdIn {
            get {
                return this.isVastgelegdInField;
            }
            set {
                this.isVastgelegdInField = value;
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
}
