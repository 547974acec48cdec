#pragma warning disable 1591

namespace Dorneno.Integrations.StUF.LVO.v0311.BevoegdGezag {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.ComponentModel;
    using System.CodeDom.Compiler;
    
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0311")]
    [GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class GrondwaterbeschermingsgebiedenGrp {
        
        private GRONDWOverig gRONDWOverigField;
        
        private GRONDWConstructies gRONDWConstructiesField;
        
        private GRONDWBegraafplaatsen gRONDWBegraafplaatsenField;
        
        private GRONDWBoorputten gRONDWBoorputtenField;
        
        private GRONDWRoerenvandegrond gRONDWRoerenvandegrondField;
        
        private GRONDWVerkeerenvervoer gRONDWVerkeerenvervoerField;
        
        private GRONDWKamperenenrecreatie gRONDWKamperenenrecreatieField;
        
        private GRONDWLozingindebodem gRONDWLozingindebodemField;
        
        private GRONDWAnderehandelingen gRONDWAnderehandelingenField;
        
        private GRONDWMaatregelen gRONDWMaatregelenField;
        
        private GRONDWOverzichtbaggerspecie[] gRONDWOverzichtbaggerspecieField;
        
        private GRONDWOverzichtboorputten[] gRONDWOverzichtboorputtenField;
        
        private GRONDWOverzichtbouwstoffen[] gRONDWOverzichtbouwstoffenField;
        
        private GRONDWOverzichtmeststoffen[] gRONDWOverzichtmeststoffenField;
        
        private GRONDWOverzichtschadelijkestoffen[] gRONDWOverzichtschadelijkestoffenField;
        
        /// <remarks/>
        public GRONDWOverig GRONDWOverig {
            get {
                return this.gRONDWOverigField;
            }
            set {
                this.gRONDWOverigField = value;
            }
        }
        
        /// <remarks/>
        public GRONDWConstructies GRONDWConstructies {
            get {
                return this.gRONDWConstructiesField;
            }
            set {
                this.gRONDWConstructiesField = value;
            }
        }
        
        /// <remarks/>
        public GRONDWBegraafplaatsen GRONDWBegraafplaatsen {
            get {
                return this.gRONDWBegraafplaatsenField;
            }
            set {
                this.gRONDWBegraafplaatsenField = value;
            }
        }
        
        /// <remarks/>
        public GRONDWBoorputten GRONDWBoorputten {
            get {
                return this.gRONDWBoorputtenField;
            }
            set {
                this.gRONDWBoorputtenField = value;
            }
        }
        
        /// <remarks/>
        public GRONDWRoerenvandegrond GRONDWRoerenvandegrond {
            get {
                return this.gRONDWRoerenvandegrondField;
            }
            set {
                this.gRONDWRoerenvandegrondField = value;
            }
        }
        
        /// <remarks/>
        public GRONDWVerkeerenvervoer GRONDWVerkeerenvervoer {
            get {
                return this.gRONDWVerkeerenvervoerField;
            }
            set {
                this.gRONDWVerkeerenvervoerField = value;
            }
        }
        
        /// <remarks/>
        public GRONDWKamperenenrecreatie GRONDWKamperenenrecreatie {
            get {
                return this.gRONDWKamperenenrecreatieField;
            }
            set {
                this.gRONDWKamperenenrecreatieField = value;
            }
        }
        
        /// <remarks/>
        public GRONDWLozingindebodem GRONDWLozingindebodem {
            get {
                return this.gRONDWLozingindebodemField;
            }
            set {
                this.gRONDWLozingindebodemField = value;
            }
        }
        
        /// <remarks/>
        public GRONDWAnderehandelingen GRONDWAnderehandelingen {
            get {
                return this.gRONDWAnderehandelingenField;
            }
            set {
                this.gRONDWAnderehandelingenField = value;
            }
        }
        
        /// <remarks/>
        public GRONDWMaatregelen GRONDWMaatregelen {
            get {
                return this.gRONDWMaatregelenField;
            }
            set {
                this.gRONDWMaatregelenField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("GRONDWOverzichtbaggerspecie")]
        public GRONDWOverzichtbaggerspecie[] GRONDWOverzichtbaggerspecie {
            get {
                return this.gRONDWOverzichtbaggerspecieField;
            }
            set {
                this.gRONDWOverzichtbaggerspecieField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("GRONDWOverzichtboorputten")]
        public GRONDWOverzichtboorputten[] GRONDWOverzichtboorputten {
            get {
                return this.gRONDWOverzichtboorputtenField;
            }
            set {
                this.gRONDWOverzichtboorputtenField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("GRONDWOverzichtbouwstoffen")]
        public GRONDWOverzichtbouwstoffen[] GRONDWOverzichtbouwstoffen {
            get {
                return this.gRONDWOverzichtbouwstoffenField;
            }
            set {
                this.gRONDWOverzichtbouwstoffenField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("GRONDWOverzichtmeststoffen")]
        public GRONDWOverzichtmeststoffen[] GRONDWOverzichtmeststoffen {
            get {
                return this.gRONDWOverzichtmeststoffenField;
            }
            set {
                this.gRONDWOverzichtmeststoffenField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("GRONDWOverzichtschadelijkestoffen")]
        public GRONDWOverzichtschadelijkestoffen[] GRONDWOverzichtschadelijkestoffen {
            get {
                return this.gRONDWOverzichtschadelijkestoffenField;
            }
            set {
                this.gRONDWOverzichtschadelijkestoffenField = value;
            }
        }
    }
}

#pragma warning restore 1591
