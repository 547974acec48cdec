#pragma warning disable 1591

namespace Dorneno.Integrations.StUF.LVO.v0311.LandelijkeVoorziening {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0311")]
    public partial class MILIEUHabitatrichtlijngebied {
        
        private XXXOmschrijving20e inrichtingNabijHabitatrichtlijngebiedField;
        
        private XXXNonNegativeInteger10e habitatrichtlijngebiedAfstandField;
        
        private XXXOmschrijving150e habitatrichtlijngebiedNaamField;
        
        private XXXOmschrijving750e habitatrichtlijnGevolgenBeschrijvingField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        /// <remarks/>
        public XXXOmschrijving20e InrichtingNabijHabitatrichtlijngebied {
            get {
                return this.inrichtingNabijHabitatrichtlijngebiedField;
            }
            set {
                this.inrichtingNabijHabitatrichtlijngebiedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXNonNegativeInteger10e HabitatrichtlijngebiedAfstand {
            get {
                return this.habitatrichtlijngebiedAfstandField;
            }
            set {
                this.habitatrichtlijngebiedAfstandField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving150e HabitatrichtlijngebiedNaam {
            get {
                return this.habitatrichtlijngebiedNaamField;
            }
            set {
                this.habitatrichtlijngebiedNaamField = value;
            }
        }
        
        /// <remarks/>
        public XXXOmschrijving750e HabitatrichtlijnGevolgenBeschrijving {
            get {
                return this.habitatrichtlijnGevolgenBeschrijvingField;
            }
            set {
                this.habitatrichtlijnGevolgenBeschrijvingField = value;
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
