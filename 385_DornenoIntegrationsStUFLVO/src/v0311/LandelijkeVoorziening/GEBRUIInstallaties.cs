#pragma warning disable 1591

namespace Dorneno.Integrations.StUF.LVO.v0311.LandelijkeVoorziening {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0311")]
    public partial class GEBRUIInstallaties {
        
        private XXXOmschrijving50e[] brandveiligheidinstallatiesField;
        
        private XXXOmschrijving50e doormeldingBrandmeldinstallatieField;
        
        private XXXOmschrijving100e detectieBrandmeldinstallatieField;
        
        private XXXOmschrijving100e[] andereBrandveiligheidinstallatiesField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        [System.Xml.Serialization.XmlElementAttribute("Brandveiligheidinstallaties")]
        public XXXOmschrijving50e[] Brandveiligheidinstallaties {
            get {
                return this.brandveiligheidinstallatiesField;
            }
            set {
                this.brandveiligheidinstallatiesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving50e DoormeldingBrandmeldinstallatie {
            get {
                return this.doormeldingBrandmeldinstallatieField;
            }
            set {
                this.doormeldingBrandmeldinstallatieField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving100e DetectieBrandmeldinstallatie {
            get {
                return this.detectieBrandmeldinstallatieField;
            }
            set {
                this.detectieBrandmeldinstallatieField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("AndereBrandveiligheidinstallaties", IsNullable=true)]
        public XXXOmschrijving100e[] AndereBrandveiligheidinstallaties {
            get {
                return this.andereBrandveiligheidinstallatiesField;
            }
            set {
                this.andereBrandveiligheidinstallatiesField = value;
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
    }
}
