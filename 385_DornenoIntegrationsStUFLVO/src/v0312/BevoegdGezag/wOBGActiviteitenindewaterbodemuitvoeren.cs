namespace Dorneno.Integrations.StUF.LVO.v0312.BevoegdGezag {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    public partial class WOBGActiviteitenindewaterbodemuitvoeren {
        
        private AanvraagWaardeDataType hoeveelheidTeVerwijderenField;
        
        private AanvraagWaardeDataType lengteTeBaggerenOppervlakField;
        
        private AanvraagWaardeDataType breedteTeBaggerenOppervlakField;
        
        private XXXOmschrijving50e[] typeBestemmingBaggerspecieField;
        
        private XXXOmschrijving150e typeBestemmingBaggerspecie_otherField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        /// <remarks/>
        public AanvraagWaardeDataType hoeveelheidTeVerwijderen {
            get {
                return this.hoeveelheidTeVerwijderenField;
            }
            set {
                this.hoeveelheidTeVerwijderenField = value;
            }
        }
        
        /// <remarks/>
        public AanvraagWaardeDataType lengteTeBaggerenOppervlak {
            get {
                return this.lengteTeBaggerenOppervlakField;
            }
            set {
                this.lengteTeBaggerenOppervlakField = value;
            }
        }
        
        /// <remarks/>
        public AanvraagWaardeDataType breedteTeBaggerenOppervlak {
            get {
                return this.breedteTeBaggerenOppervlakField;
            }
            set {
                this.breedteTeBaggerenOppervlakField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("typeBestemmingBaggerspecie")]
        public XXXOmschrijving50e[] typeBestemmingBaggerspecie {
            get {
                return this.typeBestemmingBaggerspecieField;
            }
            set {
                this.typeBestemmingBaggerspecieField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving150e typeBestemmingBaggerspecie_other {
            get {
                return this.typeBestemmingBaggerspecie_otherField;
            }
            set {
                this.typeBestemmingBaggerspecie_otherField = value;
            }
        }
        
        /// <remarks/>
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
