namespace Dorneno.Integrations.StUF.BG.v0310 {

    /// <remarks/>
    [System.Serializable]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(KOZKOZGHPvraagSelectie))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(KOZKOZGHPvraagScope))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(KOZKOZGHPhistorieFormeelRelatie))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(KOZKOZGHPhistorieFormeel))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(KOZKOZGHPantwoord))]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="KOZKOZGHP-basis", Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class KOZKOZGHPbasis {
        
        private KOZbasis gerelateerdeField;
        
        private Brondocument brondocumentField;
        
        private TijdvakRelatie tijdvakRelatieField;
        
        private Tijdstipe tijdstipRegistratieField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        private KOZKOZGHPbasis historieFormeelField;
        
        private KOZKOZGHPbasis historieFormeelRelatieField;
        
        private string entiteittypeField;
        
        private string aantalVoorkomensField;
        
        private AardAantal aardAantalField;
        
        private bool aardAantalFieldSpecified;

        /// <remarks/>
        public KOZKOZGHPbasis() {
            this.entiteittypeField = "KOZKOZGHP";
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public KOZbasis gerelateerde {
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
        public KOZKOZGHPbasis historieFormeel {
            get {
                return this.historieFormeelField;
            }
            set {
                this.historieFormeelField = value;
            }
        }
        
        /// <remarks/>
        public KOZKOZGHPbasis historieFormeelRelatie {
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
    [System.Serializable]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="KOZKOZGHP-vraagSelectie", Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class KOZKOZGHPvraagSelectie : KOZKOZGHPbasis {
        
        /// <remarks/>
        public KOZKOZGHPvraagSelectie() {
        }
    }

    /// <remarks/>
    [System.Serializable]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="KOZKOZGHP-vraagScope", Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class KOZKOZGHPvraagScope : KOZKOZGHPbasis {
        
        /// <remarks/>
        public KOZKOZGHPvraagScope() {
        }
    }

    /// <remarks/>
    [System.Serializable]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="KOZKOZGHP-historieFormeelRelatie", Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class KOZKOZGHPhistorieFormeelRelatie : KOZKOZGHPbasis {
        
        /// <remarks/>
        public KOZKOZGHPhistorieFormeelRelatie() {
        }
    }

    /// <remarks/>
    [System.Serializable]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="KOZKOZGHP-historieFormeel", Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class KOZKOZGHPhistorieFormeel : KOZKOZGHPbasis {
        
        /// <remarks/>
        public KOZKOZGHPhistorieFormeel() {
        }
    }

    /// <remarks/>
    [System.Serializable]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="KOZKOZGHP-antwoord", Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class KOZKOZGHPantwoord : KOZKOZGHPbasis {
        
        /// <remarks/>
        public KOZKOZGHPantwoord() {
        }
    }

    /// <remarks/>
    [System.Serializable]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class KoopsomGrp {
        
        private Maateenheid112nege bedragField;
        
        private Valutasoorte valutasoortField;
        
        private AardBedrage aardBedragField;
        
        private Jaare koopjaarField;
        
        private Tijdstipe transactiedatumField;
        
        private Booleane meerOnroerendGoedField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public Maateenheid112nege bedrag {
            get {
                return this.bedragField;
            }
            set {
                this.bedragField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public Valutasoorte valutasoort {
            get {
                return this.valutasoortField;
            }
            set {
                this.valutasoortField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public AardBedrage aardBedrag {
            get {
                return this.aardBedragField;
            }
            set {
                this.aardBedragField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public Jaare koopjaar {
            get {
                return this.koopjaarField;
            }
            set {
                this.koopjaarField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public Tijdstipe transactiedatum {
            get {
                return this.transactiedatumField;
            }
            set {
                this.transactiedatumField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public Booleane meerOnroerendGoed {
            get {
                return this.meerOnroerendGoedField;
            }
            set {
                this.meerOnroerendGoedField = value;
            }
        }
    }

    /// <remarks/>
    [System.Serializable]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="AardBedrag-e", Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class AardBedrage {
        
        private NoValue noValueField;
        
        private bool noValueFieldSpecified;
        
        private bool exactField;
        
        private bool exactFieldSpecified;
        
        private AardBedrag valueField;

        /// <remarks/>
        public AardBedrage() {
            this.exactField = true;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool xsiNilSpecified {
            get;
            set;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, AttributeName="nil", Namespace="http://www.w3.org/2001/XMLSchema-instance")]
        public string xsiNil {
            get {
                return "true";
            }
            set {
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
        public AardBedrag Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }

    /// <remarks/>
    [System.Serializable]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class LandinrichtingsrenteGrp {
        
        private Maateenheid112nege bedragField;
        
        private Valutasoorte valutasoortField;
        
        private AardBedrage aardBedragField;
        
        private AardLIProjecte aardLIProjectField;
        
        private Jaare eindjaarField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public Maateenheid112nege bedrag {
            get {
                return this.bedragField;
            }
            set {
                this.bedragField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public Valutasoorte valutasoort {
            get {
                return this.valutasoortField;
            }
            set {
                this.valutasoortField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public AardBedrage aardBedrag {
            get {
                return this.aardBedragField;
            }
            set {
                this.aardBedragField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public AardLIProjecte aardLIProject {
            get {
                return this.aardLIProjectField;
            }
            set {
                this.aardLIProjectField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public Jaare eindjaar {
            get {
                return this.eindjaarField;
            }
            set {
                this.eindjaarField = value;
            }
        }
    }

    /// <remarks/>
    [System.Serializable]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="AardLIProject-e", Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class AardLIProjecte {
        
        private NoValue noValueField;
        
        private bool noValueFieldSpecified;
        
        private bool exactField;
        
        private bool exactFieldSpecified;
        
        private AardLIProject valueField;

        /// <remarks/>
        public AardLIProjecte() {
            this.exactField = true;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool xsiNilSpecified {
            get;
            set;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, AttributeName="nil", Namespace="http://www.w3.org/2001/XMLSchema-instance")]
        public string xsiNil {
            get {
                return "true";
            }
            set {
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
        public AardLIProject Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }

    /// <remarks/>
    [System.Serializable]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="BebouwingCode-e", Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class BebouwingCodee {
        
        private NoValue noValueField;
        
        private bool noValueFieldSpecified;
        
        private bool exactField;
        
        private bool exactFieldSpecified;
        
        private BebouwingCode valueField;

        /// <remarks/>
        public BebouwingCodee() {
            this.exactField = true;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool xsiNilSpecified {
            get;
            set;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, AttributeName="nil", Namespace="http://www.w3.org/2001/XMLSchema-instance")]
        public string xsiNil {
            get {
                return "true";
            }
            set {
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
        public BebouwingCode Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }

    /// <remarks/>
    [System.Serializable]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(KOZKOZNARvraagSelectie))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(KOZKOZNARvraagScope))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(KOZKOZNARhistorieFormeelRelatie))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(KOZKOZNARhistorieFormeel))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(KOZKOZNARantwoord))]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="KOZKOZNAR-basis", Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class KOZKOZNARbasis {
        
        private KOZbasis gerelateerdeField;
        
        private Maateenheid62e overgangsgrootteField;
        
        private OnroerendeZaakHistoriee aardField;
        
        private Brondocument brondocumentField;
        
        private TijdvakRelatie tijdvakRelatieField;
        
        private Tijdstipe tijdstipRegistratieField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        private KOZKOZNARbasis historieFormeelField;
        
        private KOZKOZNARbasis historieFormeelRelatieField;
        
        private string entiteittypeField;
        
        private string aantalVoorkomensField;
        
        private AardAantal aardAantalField;
        
        private bool aardAantalFieldSpecified;

        /// <remarks/>
        public KOZKOZNARbasis() {
            this.entiteittypeField = "KOZKOZNAR";
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public KOZbasis gerelateerde {
            get {
                return this.gerelateerdeField;
            }
            set {
                this.gerelateerdeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public Maateenheid62e overgangsgrootte {
            get {
                return this.overgangsgrootteField;
            }
            set {
                this.overgangsgrootteField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public OnroerendeZaakHistoriee aard {
            get {
                return this.aardField;
            }
            set {
                this.aardField = value;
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
        public KOZKOZNARbasis historieFormeel {
            get {
                return this.historieFormeelField;
            }
            set {
                this.historieFormeelField = value;
            }
        }
        
        /// <remarks/>
        public KOZKOZNARbasis historieFormeelRelatie {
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
}
