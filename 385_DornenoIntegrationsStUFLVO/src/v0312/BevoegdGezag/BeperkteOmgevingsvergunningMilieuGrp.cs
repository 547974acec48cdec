namespace Dorneno.Integrations.StUF.LVO.v0312.BevoegdGezag
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    public partial class BeperkteOmgevingsvergunningMilieuGrp {
        
        private BOMActiviteiten bOMActiviteitenField;

        private BOMActiviteiten2 bOMActiviteiten2Field;

        private BOMMeldingAIM bOMMeldingAIMField;

        /// <remarks/>
        public BOMActiviteiten BOMActiviteiten {
            get {
                return this.bOMActiviteitenField;
            }
            set {
                this.bOMActiviteitenField = value;
            }
        }

        /// <remarks/>
        public BOMActiviteiten2 BOMActiviteiten2 {
            get {
                return this.bOMActiviteiten2Field;
            }
            set {
                this.bOMActiviteiten2Field = value;
            }
        }

        /// <remarks/>
        public BOMMeldingAIM BOMMeldingAIM {
            get {
                return this.bOMMeldingAIMField;
            }
            set {
                this.bOMMeldingAIMField = value;
            }
        }
    }
}
