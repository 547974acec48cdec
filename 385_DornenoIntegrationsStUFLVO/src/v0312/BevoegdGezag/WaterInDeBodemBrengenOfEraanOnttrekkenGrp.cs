namespace Dorneno.Integrations.StUF.LVO.v0312.BevoegdGezag {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    public class WaterInDeBodemBrengenOfEraanOnttrekkenGrp {
        
        private WIDBBOAlgemeen wIDBBOAlgemeenField;
        
        private WIDBBOOntrekkenvangrondwater wIDBBOOntrekkenvangrondwaterField;
        
        private WIDBBOInfiltrerenvanwater wIDBBOInfiltrerenvanwaterField;
        
        private WIDBBOBodemenergiesysteem wIDBBOBodemenergiesysteemField;
        
        private WIDBBOOverzichtInfiltratieputten[] wIDBBOOverzichtInfiltratieputtenField;
        
        private WIDBBOOverzichtOnttrekkingsputten[] wIDBBOOverzichtOnttrekkingsputtenField;
        
        /// <remarks/>
        public WIDBBOAlgemeen WIDBBOAlgemeen {
            get {
                return this.wIDBBOAlgemeenField;
            }
            set {
                this.wIDBBOAlgemeenField = value;
            }
        }
        
        /// <remarks/>
        public WIDBBOOntrekkenvangrondwater WIDBBOOntrekkenvangrondwater {
            get {
                return this.wIDBBOOntrekkenvangrondwaterField;
            }
            set {
                this.wIDBBOOntrekkenvangrondwaterField = value;
            }
        }
        
        /// <remarks/>
        public WIDBBOInfiltrerenvanwater WIDBBOInfiltrerenvanwater {
            get {
                return this.wIDBBOInfiltrerenvanwaterField;
            }
            set {
                this.wIDBBOInfiltrerenvanwaterField = value;
            }
        }
        
        /// <remarks/>
        public WIDBBOBodemenergiesysteem WIDBBOBodemenergiesysteem {
            get {
                return this.wIDBBOBodemenergiesysteemField;
            }
            set {
                this.wIDBBOBodemenergiesysteemField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("WIDBBOOverzichtInfiltratieputten")]
        public WIDBBOOverzichtInfiltratieputten[] WIDBBOOverzichtInfiltratieputten {
            get {
                return this.wIDBBOOverzichtInfiltratieputtenField;
            }
            set {
                this.wIDBBOOverzichtInfiltratieputtenField = value;
            }
        }
        
        /// <remarks/>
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
