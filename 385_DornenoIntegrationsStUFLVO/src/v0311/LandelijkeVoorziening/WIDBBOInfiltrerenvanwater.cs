namespace Dorneno.Integrations.StUF.LVO.v0311.LandelijkeVoorziening {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0311")]
    public class WIDBBOInfiltrerenvanwater {
        
        private AanvraagTijdWaardeDataType[] maxHoeveelheidWaterInBodemInTijdField;
        
        private AanvraagWaardeDataType totaalMaxInfiltrerenField;
        
        private XXXOmschrijving20e[] typeInfiltratieField;
        
        private ExtraElementenExtraElement[] extraElementenField;

        [System.Xml.Serialization.XmlElementAttribute("maxHoeveelheidWaterInBodemInTijd")]
        public AanvraagTijdWaardeDataType[] maxHoeveelheidWaterInBodemInTijd {
            get {
                return this.maxHoeveelheidWaterInBodemInTijdField;
            }
            set {
                this.maxHoeveelheidWaterInBodemInTijdField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public AanvraagWaardeDataType totaalMaxInfiltreren {
            get {
                return this.totaalMaxInfiltrerenField;
            }
            set {
                this.totaalMaxInfiltrerenField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("typeInfiltratie")]
        public XXXOmschrijving20e[] typeInfiltratie {
            get {
                return this.typeInfiltratieField;
            }
            set {
                this.typeInfiltratieField = value;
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
