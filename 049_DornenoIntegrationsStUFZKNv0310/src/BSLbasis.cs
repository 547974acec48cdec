namespace Dorneno.Integrations.StUF.ZKN.v0310 {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BSLkerngegevensKennisgeving))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BSLkennisgeving))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BSLkennisgeving_Sh))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BSLkerngegevens))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="BSL-basis", Namespace="http://www.egem.nl/StUF/sector/zkn/0310")]
    public class BSLbasis {
        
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
        
        private BSLbasis[] historieFormeelField;
        
        private BSLZAKbasis isUitkomstVanField;
        
        private BSLEDCbasis[] isVastgelegdInField;
        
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
        
        public BSLbasis() {
            this.entiteittypeField = "BSL";
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=false)]
        public DocumentIdentificatiee identificatie {
            get {
                return this.identificatieField;
            }
            set {
                this.identificatieField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("bst.omschrijving", IsNullable=false)]
        public Omschrijvinge bstomschrijving {
            get {
                return this.bstomschrijvingField;
            }
            set {
                this.bstomschrijvingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("bst.omschrijvingGeneriek", IsNullable=false)]
        public Omschrijvinge bstomschrijvingGeneriek {
            get {
                return this.bstomschrijvingGeneriekField;
            }
            set {
                this.bstomschrijvingGeneriekField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("bst.categorie", IsNullable=false)]
        public OmschrijvingKorte bstcategorie {
            get {
                return this.bstcategorieField;
            }
            set {
                this.bstcategorieField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("bst.reactietermijn", IsNullable=false)]
        public Termijne bstreactietermijn {
            get {
                return this.bstreactietermijnField;
            }
            set {
                this.bstreactietermijnField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("bst.publicatieIndicatie", IsNullable=false)]
        public Indicatiee bstpublicatieIndicatie {
            get {
                return this.bstpublicatieIndicatieField;
            }
            set {
                this.bstpublicatieIndicatieField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("bst.publicatieTekst", IsNullable=false)]
        public Toelichtinge bstpublicatieTekst {
            get {
                return this.bstpublicatieTekstField;
            }
            set {
                this.bstpublicatieTekstField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("bst.publicatieTermijn", IsNullable=false)]
        public Termijne bstpublicatieTermijn {
            get {
                return this.bstpublicatieTermijnField;
            }
            set {
                this.bstpublicatieTermijnField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=false)]
        public Datume datumBeslissing {
            get {
                return this.datumBeslissingField;
            }
            set {
                this.datumBeslissingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=false)]
        public Toelichtinge toelichting {
            get {
                return this.toelichtingField;
            }
            set {
                this.toelichtingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=false)]
        public Datume ingangsdatumWerking {
            get {
                return this.ingangsdatumWerkingField;
            }
            set {
                this.ingangsdatumWerkingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=false)]
        public Datume einddatumWerking {
            get {
                return this.einddatumWerkingField;
            }
            set {
                this.einddatumWerkingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=false)]
        public Vervalredene vervalreden {
            get {
                return this.vervalredenField;
            }
            set {
                this.vervalredenField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=false)]
        public Datume datumPublicatie {
            get {
                return this.datumPublicatieField;
            }
            set {
                this.datumPublicatieField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=false)]
        public Datume datumVerzending {
            get {
                return this.datumVerzendingField;
            }
            set {
                this.datumVerzendingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=false)]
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
        public BSLbasis[] historieMaterieel {
            get {
                return this.historieMaterieelField;
            }
            set {
                this.historieMaterieelField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("historieFormeel")]
        public BSLbasis[] historieFormeel {
            get {
                return this.historieFormeelField;
            }
            set {
                this.historieFormeelField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=false)]
        public BSLZAKbasis isUitkomstVan {
            get {
                return this.isUitkomstVanField;
            }
            set {
                this.isUitkomstVanField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("isVastgelegdIn", IsNullable=false)]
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
        public string sleutelSynchronisatie {
            get {
                return this.sleutelSynchronisatieField;
            }
            set {
                this.sleutelSynchronisatieField = value;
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
        public OEHMDWVRAbasisScope scope {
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
