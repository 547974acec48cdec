namespace Dorneno.Integrations.StUF.LVO.v0312.BevoegdGezag
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    public partial class AlarminstallatieGrp {
        
        private ALARMIAlgemeen aLARMIAlgemeenField;

        /// <remarks/>
        public ALARMIAlgemeen ALARMIAlgemeen {
            get {
                return this.aLARMIAlgemeenField;
            }
            set {
                this.aLARMIAlgemeenField = value;
            }
        }
    }
}
