namespace Dorneno.Integrations.StUF.BG.v0310 {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(WDOLk02W))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(WDOLk02T))]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="WDO-Lk02", Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class WDOLk02 {
        
        private WDOStuurgegevensLk02 stuurgegevensField;
        
        private ParametersLk02 parametersField;
        
        private WDOkennisgeving[] objectField;
        
        /// <remarks/>
        public WDOStuurgegevensLk02 stuurgegevens {
            get {
                return this.stuurgegevensField;
            }
            set {
                this.stuurgegevensField = value;
            }
        }
        
        /// <remarks/>
        public ParametersLk02 parameters {
            get {
                return this.parametersField;
            }
            set {
                this.parametersField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("object", IsNullable=true)]
        public WDOkennisgeving[] @object {
            get {
                return this.objectField;
            }
            set {
                this.objectField = value;
            }
        }
    }
}
