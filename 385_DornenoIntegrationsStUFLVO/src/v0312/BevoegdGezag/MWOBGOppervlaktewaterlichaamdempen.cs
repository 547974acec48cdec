namespace Dorneno.Integrations.StUF.LVO.v0312.BevoegdGezag {
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.81.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    public class MWOBGOppervlaktewaterlichaamdempen {
        
        private XXXOmschrijving100e[] typeDempingField;
        
        private OmvangWaardeWater lengteDempingField;
        
        private OmvangWaardeWater[] omvangDempingField;
        
        private XXXOmschrijving750e omschrijvingMaterialenField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("typeDemping")]
        public XXXOmschrijving100e[] typeDemping {
            get {
                return this.typeDempingField;
            }
            set {
                this.typeDempingField = value;
            }
        }
        
        /// <remarks/>
        public OmvangWaardeWater lengteDemping {
            get {
                return this.lengteDempingField;
            }
            set {
                this.lengteDempingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("omvangDemping")]
        public OmvangWaardeWater[] omvangDemping {
            get {
                return this.omvangDempingField;
            }
            set {
                this.omvangDempingField = value;
            }
        }
        
        /// <remarks/>
        public XXXOmschrijving750e omschrijvingMaterialen {
            get {
                return this.omschrijvingMaterialenField;
            }
            set {
                this.omschrijvingMaterialenField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("extraElement")]
        [System.Xml.Serialization.XmlArrayAttribute(Namespace="http://www.egem.nl/StUF/StUF0301")]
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
