namespace Dorneno.Integrations.StUFDCR.Handler.OntvangSynchroon {
    using System.Xml.Serialization;
    using System;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DCSBTRr))]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="DCSBTR-basis", Namespace="http://www.kinggemeenten.nl/StUF/sector/dcr/0310")]
    public partial class DCSBTRbasis : object, System.ComponentModel.INotifyPropertyChanged {
        
        private BTRdcr gerelateerdeField;
        
        private string aardField;
        
        private DCSBTRBTRbasis heeftContactpersoonField;
        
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

        public bool ShouldSerializeheeftContactpersoon() {
            return this.heeftContactpersoon != null;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public BTRdcr gerelateerde {
            get {
                return this.gerelateerdeField;
            }
            set {
                this.gerelateerdeField = value;
                this.RaisePropertyChanged("gerelateerde");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public string aard {
            get {
                return this.aardField;
            }
            set {
                this.aardField = value;
                this.RaisePropertyChanged("aard");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public DCSBTRBTRbasis heeftContactpersoon {
            get {
                return this.heeftContactpersoonField;
            }
            set {
                this.heeftContactpersoonField = value;
                this.RaisePropertyChanged("heeftContactpersoon");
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
                this.RaisePropertyChanged("entiteittype");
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
                this.RaisePropertyChanged("sleutelVerzendend");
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
                this.RaisePropertyChanged("sleutelOntvangend");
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
                this.RaisePropertyChanged("sleutelGegevensbeheer");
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
                this.RaisePropertyChanged("sleutelSynchronisatie");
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
                this.RaisePropertyChanged("noValue");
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
                this.RaisePropertyChanged("noValueSpecified");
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
                this.RaisePropertyChanged("scope");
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
                this.RaisePropertyChanged("scopeSpecified");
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
                this.RaisePropertyChanged("verwerkingssoort");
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
                this.RaisePropertyChanged("verwerkingssoortSpecified");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.egem.nl/StUF/StUF0301")]
    public partial class Fo02Bericht : object, System.ComponentModel.INotifyPropertyChanged {
        
        private Fo02BerichtStuurgegevens stuurgegevensField;
        
        private Foutbericht bodyField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public Fo02BerichtStuurgegevens stuurgegevens {
            get {
                return this.stuurgegevensField;
            }
            set {
                this.stuurgegevensField = value;
                this.RaisePropertyChanged("stuurgegevens");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public Foutbericht body {
            get {
                return this.bodyField;
            }
            set {
                this.bodyField = value;
                this.RaisePropertyChanged("body");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.egem.nl/StUF/StUF0301")]
    public partial class Fo02BerichtStuurgegevens : Stuurgegevens {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StuurgegevensLk05))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StuurgegevensLk04))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StuurgegevensLk03))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StuurgegevensLk02Lk06))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StuurgegevensLk02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StuurgegevensLk01Lk05))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StuurgegevensLk06))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StuurgegevensLa14))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StuurgegevensLa13))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StuurgegevensLa12))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StuurgegevensLa11))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StuurgegevensLa10))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StuurgegevensLa09))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StuurgegevensLa08))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StuurgegevensLa07))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StuurgegevensLa06))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StuurgegevensLa05))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StuurgegevensLa04))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StuurgegevensLa03))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StuurgegevensLa02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StuurgegevensLa01))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StuurgegevensDu02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StuurgegevensleverDocumentcreatieResultaatDu02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StuurgegevensDu01))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StuurgegevensDi01))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StuurgegevensverstrekDocumentcreatieResultaatDi01))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StuurgegevensLk01))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StuurgegevensSh04))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StuurgegevensSh03))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StuurgegevensSh02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StuurgegevensSh01))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StuurgegevensSa04))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StuurgegevensSa03))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StuurgegevensLv01))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StuurgegevensSa01))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StuurgegevensLv14))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StuurgegevensLv13))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StuurgegevensLv12))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StuurgegevensLv11))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StuurgegevensLv10))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StuurgegevensLv09))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StuurgegevensSa02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StuurgegevensLv08))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StuurgegevensLv07))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StuurgegevensLv06))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StuurgegevensLv05))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StuurgegevensLv04))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StuurgegevensLv03))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StuurgegevensLv02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StuurgegevensDi02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StuurgegevensverzoekHervattenDocumentcreatieDi02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StuurgegevensverzoekStartenDocumentcreatieDi02))]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/StUF0301")]
    public partial class Stuurgegevens : object, System.ComponentModel.INotifyPropertyChanged {
        
        private Berichtcode berichtcodeField;
        
        private Systeem zenderField;
        
        private Systeem ontvangerField;
        
        private string referentienummerField;
        
        private string tijdstipBerichtField;
        
        private string crossRefnummerField;
        
        private string entiteittypeField;
        
        private string functieField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public Berichtcode berichtcode {
            get {
                return this.berichtcodeField;
            }
            set {
                this.berichtcodeField = value;
                this.RaisePropertyChanged("berichtcode");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public Systeem zender {
            get {
                return this.zenderField;
            }
            set {
                this.zenderField = value;
                this.RaisePropertyChanged("zender");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public Systeem ontvanger {
            get {
                return this.ontvangerField;
            }
            set {
                this.ontvangerField = value;
                this.RaisePropertyChanged("ontvanger");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string referentienummer {
            get {
                return this.referentienummerField;
            }
            set {
                this.referentienummerField = value;
                this.RaisePropertyChanged("referentienummer");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string tijdstipBericht {
            get {
                return this.tijdstipBerichtField;
            }
            set {
                this.tijdstipBerichtField = value;
                this.RaisePropertyChanged("tijdstipBericht");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string crossRefnummer {
            get {
                return this.crossRefnummerField;
            }
            set {
                this.crossRefnummerField = value;
                this.RaisePropertyChanged("crossRefnummer");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string entiteittype {
            get {
                return this.entiteittypeField;
            }
            set {
                this.entiteittypeField = value;
                this.RaisePropertyChanged("entiteittype");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string functie {
            get {
                return this.functieField;
            }
            set {
                this.functieField = value;
                this.RaisePropertyChanged("functie");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/StUF0301")]
    public partial class Systeem : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string organisatieField;
        
        private string applicatieField;
        
        private string administratieField;
        
        private string gebruikerField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string organisatie {
            get {
                return this.organisatieField;
            }
            set {
                this.organisatieField = value;
                this.RaisePropertyChanged("organisatie");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string applicatie {
            get {
                return this.applicatieField;
            }
            set {
                this.applicatieField = value;
                this.RaisePropertyChanged("applicatie");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string administratie {
            get {
                return this.administratieField;
            }
            set {
                this.administratieField = value;
                this.RaisePropertyChanged("administratie");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string gebruiker {
            get {
                return this.gebruikerField;
            }
            set {
                this.gebruikerField = value;
                this.RaisePropertyChanged("gebruiker");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/StUF0301")]
    public partial class FoutdetailsXML : object, System.ComponentModel.INotifyPropertyChanged {
        
        private System.Xml.XmlElement[] anyField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=0)]
        public System.Xml.XmlElement[] Any {
            get {
                return this.anyField;
            }
            set {
                this.anyField = value;
                this.RaisePropertyChanged("Any");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
