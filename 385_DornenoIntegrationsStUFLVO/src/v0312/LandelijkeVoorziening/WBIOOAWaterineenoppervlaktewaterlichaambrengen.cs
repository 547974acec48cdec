namespace Dorneno.Integrations.StUF.LVO.v0312.LandelijkeVoorziening {
    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    public class WBIOOAWaterineenoppervlaktewaterlichaambrengen {
        
        private XXXOmschrijving750e noodzaakLozenWaterField;
        
        private XXXOmschrijving30e[] vaststellenHoeveelheidWater_1Field;
        
        private XXXOmschrijving150e vaststellenHoeveelheidWaterotherField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving750e noodzaakLozenWater {
            get {
                return this.noodzaakLozenWaterField;
            }
            set {
                this.noodzaakLozenWaterField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("vaststellenHoeveelheidWater_1")]
        public XXXOmschrijving30e[] vaststellenHoeveelheidWater_1 {
            get {
                return this.vaststellenHoeveelheidWater_1Field;
            }
            set {
                this.vaststellenHoeveelheidWater_1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving150e vaststellenHoeveelheidWaterother {
            get {
                return this.vaststellenHoeveelheidWaterotherField;
            }
            set {
                this.vaststellenHoeveelheidWaterotherField = value;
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
