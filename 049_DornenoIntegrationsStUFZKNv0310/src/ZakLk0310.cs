namespace Dorneno.Integrations.StUF.ZKN.v0310 {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/zkn/0310")]
    public partial class VerlengingGrp {
        
        private DuurVerlenginge duurField;
        
        private RedenOpschortingVerlenginge redenField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=false)]
        public DuurVerlenginge duur {
            get {
                return this.duurField;
            }
            set {
                this.duurField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=false)]
        public RedenOpschortingVerlenginge reden {
            get {
                return this.redenField;
            }
            set {
                this.redenField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ZAKZKTkennisgeving))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ZAKZKTkennisgeving_Sh))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ZAKZKTkerngegevens))]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="ZAKZKT-basis", Namespace="http://www.egem.nl/StUF/sector/zkn/0310")]
    public partial class ZAKZKTbasis {
        
        private ZKTbasis gerelateerdeField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        private string entiteittypeField;
        
        private string aantalVoorkomensField;
        
        private AardAantal aardAantalField;
        
        private bool aardAantalFieldSpecified;
        
        private Verwerkingssoort verwerkingssoortField;
        
        private bool verwerkingssoortFieldSpecified;
        
        public ZAKZKTbasis() {
            this.entiteittypeField = "ZAKZKT";
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=false)]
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
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ZAKZKTkennisgeving_Sh))]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="ZAKZKT-kennisgeving", Namespace="http://www.egem.nl/StUF/sector/zkn/0310")]
    public partial class ZAKZKTkennisgeving : ZAKZKTbasis {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="ZAKZKT-kennisgeving_Sh", Namespace="http://www.egem.nl/StUF/sector/zkn/0310")]
    public partial class ZAKZKTkennisgeving_Sh : ZAKZKTkennisgeving {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="ZAKZKT-kerngegevens", Namespace="http://www.egem.nl/StUF/sector/zkn/0310")]
    public partial class ZAKZKTkerngegevens : ZAKZKTbasis {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ZAKOBJkennisgeving))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ZAKOBJkennisgeving_Sh))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ZAKOBJkerngegevens))]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="ZAKOBJ-basis", Namespace="http://www.egem.nl/StUF/sector/zkn/0310")]
    public partial class ZAKOBJbasis {
        
        private OBJbasis gerelateerdeField;
        
        private Omschrijvinge omschrijvingField;
        
        private TijdvakRelatie tijdvakRelatieField;
        
        private Tijdstipe tijdstipRegistratieField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        private ZAKOBJbasis[] historieFormeelField;
        
        private ZAKOBJbasis historieFormeelRelatieField;
        
        private string entiteittypeField;
        
        private string aantalVoorkomensField;
        
        private AardAantal aardAantalField;
        
        private bool aardAantalFieldSpecified;
        
        private Verwerkingssoort verwerkingssoortField;
        
        private bool verwerkingssoortFieldSpecified;
        
        public ZAKOBJbasis() {
            this.entiteittypeField = "ZAKOBJ";
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=false)]
        public OBJbasis gerelateerde {
            get {
                return this.gerelateerdeField;
            }
            set {
                this.gerelateerdeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=false)]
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
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/StUF0301", IsNullable=false)]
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
        [System.Xml.Serialization.XmlElementAttribute("historieFormeel")]
        public ZAKOBJbasis[] historieFormeel {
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
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OBJkerngegevensKennisgeving))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OBJkerngegevens))]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="OBJ-basis", Namespace="http://www.egem.nl/StUF/sector/zkn/0310")]
    public partial class OBJbasis {
        
        private object[] itemsField;
        
        private string entiteittypeField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("adres", typeof(AOAzknbasis), IsNullable=false)]
        [System.Xml.Serialization.XmlElementAttribute("adresBinnenland", typeof(AdrGrpbasis))]
        [System.Xml.Serialization.XmlElementAttribute("adresBuitenland", typeof(VerblijfBuitenlandGrp))]
        [System.Xml.Serialization.XmlElementAttribute("besluit", typeof(BSLbasis), IsNullable=false)]
        [System.Xml.Serialization.XmlElementAttribute("buurt", typeof(BRTzknbasis), IsNullable=false)]
        [System.Xml.Serialization.XmlElementAttribute("enkelvoudigDocument", typeof(EDCbasis), IsNullable=false)]
        [System.Xml.Serialization.XmlElementAttribute("gemeente", typeof(GEMzknbasis), IsNullable=false)]
        [System.Xml.Serialization.XmlElementAttribute("gemeentelijkeOpenbareRuimte", typeof(GORzknbasis), IsNullable=false)]
        [System.Xml.Serialization.XmlElementAttribute("geometrie", typeof(GeometrieIMGeoe))]
        [System.Xml.Serialization.XmlElementAttribute("huishouden", typeof(HHDzknbasis), IsNullable=false)]
        [System.Xml.Serialization.XmlElementAttribute("identificatie", typeof(SleutelObjecte))]
        [System.Xml.Serialization.XmlElementAttribute("inrichtingselement", typeof(IREzknbasis), IsNullable=false)]
        [System.Xml.Serialization.XmlElementAttribute("kadastraleAanduiding", typeof(KadastraleAanduidingGrpbasis))]
        [System.Xml.Serialization.XmlElementAttribute("kadastraleOnroerendeZaak", typeof(KOZzknbasis), IsNullable=false)]
        [System.Xml.Serialization.XmlElementAttribute("kunstwerkdeel", typeof(KWDzknbasis), IsNullable=false)]
        [System.Xml.Serialization.XmlElementAttribute("maatschappelijkeActiviteit", typeof(MACzknbasis), IsNullable=false)]
        [System.Xml.Serialization.XmlElementAttribute("medewerker", typeof(MDWbasis), IsNullable=false)]
        [System.Xml.Serialization.XmlElementAttribute("naam", typeof(NaamObjecte))]
        [System.Xml.Serialization.XmlElementAttribute("natuurlijkPersoon", typeof(NPSzknbasis), IsNullable=false)]
        [System.Xml.Serialization.XmlElementAttribute("nietNatuurlijkPersoon", typeof(NNPzknbasis), IsNullable=false)]
        [System.Xml.Serialization.XmlElementAttribute("openbareRuimte", typeof(OPRzknbasis), IsNullable=false)]
        [System.Xml.Serialization.XmlElementAttribute("organisatorischeEenheid", typeof(OEHbasis), IsNullable=false)]
        [System.Xml.Serialization.XmlElementAttribute("pand", typeof(PNDzknbasis), IsNullable=false)]
        [System.Xml.Serialization.XmlElementAttribute("samengesteldDocument", typeof(SDCbasis))]
        [System.Xml.Serialization.XmlElementAttribute("spoorbaandeel", typeof(SBDzknbasis), IsNullable=false)]
        [System.Xml.Serialization.XmlElementAttribute("status", typeof(STAbasis), IsNullable=false)]
        [System.Xml.Serialization.XmlElementAttribute("terreinGebouwdObject", typeof(TGOzknbasis), IsNullable=false)]
        [System.Xml.Serialization.XmlElementAttribute("terreindeel", typeof(TDLzknbasis), IsNullable=false)]
        [System.Xml.Serialization.XmlElementAttribute("typering", typeof(ObjectTyperinge))]
        [System.Xml.Serialization.XmlElementAttribute("vestiging", typeof(VESzknbasis), IsNullable=false)]
        [System.Xml.Serialization.XmlElementAttribute("waterdeel", typeof(WDLzknbasis), IsNullable=false)]
        [System.Xml.Serialization.XmlElementAttribute("wegdeel", typeof(WGDzknbasis), IsNullable=false)]
        [System.Xml.Serialization.XmlElementAttribute("wijk", typeof(WYKzknbasis), IsNullable=false)]
        [System.Xml.Serialization.XmlElementAttribute("woonplaats", typeof(WPLzknbasis), IsNullable=false)]
        [System.Xml.Serialization.XmlElementAttribute("wozDeelobject", typeof(WDOzknbasis), IsNullable=false)]
        [System.Xml.Serialization.XmlElementAttribute("wozObject", typeof(WOZzknbasis), IsNullable=false)]
        [System.Xml.Serialization.XmlElementAttribute("wozWaarde", typeof(WRDzknbasis), IsNullable=false)]
        [System.Xml.Serialization.XmlElementAttribute("zakelijkRecht", typeof(ZKRzknbasis), IsNullable=false)]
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
}
