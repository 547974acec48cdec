namespace Dorneno.Integrations.StUF.LVO.v0311.LandelijkeVoorziening
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0311")]
    public class WegAanleggenOfVeranderenGrp {
        
        private WAOVWEGEN wAOVWEGENField;
        
        public WAOVWEGEN WAOVWEGEN {
            get {
                return this.wAOVWEGENField;
            }
            set {
                this.wAOVWEGENField = value;
            }
        }
    }
}
