#pragma warning disable 1591

namespace Dorneno.Integrations.StUF.LVO.v0312.LandelijkeVoorziening {
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    public partial class MeldingWaterInDeBodemBrengenOfEraanOnttrekkenGrp {
        
        private MWIDBBAlgemeen mWIDBBAlgemeenField;
        
        private MWIDBBBodemenergiesysteem mWIDBBBodemenergiesysteemField;
        
        private MWIDBBInfiltrerenvanwater mWIDBBInfiltrerenvanwaterField;
        
        private MWIDBBOnttrekkenvangrondwater mWIDBBOnttrekkenvangrondwaterField;
        
        private MWIDBBOverzichtinfiltratieputten[] mWIDBBOverzichtinfiltratieputtenField;
        
        private MWIDBBOverzichtonttrekkingsputten[] mWIDBBOverzichtonttrekkingsputtenField;
        
        /// <remarks/>
        public MWIDBBAlgemeen MWIDBBAlgemeen {
            get {
                return this.mWIDBBAlgemeenField;
            }
            set {
                this.mWIDBBAlgemeenField = value;
            }
        }
        
        /// <remarks/>
        public MWIDBBBodemenergiesysteem MWIDBBBodemenergiesysteem {
            get {
                return this.mWIDBBBodemenergiesysteemField;
            }
            set {
                this.mWIDBBBodemenergiesysteemField = value;
            }
        }
        
        /// <remarks/>
        public MWIDBBInfiltrerenvanwater MWIDBBInfiltrerenvanwater {
            get {
                return this.mWIDBBInfiltrerenvanwaterField;
            }
            set {
                this.mWIDBBInfiltrerenvanwaterField = value;
            }
        }
        
        /// <remarks/>
        public MWIDBBOnttrekkenvangrondwater MWIDBBOnttrekkenvangrondwater {
            get {
                return this.mWIDBBOnttrekkenvangrondwaterField;
            }
            set {
                this.mWIDBBOnttrekkenvangrondwaterField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("MWIDBBOverzichtinfiltratieputten")]
        public MWIDBBOverzichtinfiltratieputten[] MWIDBBOverzichtinfiltratieputten {
            get {
                return this.mWIDBBOverzichtinfiltratieputtenField;
            }
            set {
                this.mWIDBBOverzichtinfiltratieputtenField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("MWIDBBOverzichtonttrekkingsputten")]
        public MWIDBBOverzichtonttrekkingsputten[] MWIDBBOverzichtonttrekkingsputten {
            get {
                return this.mWIDBBOverzichtonttrekkingsputtenField;
            }
            set {
                this.mWIDBBOverzichtonttrekkingsputtenField = value;
            }
        }
    }
}

#pragma warning restore 1591
