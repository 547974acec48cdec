namespace Dorneno.Integrations.StUF.LVO.v0312.BevoegdGezag
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    public partial class AGBKenmerkengeslotenbodemenergiesysteem {
        
        private XXXOmschrijving20e individeelOfCollectiefSysteemField;
        
        private XXXOmschrijving20e typeGeslotenBodemenergiesysteemField;
        
        private XXXOmschrijving750e typeGeslotenBodemenergiesysteem_otherField;
        
        private XXXOmschrijving30e[] typeGebouwField;
        
        private XXXOmschrijving750e typeGebouw_otherField;
        
        private XXXOmschrijving750e uitWelkeStoffenCirculatievloeistofField;
        
        private XXXNonNegativeInteger6e lengteBodemlussenField;
        
        private XXXNonNegativeInteger6e diepteBodemlussenField;
        
        private ExtraElementenExtraElement[] extraElementenField;

        /// <remarks/>
        public XXXOmschrijving20e IndivideelOfCollectiefSysteem {
            get {
                return this.individeelOfCollectiefSysteemField;
            }
            set {
                this.individeelOfCollectiefSysteemField = value;
            }
        }
        
        /// <remarks/>
        public XXXOmschrijving20e TypeGeslotenBodemenergiesysteem {
            get {
                return this.typeGeslotenBodemenergiesysteemField;
            }
            set {
                this.typeGeslotenBodemenergiesysteemField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving750e TypeGeslotenBodemenergiesysteem_other {
            get {
                return this.typeGeslotenBodemenergiesysteem_otherField;
            }
            set {
                this.typeGeslotenBodemenergiesysteem_otherField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("TypeGebouw")]
        public XXXOmschrijving30e[] TypeGebouw {
            get {
                return this.typeGebouwField;
            }
            set {
                this.typeGebouwField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving750e TypeGebouw_other {
            get {
                return this.typeGebouw_otherField;
            }
            set {
                this.typeGebouw_otherField = value;
            }
        }
        
        /// <remarks/>
        public XXXOmschrijving750e UitWelkeStoffenCirculatievloeistof {
            get {
                return this.uitWelkeStoffenCirculatievloeistofField;
            }
            set {
                this.uitWelkeStoffenCirculatievloeistofField = value;
            }
        }
        
        /// <remarks/>
        public XXXNonNegativeInteger6e LengteBodemlussen {
            get {
                return this.lengteBodemlussenField;
            }
            set {
                this.lengteBodemlussenField = value;
            }
        }
        
        /// <remarks/>
        public XXXNonNegativeInteger6e DiepteBodemlussen {
            get {
                return this.diepteBodemlussenField;
            }
            set {
                this.diepteBodemlussenField = value;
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
