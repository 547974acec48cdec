namespace Dorneno.Integrations.StUF.LVO.v0312.BevoegdGezag {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    public class MilieuGrp {
        
        private MILIEURubriek[] mILIEURubriekField;
        
        [System.Xml.Serialization.XmlElementAttribute("MILIEURubriek")]
        public MILIEURubriek[] MILIEURubriek {
            get {
                return this.mILIEURubriekField;
            }
            set {
                this.mILIEURubriekField = value;
            }
        }
    }
}
