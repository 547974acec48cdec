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
    public partial class MeldingWaterAanRijkswaterOnttrekkenGrp {
        
        private MWAROAlgemeen mWAROAlgemeenField;
        
        private MWAROInstroomsnelheidenhoeveelheid mWAROInstroomsnelheidenhoeveelheidField;
        
        private MWAROUitstroomsnelheidenhoeveelheid mWAROUitstroomsnelheidenhoeveelheidField;
        
        /// <remarks/>
        public MWAROAlgemeen MWAROAlgemeen {
            get {
                return this.mWAROAlgemeenField;
            }
            set {
                this.mWAROAlgemeenField = value;
            }
        }
        
        /// <remarks/>
        public MWAROInstroomsnelheidenhoeveelheid MWAROInstroomsnelheidenhoeveelheid {
            get {
                return this.mWAROInstroomsnelheidenhoeveelheidField;
            }
            set {
                this.mWAROInstroomsnelheidenhoeveelheidField = value;
            }
        }
        
        /// <remarks/>
        public MWAROUitstroomsnelheidenhoeveelheid MWAROUitstroomsnelheidenhoeveelheid {
            get {
                return this.mWAROUitstroomsnelheidenhoeveelheidField;
            }
            set {
                this.mWAROUitstroomsnelheidenhoeveelheidField = value;
            }
        }
    }
}

#pragma warning restore 1591
