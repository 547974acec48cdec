namespace Dorneno.Integrations.StUF.BG.v0310 {
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="DeelperceelNummer-e", Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    [System.Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class DeelperceelNummere {
        
        private NoValue noValueField;
        
        private bool noValueFieldSpecified;
        
        private bool exactField;
        
        private bool exactFieldSpecified;
        
        private string valueField;
        
        public DeelperceelNummere() {
            this.exactField = true;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool xsiNilSpecified { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, AttributeName="nil", Namespace=System.Xml.Schema.XmlSchema.InstanceNamespace)]
        public string xsiNil {
            get
            {
                return "true";
            }
            set
            {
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
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="KadastraleAanduidingGrp-basis", Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(KadastraleAanduidingGrpverplicht))]
    [System.Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class KadastraleAanduidingGrpbasis : KadastraleAanduidingGrp {
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="KadastraleAanduidingGrp-verplicht", Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    [System.Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class KadastraleAanduidingGrpverplicht : KadastraleAanduidingGrpbasis {
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="KadastraleGemeentenaam-e", Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    [System.Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class KadastraleGemeentenaame {
        
        private NoValue noValueField;
        
        private bool noValueFieldSpecified;
        
        private bool exactField;
        
        private bool exactFieldSpecified;
        
        private string valueField;

        public KadastraleGemeentenaame() {
            this.exactField = true;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool xsiNilSpecified { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, AttributeName="nil", Namespace="http://www.w3.org/2001/XMLSchema-instance")]
        public string xsiNil {
            get
            {
                return "true";
            }
            set
            {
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
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="KOZTGO-basis", Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(KOZTGOvraag))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(KOZTGOhistorieMaterieel))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(KOZTGOhistorieFormeelRelatie))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(KOZTGOhistorieFormeel))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(KOZTGOantwoord))]
    [System.Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class KOZTGObasis {
        
        private TGObasis gerelateerdeField;
        
        private CultuurBebouwde cultuurBebouwdField;
        
        private TijdvakRelatie tijdvakRelatieField;
        
        private TijdvakGeldigheid tijdvakGeldigheidField;
        
        private Tijdstipe tijdstipRegistratieField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        private KOZTGObasis[] historieMaterieelField;

        private KOZTGObasis historieFormeelField;
        
        private KOZTGObasis historieFormeelRelatieField;
        
        private string entiteittypeField;
        
        private string aantalVoorkomensField;
        
        private AardAantal aardAantalField;
        
        private bool aardAantalFieldSpecified;
        
        public KOZTGObasis() {
            this.entiteittypeField = "KOZTGO";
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
        public CultuurBebouwde cultuurBebouwd {
            get {
                return this.cultuurBebouwdField;
            }
            set {
                this.cultuurBebouwdField = value;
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
        [System.Xml.Serialization.XmlElementAttribute("historieMaterieel")]
        public KOZTGObasis[] historieMaterieel {
            get {
                return this.historieMaterieelField;
            }
            set {
                this.historieMaterieelField = value;
            }
        }

        /// <remarks/>
        public KOZTGObasis historieFormeel {
            get {
                return this.historieFormeelField;
            }
            set {
                this.historieFormeelField = value;
            }
        }
        
        /// <remarks/>
        public KOZTGObasis historieFormeelRelatie {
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
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="nonNegativeInteger", Namespace="http://www.egem.nl/StUF/StUF0301")]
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
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="CultuurBebouwd-e", Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    [System.Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class CultuurBebouwde {
        
        private NoValue noValueField;
        
        private bool noValueFieldSpecified;
        
        private bool exactField;
        
        private bool exactFieldSpecified;
        
        private string valueField;

        public CultuurBebouwde() {
            this.exactField = true;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool xsiNilSpecified { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, AttributeName="nil", Namespace="http://www.w3.org/2001/XMLSchema-instance")]
        public string xsiNil {
            get
            {
                return "true";
            }
            set
            {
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
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="KOZTGO-vraag", Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    [System.Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class KOZTGOvraag : KOZTGObasis {
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="KOZTGO-historieMaterieel", Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    [System.Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class KOZTGOhistorieMaterieel : KOZTGObasis {
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="KOZTGO-historieFormeelRelatie", Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    [System.Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class KOZTGOhistorieFormeelRelatie : KOZTGObasis {
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="KOZTGO-historieFormeel", Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    [System.Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class KOZTGOhistorieFormeel : KOZTGObasis {
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="KOZTGO-antwoord", Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    [System.Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class KOZTGOantwoord : KOZTGObasis {
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    [System.Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class LocatieKOZGrp {
        
        private LocatieOmschrijvingKOZe locatieOmschrijvingField;
        
        private CultuurBebouwde cultuurBebouwdField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public LocatieOmschrijvingKOZe locatieOmschrijving {
            get {
                return this.locatieOmschrijvingField;
            }
            set {
                this.locatieOmschrijvingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public CultuurBebouwde cultuurBebouwd {
            get {
                return this.cultuurBebouwdField;
            }
            set {
                this.cultuurBebouwdField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="LocatieOmschrijvingKOZ-e", Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    [System.Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class LocatieOmschrijvingKOZe {
        
        private NoValue noValueField;
        
        private bool noValueFieldSpecified;
        
        private bool exactField;
        
        private bool exactFieldSpecified;
        
        private string valueField;

        public LocatieOmschrijvingKOZe() {
            this.exactField = true;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool xsiNilSpecified { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, AttributeName="nil", Namespace="http://www.w3.org/2001/XMLSchema-instance")]
        public string xsiNil {
            get
            {
                return "true";
            }
            set
            {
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
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="KOZNNP-basis", Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(KOZNNPvraagSelectie))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(KOZNNPvraagScope))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(KOZNNPhistorieMaterieel))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(KOZNNPhistorieFormeelRelatie))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(KOZNNPhistorieFormeel))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(KOZNNPantwoord))]
    [System.Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class KOZNNPbasis {
        
        private NNPINNbasis gerelateerdeField;
        
        private Brondocument brondocumentField;
        
        private TijdvakRelatie tijdvakRelatieField;
        
        private TijdvakGeldigheid tijdvakGeldigheidField;
        
        private Tijdstipe tijdstipRegistratieField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        private KOZNNPbasis[] historieMaterieelField;

        private KOZNNPbasis historieFormeelField;
        
        private KOZNNPbasis historieFormeelRelatieField;
        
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

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool xsiNilSpecified { get; set; }
        
		/// <remarks/>
		[System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, AttributeName="nil", Namespace="http://www.w3.org/2001/XMLSchema-instance")]
		public string xsiNil {
			get
			{
				return "true";
			}
			set
			{
			}
		}

		public KOZNNPbasis() {
            this.entiteittypeField = "KOZNNP";
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public NNPINNbasis gerelateerde {
            get {
                return this.gerelateerdeField;
            }
            set {
                this.gerelateerdeField = value;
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
        [System.Xml.Serialization.XmlElementAttribute("historieMaterieel")]
        public KOZNNPbasis[] historieMaterieel {
            get {
                return this.historieMaterieelField;
            }
            set {
                this.historieMaterieelField = value;
            }
        }

        /// <remarks/>
        public KOZNNPbasis historieFormeel {
            get {
                return this.historieFormeelField;
            }
            set {
                this.historieFormeelField = value;
            }
        }
        
        /// <remarks/>
        public KOZNNPbasis historieFormeelRelatie {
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
        public ACDtabelScope scope {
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
