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
    public partial class MeldingWaterBrengenInOfOnttrekkenAanEenOppervlaktewaterlichaamInBeheerBijEenWaterschapGrp {
        
        private MWBIOOAlgemeen mWBIOOAlgemeenField;
        
        private MWBIOOInbrengenvanwaterinwaterschapswater mWBIOOInbrengenvanwaterinwaterschapswaterField;
        
        private MWBIOOOnttrekkenvanwateraanwaterschapswater mWBIOOOnttrekkenvanwateraanwaterschapswaterField;
        
        /// <remarks/>
        public MWBIOOAlgemeen MWBIOOAlgemeen {
            get {
                return this.mWBIOOAlgemeenField;
            }
            set {
                this.mWBIOOAlgemeenField = value;
            }
        }
        
        /// <remarks/>
        public MWBIOOInbrengenvanwaterinwaterschapswater MWBIOOInbrengenvanwaterinwaterschapswater {
            get {
                return this.mWBIOOInbrengenvanwaterinwaterschapswaterField;
            }
            set {
                this.mWBIOOInbrengenvanwaterinwaterschapswaterField = value;
            }
        }
        
        /// <remarks/>
        public MWBIOOOnttrekkenvanwateraanwaterschapswater MWBIOOOnttrekkenvanwateraanwaterschapswater {
            get {
                return this.mWBIOOOnttrekkenvanwateraanwaterschapswaterField;
            }
            set {
                this.mWBIOOOnttrekkenvanwateraanwaterschapswaterField = value;
            }
        }
    }
}

#pragma warning restore 1591
