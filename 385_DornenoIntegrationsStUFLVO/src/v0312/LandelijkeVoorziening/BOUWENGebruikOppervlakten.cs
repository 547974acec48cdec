namespace Dorneno.Integrations.StUF.LVO.v0312.LandelijkeVoorziening {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    public partial class BOUWENGebruikOppervlakten {
        
        private oppervlaktePerFunctieGrp[] oppervlakteField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("oppervlakte")]
        public oppervlaktePerFunctieGrp[] oppervlakte {
            get {
                return this.oppervlakteField;
            }
            set {
                this.oppervlakteField = value;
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
