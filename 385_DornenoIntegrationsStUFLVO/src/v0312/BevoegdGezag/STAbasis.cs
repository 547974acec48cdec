#pragma warning disable 1591

namespace Dorneno.Integrations.StUF.LVO.v0312.BevoegdGezag {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="STA-basis", Namespace="http://www.egem.nl/StUF/sector/zkn/0310")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(STAkerngegevensKennisgeving))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(STAkerngegevens))]
    public partial class STAbasis {
        
        private Dorneno.Integrations.StUF.LVO.v0312.BevoegdGezag.Volgnummere sttvolgnummerField;
        
        private Dorneno.Integrations.StUF.LVO.v0312.BevoegdGezag.Omschrijvinge sttomschrijvingField;
        
        private Dorneno.Integrations.StUF.LVO.v0312.BevoegdGezag.Toelichtinge toelichtingField;
        
        private Dorneno.Integrations.StUF.LVO.v0312.BevoegdGezag.Tijdstipe datumStatusGezetField;
        
        private Dorneno.Integrations.StUF.LVO.v0312.BevoegdGezag.Indicatiee indicatieLaatsteStatusField;
        
        private Dorneno.Integrations.StUF.LVO.v0312.BevoegdGezag.TijdvakGeldigheid tijdvakGeldigheidField;
        
        private Dorneno.Integrations.StUF.LVO.v0312.BevoegdGezag.Tijdstipe tijdstipRegistratieField;
        
        private Dorneno.Integrations.StUF.LVO.v0312.BevoegdGezag.ExtraElementenExtraElement[] extraElementenField;
        
        private STAbasis[] historieMaterieelField;
        
        private STAbasis historieFormeelField;
        
        private Dorneno.Integrations.StUF.LVO.v0312.BevoegdGezag.STAZAKbasis isVanField;
        
        private Dorneno.Integrations.StUF.LVO.v0312.BevoegdGezag.STABTRbasis isGezetDoorField;
        
        private Dorneno.Integrations.StUF.LVO.v0312.BevoegdGezag.STAEDCbasis[] heeftRelevantField;
        
        private string entiteittypeField;
        
        private string sleutelVerzendendField;
        
        private string sleutelOntvangendField;
        
        private string sleutelGegevensbeheerField;
        
        private Dorneno.Integrations.StUF.LVO.v0312.BevoegdGezag.NoValue noValueField;
        
        private bool noValueFieldSpecified;
        
        private Dorneno.Integrations.StUF.LVO.v0312.BevoegdGezag.VRGVRGkennisgevingScope scopeField;
        
        private bool scopeFieldSpecified;
        
        private Dorneno.Integrations.StUF.LVO.v0312.BevoegdGezag.Verwerkingssoort verwerkingssoortField;
        
        private bool verwerkingssoortFieldSpecified;
        
        public STAbasis() {
            this.entiteittypeField = "STA";
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("stt.volgnummer", IsNullable=true)]
        public Dorneno.Integrations.StUF.LVO.v0312.BevoegdGezag.Volgnummere sttvolgnummer {
            get {
                return this.sttvolgnummerField;
            }
            set {
                this.sttvolgnummerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("stt.omschrijving", IsNullable=true)]
        public Dorneno.Integrations.StUF.LVO.v0312.BevoegdGezag.Omschrijvinge sttomschrijving {
            get {
                return this.sttomschrijvingField;
            }
            set {
                this.sttomschrijvingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public Dorneno.Integrations.StUF.LVO.v0312.BevoegdGezag.Toelichtinge toelichting {
            get {
                return this.toelichtingField;
            }
            set {
                this.toelichtingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public Dorneno.Integrations.StUF.LVO.v0312.BevoegdGezag.Tijdstipe datumStatusGezet {
            get {
                return this.datumStatusGezetField;
            }
            set {
                this.datumStatusGezetField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public Dorneno.Integrations.StUF.LVO.v0312.BevoegdGezag.Indicatiee indicatieLaatsteStatus {
            get {
                return this.indicatieLaatsteStatusField;
            }
            set {
                this.indicatieLaatsteStatusField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/StUF0301")]
        public Dorneno.Integrations.StUF.LVO.v0312.BevoegdGezag.TijdvakGeldigheid tijdvakGeldigheid {
            get {
                return this.tijdvakGeldigheidField;
            }
            set {
                this.tijdvakGeldigheidField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/StUF0301", IsNullable=true)]
        public Dorneno.Integrations.StUF.LVO.v0312.BevoegdGezag.Tijdstipe tijdstipRegistratie {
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
        public Dorneno.Integrations.StUF.LVO.v0312.BevoegdGezag.ExtraElementenExtraElement[] extraElementen {
            get {
                return this.extraElementenField;
            }
            set {
                this.extraElementenField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("historieMaterieel")]
        public STAbasis[] historieMaterieel {
            get {
                return this.historieMaterieelField;
            }
            set {
                this.historieMaterieelField = value;
            }
        }
        
        /// <remarks/>
        public STAbasis historieFormeel {
            get {
                return this.historieFormeelField;
            }
            set {
                this.historieFormeelField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public Dorneno.Integrations.StUF.LVO.v0312.BevoegdGezag.STAZAKbasis isVan {
            get {
                return this.isVanField;
            }
            set {
                this.isVanField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public Dorneno.Integrations.StUF.LVO.v0312.BevoegdGezag.STABTRbasis isGezetDoor {
            get {
                return this.isGezetDoorField;
            }
            set {
                this.isGezetDoorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("heeftRelevant", IsNullable=true)]
        public Dorneno.Integrations.StUF.LVO.v0312.BevoegdGezag.STAEDCbasis[] heeftRelevant {
            get {
                return this.heeftRelevantField;
            }
            set {
                this.heeftRelevantField = value;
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
        public Dorneno.Integrations.StUF.LVO.v0312.BevoegdGezag.NoValue noValue {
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
        public Dorneno.Integrations.StUF.LVO.v0312.BevoegdGezag.VRGVRGkennisgevingScope scope {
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
        public Dorneno.Integrations.StUF.LVO.v0312.BevoegdGezag.Verwerkingssoort verwerkingssoort {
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

#pragma warning restore 1591
