namespace Dorneno.Integrations.StUF.LVO.v0311.LandelijkeVoorziening {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SDCkerngegevensKennisgeving))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SDCkennisgeving))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SDCkerngegevens))]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="SDC-basis", Namespace="http://www.egem.nl/StUF/sector/zkn/0310")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SDCbasis {
        private DocumentIdentificatiee identificatieField;
        private Omschrijvinge dctomschrijvingField;
        private Omschrijvinge dctomschrijvingGeneriekField;
        private Omschrijvinge dctcategorieField;
        private Datume creatiedatumField;
        private Datume ontvangstdatumField;
        private DocumentTitele titelField;
        private Toelichtinge beschrijvingField;
        private Datume verzenddatumField;
        private VertrouwelijkAanduidinge vertrouwelijkAanduidingField;
        private DocumentAuteure auteurField;
        private TijdvakGeldigheid tijdvakGeldigheidField;
        private Tijdstipe tijdstipRegistratieField;
        private ExtraElementenExtraElement[] extraElementenField;
        private SDCbasis[] historieMaterieelField;
        private SDCbasis historieFormeelField;
        private SDCEDCbasis[] omvatField;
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
        
        public SDCbasis() {
            this.entiteittypeField = "SDC";
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public DocumentIdentificatiee identificatie {
            get {
                return this.identificatieField;
            }
            set {
                this.identificatieField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("dct.omschrijving", IsNullable=true)]
        public Omschrijvinge dctomschrijving {
            get {
                return this.dctomschrijvingField;
            }
            set {
                this.dctomschrijvingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("dct.omschrijvingGeneriek", IsNullable=true)]
        public Omschrijvinge dctomschrijvingGeneriek {
            get {
                return this.dctomschrijvingGeneriekField;
            }
            set {
                this.dctomschrijvingGeneriekField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("dct.categorie", IsNullable=true)]
        public Omschrijvinge dctcategorie {
            get {
                return this.dctcategorieField;
            }
            set {
                this.dctcategorieField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public Datume creatiedatum {
            get {
                return this.creatiedatumField;
            }
            set {
                this.creatiedatumField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public Datume ontvangstdatum {
            get {
                return this.ontvangstdatumField;
            }
            set {
                this.ontvangstdatumField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public DocumentTitele titel {
            get {
                return this.titelField;
            }
            set {
                this.titelField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public Toelichtinge beschrijving {
            get {
                return this.beschrijvingField;
            }
            set {
                this.beschrijvingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public Datume verzenddatum {
            get {
                return this.verzenddatumField;
            }
            set {
                this.verzenddatumField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public VertrouwelijkAanduidinge vertrouwelijkAanduiding {
            get {
                return this.vertrouwelijkAanduidingField;
            }
            set {
                this.vertrouwelijkAanduidingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public DocumentAuteure auteur {
            get {
                return this.auteurField;
            }
            set {
                this.auteurField = value;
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
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/StUF0301", IsNullable=true)]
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
        public SDCbasis[] historieMaterieel {
            get {
                return this.historieMaterieelField;
            }
            set {
                this.historieMaterieelField = value;
            }
        }
        
        public SDCbasis historieFormeel {
            get {
                return this.historieFormeelField;
            }
            set {
                this.historieFormeelField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("omvat", IsNullable=true)]
        public SDCEDCbasis[] omvat {
            get {
                return this.omvatField;
            }
            set {
                this.omvatField = value;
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
        public VRGVRGkennisgevingScope scope {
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
