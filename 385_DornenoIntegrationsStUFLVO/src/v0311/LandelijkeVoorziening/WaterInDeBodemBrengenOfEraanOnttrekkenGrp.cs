namespace Dorneno.Integrations.StUF.LVO.v0311.LandelijkeVoorziening {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0311")]
    public class WaterInDeBodemBrengenOfEraanOnttrekkenGrp {
        
        private WIDBBOAlgemeen wIDBBOAlgemeenField;
        
        private WIDBBOOntrekkenvangrondwater wIDBBOOntrekkenvangrondwaterField;
        
        private WIDBBOInfiltrerenvanwater wIDBBOInfiltrerenvanwaterField;
        
        private WIDBBOBodemenergiesysteem wIDBBOBodemenergiesysteemField;
        
        private WIDBBOOverzichtInfiltratieputten[] wIDBBOOverzichtInfiltratieputtenField;
        
        private WIDBBOOverzichtOnttrekkingsputten[] wIDBBOOverzichtOnttrekkingsputtenField;

        public WIDBBOAlgemeen WIDBBOAlgemeen {
            get {
                return this.wIDBBOAlgemeenField;
            }
            set {
                this.wIDBBOAlgemeenField = value;
            }
        }

        public WIDBBOOntrekkenvangrondwater WIDBBOOntrekkenvangrondwater {
            get {
                return this.wIDBBOOntrekkenvangrondwaterField;
            }
            set {
                this.wIDBBOOntrekkenvangrondwaterField = value;
            }
        }

        public WIDBBOInfiltrerenvanwater WIDBBOInfiltrerenvanwater {
            get {
                return this.wIDBBOInfiltrerenvanwaterField;
            }
            set {
                this.wIDBBOInfiltrerenvanwaterField = value;
            }
        }

        public WIDBBOBodemenergiesysteem WIDBBOBodemenergiesysteem {
            get {
                return this.wIDBBOBodemenergiesysteemField;
            }
            set {
                this.wIDBBOBodemenergiesysteemField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("WIDBBOOverzichtInfiltratieputten")]
        public WIDBBOOverzichtInfiltratieputten[] WIDBBOOverzichtInfiltratieputten {
            get {
                return this.wIDBBOOverzichtInfiltratieputtenField;
            }
            set {
                this.wIDBBOOverzichtInfiltratieputtenField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("WIDBBOOverzichtOnttrekkingsputten")]
        public WIDBBOOverzichtOnttrekkingsputten[] WIDBBOOverzichtOnttrekkingsputten {
            get {
                return this.wIDBBOOverzichtOnttrekkingsputtenField;
            }
            set {
                this.wIDBBOOverzichtOnttrekkingsputtenField = value;
            }
        }
    }
}
