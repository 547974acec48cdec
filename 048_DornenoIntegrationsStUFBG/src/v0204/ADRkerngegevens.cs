namespace Dorneno.Integrations.StUF.BG.v0204 {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="ADR-kerngegevens", Namespace="http://www.egem.nl/StUF/sector/bg/0204")]
    public class ADRkerngegevens {
        
        private ADRkerngegevensAdresBuitenland1 adresBuitenland1Field;
        
        private ADRkerngegevensAdresBuitenland2 adresBuitenland2Field;
        
        private ADRkerngegevensAdresBuitenland3 adresBuitenland3Field;
        
        private ADRkerngegevensLandcode landcodeField;
        
        private ADRkerngegevensPostcode postcodeField;
        
        private ADRkerngegevensWoonplaatsnaam woonplaatsnaamField;
        
        private ADRkerngegevensPostbusnummer postbusnummerField;
        
        private ADRkerngegevensAntwoordnummer antwoordnummerField;
        
        private ADRkerngegevensStraatnaam straatnaamField;
        
        private ADRkerngegevensHuisnummer huisnummerField;
        
        private ADRkerngegevensHuisletter huisletterField;
        
        private ADRkerngegevensHuisnummertoevoeging huisnummertoevoegingField;
        
        private ADRkerngegevensAanduidingBijHuisnummer aanduidingBijHuisnummerField;
        
        private ADRkerngegevensLocatieomschrijving locatieomschrijvingField;
        
        private ADRkerngegevensLocatieadresnummer locatieadresnummerField;
        
        private ADRkerngegevensGemeentecode gemeentecodeField;
        
        private string soortEntiteitField;
        
        private string sleutelVerzendendField;
        
        private string sleutelOntvangendField;
        
        private string sleutelGegevensbeheerField;
        
        private Verwerkingssoort verwerkingssoortField;

        private bool verwerkingssoortFieldSpecified;
        
        private NoValue noValueField;

        private bool noValueFieldSpecified;
        
        public ADRkerngegevens() {
            this.soortEntiteitField = "F";
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/sector/bg/0204", IsNullable=false)]
        public ADRkerngegevensAdresBuitenland1 adresBuitenland1 {
            get {
                return this.adresBuitenland1Field;
            }
            set {
                this.adresBuitenland1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/sector/bg/0204", IsNullable=false)]
        public ADRkerngegevensAdresBuitenland2 adresBuitenland2 {
            get {
                return this.adresBuitenland2Field;
            }
            set {
                this.adresBuitenland2Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/sector/bg/0204", IsNullable=false)]
        public ADRkerngegevensAdresBuitenland3 adresBuitenland3 {
            get {
                return this.adresBuitenland3Field;
            }
            set {
                this.adresBuitenland3Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/sector/bg/0204", IsNullable=false)]
        public ADRkerngegevensLandcode landcode {
            get {
                return this.landcodeField;
            }
            set {
                this.landcodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/sector/bg/0204", IsNullable=false)]
        public ADRkerngegevensPostcode postcode {
            get {
                return this.postcodeField;
            }
            set {
                this.postcodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/sector/bg/0204", IsNullable=false)]
        public ADRkerngegevensWoonplaatsnaam woonplaatsnaam {
            get {
                return this.woonplaatsnaamField;
            }
            set {
                this.woonplaatsnaamField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/sector/bg/0204", IsNullable=false)]
        public ADRkerngegevensPostbusnummer postbusnummer {
            get {
                return this.postbusnummerField;
            }
            set {
                this.postbusnummerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/sector/bg/0204", IsNullable=false)]
        public ADRkerngegevensAntwoordnummer antwoordnummer {
            get {
                return this.antwoordnummerField;
            }
            set {
                this.antwoordnummerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/sector/bg/0204", IsNullable=false)]
        public ADRkerngegevensStraatnaam straatnaam {
            get {
                return this.straatnaamField;
            }
            set {
                this.straatnaamField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/sector/bg/0204", IsNullable=false)]
        public ADRkerngegevensHuisnummer huisnummer {
            get {
                return this.huisnummerField;
            }
            set {
                this.huisnummerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/sector/bg/0204", IsNullable=false)]
        public ADRkerngegevensHuisletter huisletter {
            get {
                return this.huisletterField;
            }
            set {
                this.huisletterField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/sector/bg/0204", IsNullable=false)]
        public ADRkerngegevensHuisnummertoevoeging huisnummertoevoeging {
            get {
                return this.huisnummertoevoegingField;
            }
            set {
                this.huisnummertoevoegingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/sector/bg/0204", IsNullable=false)]
        public ADRkerngegevensAanduidingBijHuisnummer aanduidingBijHuisnummer {
            get {
                return this.aanduidingBijHuisnummerField;
            }
            set {
                this.aanduidingBijHuisnummerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/sector/bg/0204", IsNullable=false)]
        public ADRkerngegevensLocatieomschrijving locatieomschrijving {
            get {
                return this.locatieomschrijvingField;
            }
            set {
                this.locatieomschrijvingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/sector/bg/0204", IsNullable=false)]
        public ADRkerngegevensLocatieadresnummer locatieadresnummer {
            get {
                return this.locatieadresnummerField;
            }
            set {
                this.locatieadresnummerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/sector/bg/0204", IsNullable=false)]
        public ADRkerngegevensGemeentecode gemeentecode {
            get {
                return this.gemeentecodeField;
            }
            set {
                this.gemeentecodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string soortEntiteit {
            get {
                return this.soortEntiteitField;
            }
            set {
                this.soortEntiteitField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0204")]
        public string sleutelVerzendend {
            get {
                return this.sleutelVerzendendField;
            }
            set {
                this.sleutelVerzendendField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0204")]
        public string sleutelOntvangend {
            get {
                return this.sleutelOntvangendField;
            }
            set {
                this.sleutelOntvangendField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0204")]
        public string sleutelGegevensbeheer {
            get {
                return this.sleutelGegevensbeheerField;
            }
            set {
                this.sleutelGegevensbeheerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0204")]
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
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0204")]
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
    }
}
