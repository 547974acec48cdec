namespace Dorneno.Integrations.StUF.BG.v0310 {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(WDOLk01W))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(WDOLk01T))]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="WDO-Lk01", Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class WDOLk01 {
        
        private WDOStuurgegevensLk01 stuurgegevensField;
        
        private ParametersLk01 parametersField;
        
        private WDOkennisgeving[] objectField;
        
        /// <remarks/>
        public WDOStuurgegevensLk01 stuurgegevens {
            get {
                return this.stuurgegevensField;
            }
            set {
                this.stuurgegevensField = value;
            }
        }
        
        /// <remarks/>
        public ParametersLk01 parameters {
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
