namespace Dorneno.Integrations.StUF.LVO.v0312.LandelijkeVoorziening {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    public partial class GEBRUIInstallaties {
        
        private XXXOmschrijving50e[] brandveiligheidinstallatiesField;
        
        private XXXOmschrijving50e doormeldingBrandmeldinstallatieField;
        
        private XXXOmschrijving100e detectieBrandmeldinstallatieField;
        
        private XXXOmschrijving100e[] andereBrandveiligheidinstallatiesField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Brandveiligheidinstallaties")]
        public XXXOmschrijving50e[] Brandveiligheidinstallaties {
            get {
                return this.brandveiligheidinstallatiesField;
            }
            set {
                this.brandveiligheidinstallatiesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving50e DoormeldingBrandmeldinstallatie {
            get {
                return this.doormeldingBrandmeldinstallatieField;
            }
            set {
                this.doormeldingBrandmeldinstallatieField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving100e DetectieBrandmeldinstallatie {
            get {
                return this.detectieBrandmeldinstallatieField;
            }
            set {
                this.detectieBrandmeldinstallatieField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("AndereBrandveiligheidinstallaties", IsNullable=true)]
        public XXXOmschrijving100e[] AndereBrandveiligheidinstallaties {
            get {
                return this.andereBrandveiligheidinstallatiesField;
            }
            set {
                this.andereBrandveiligheidinstallatiesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArray(Namespace="http://www.egem.nl/StUF/StUF0301")]
        [System.Xml.Serialization.XmlArrayItem("extraElement")]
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
