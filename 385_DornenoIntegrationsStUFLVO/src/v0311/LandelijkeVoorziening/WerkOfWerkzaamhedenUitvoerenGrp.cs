namespace Dorneno.Integrations.StUF.LVO.v0311.LandelijkeVoorziening
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0311")]
    public class WerkOfWerkzaamhedenUitvoerenGrp {
        
        private WOWUWegaanleggenProvincialeweg wOWUWegaanleggenProvincialewegField;
        
        private WOWUOverig wOWUOverigField;
        
        public WOWUWegaanleggenProvincialeweg WOWUWegaanleggenProvincialeweg {
            get {
                return this.wOWUWegaanleggenProvincialewegField;
            }
            set {
                this.wOWUWegaanleggenProvincialewegField = value;
            }
        }
        
        public WOWUOverig WOWUOverig {
            get {
                return this.wOWUOverigField;
            }
            set {
                this.wOWUOverigField = value;
            }
        }
    }
}
