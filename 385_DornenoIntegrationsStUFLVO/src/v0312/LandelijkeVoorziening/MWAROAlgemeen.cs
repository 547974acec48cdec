#pragma warning disable 1591

namespace Dorneno.Integrations.StUF.LVO.v0312.LandelijkeVoorziening {
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    public partial class MWAROAlgemeen {
        
        private XXXOmschrijving50e[] soortWerkzaamhedenField;
        
        private XXXOmschrijving20e eerdereMeldingWijzigenField;
        
        private Datume eerdereMeldingDatumField;
        
        private Datume geplandeBeginDatumField;
        
        private XXXOmschrijving150e beginDatumToelichtingField;
        
        private Datume teVerwachtenEindDatumField;
        
        private XXXOmschrijving150e eindDatumToelichtingField;
        
        private XXXOmschrijving50e naamOppervlaktewaterlichaamField;
        
        private XXXOmschrijving750e aardActiviteitOfWerkzaamheidField;
        
        private XXXOmschrijving750e redenActiviteitOfWerkzaamheidField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("soortWerkzaamheden")]
        public XXXOmschrijving50e[] soortWerkzaamheden {
            get {
                return this.soortWerkzaamhedenField;
            }
            set {
                this.soortWerkzaamhedenField = value;
            }
        }
        
        /// <remarks/>
        public XXXOmschrijving20e eerdereMeldingWijzigen {
            get {
                return this.eerdereMeldingWijzigenField;
            }
            set {
                this.eerdereMeldingWijzigenField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public Datume eerdereMeldingDatum {
            get {
                return this.eerdereMeldingDatumField;
            }
            set {
                this.eerdereMeldingDatumField = value;
            }
        }
        
        /// <remarks/>
        public Datume geplandeBeginDatum {
            get {
                return this.geplandeBeginDatumField;
            }
            set {
                this.geplandeBeginDatumField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving150e beginDatumToelichting {
            get {
                return this.beginDatumToelichtingField;
            }
            set {
                this.beginDatumToelichtingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public Datume teVerwachtenEindDatum {
            get {
                return this.teVerwachtenEindDatumField;
            }
            set {
                this.teVerwachtenEindDatumField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving150e eindDatumToelichting {
            get {
                return this.eindDatumToelichtingField;
            }
            set {
                this.eindDatumToelichtingField = value;
            }
        }
        
        /// <remarks/>
        public XXXOmschrijving50e naamOppervlaktewaterlichaam {
            get {
                return this.naamOppervlaktewaterlichaamField;
            }
            set {
                this.naamOppervlaktewaterlichaamField = value;
            }
        }
        
        /// <remarks/>
        public XXXOmschrijving750e aardActiviteitOfWerkzaamheid {
            get {
                return this.aardActiviteitOfWerkzaamheidField;
            }
            set {
                this.aardActiviteitOfWerkzaamheidField = value;
            }
        }
        
        /// <remarks/>
        public XXXOmschrijving750e redenActiviteitOfWerkzaamheid {
            get {
                return this.redenActiviteitOfWerkzaamheidField;
            }
            set {
                this.redenActiviteitOfWerkzaamheidField = value;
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
    }
}

#pragma warning restore 1591
