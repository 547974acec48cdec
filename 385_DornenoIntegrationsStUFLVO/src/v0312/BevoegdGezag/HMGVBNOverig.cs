using System.Xml.Serialization;

namespace Dorneno.Integrations.StUF.LVO.v0312.BevoegdGezag {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    public class HMGVBNOverig {
        
        private XXXOmschrijving20e inOfNabijNatura2000gebiedenField;
        
        private XXXOmschrijving150e welkeNatura2000gebiedenField;
        
        private XXXOmschrijving20e inOfNabijBeschermdNatuurmonumentField;
        
        private XXXOmschrijving150e welkeBeschermdeNatuurmonumentenField;
        
        private ExtraElementenExtraElement[] extraElementenField;

        public XXXOmschrijving20e InOfNabijNatura2000gebieden {
            get {
                return this.inOfNabijNatura2000gebiedenField;
            }
            set {
                this.inOfNabijNatura2000gebiedenField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving150e WelkeNatura2000gebieden {
            get {
                return this.welkeNatura2000gebiedenField;
            }
            set {
                this.welkeNatura2000gebiedenField = value;
            }
        }
        
        public XXXOmschrijving20e InOfNabijBeschermdNatuurmonument {
            get {
                return this.inOfNabijBeschermdNatuurmonumentField;
            }
            set {
                this.inOfNabijBeschermdNatuurmonumentField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving150e WelkeBeschermdeNatuurmonumenten {
            get {
                return this.welkeBeschermdeNatuurmonumentenField;
            }
            set {
                this.welkeBeschermdeNatuurmonumentenField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Namespace="http://www.egem.nl/StUF/StUF0301")]
        [System.Xml.Serialization.XmlArrayItemAttribute("extraElement", IsNullable=false)]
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
