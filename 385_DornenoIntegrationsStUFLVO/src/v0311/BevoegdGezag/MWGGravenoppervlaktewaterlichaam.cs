namespace Dorneno.Integrations.StUF.LVO.v0311.BevoegdGezag {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0311")]
    public partial class MWGGravenoppervlaktewaterlichaam {
        
        private XXXOmschrijving50e[] typeGraafActiviteitField;
        
        private OmvangWaardeWater[] afmetingNieuwTeGravenField;
        
        private OmvangWaardeWater taludNieuwTeGravenField;
        
        private OmvangWaardeWater[] afmetingVerbredingField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        [System.Xml.Serialization.XmlElementAttribute("typeGraafActiviteit")]
        public XXXOmschrijving50e[] typeGraafActiviteit {
            get {
                return this.typeGraafActiviteitField;
            }
            set {
                this.typeGraafActiviteitField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("afmetingNieuwTeGraven", IsNullable=true)]
        public OmvangWaardeWater[] afmetingNieuwTeGraven {
            get {
                return this.afmetingNieuwTeGravenField;
            }
            set {
                this.afmetingNieuwTeGravenField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public OmvangWaardeWater taludNieuwTeGraven {
            get {
                return this.taludNieuwTeGravenField;
            }
            set {
                this.taludNieuwTeGravenField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("afmetingVerbreding", IsNullable=true)]
        public OmvangWaardeWater[] afmetingVerbreding {
            get {
                return this.afmetingVerbredingField;
            }
            set {
                this.afmetingVerbredingField = value;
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
