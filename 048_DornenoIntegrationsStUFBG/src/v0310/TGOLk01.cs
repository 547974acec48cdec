namespace Dorneno.Integrations.StUF.BG.v0310 {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TGOLk01W))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TGOLk01T))]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="TGO-Lk01", Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class TGOLk01 {
        
        private TGOStuurgegevensLk01 stuurgegevensField;
        
        private ParametersLk01 parametersField;
        
        private TGOkennisgeving[] objectField;
        
        /// <remarks/>
        public TGOStuurgegevensLk01 stuurgegevens {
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
        public TGOkennisgeving[] @object {
            get {
                return this.objectField;
            }
            set {
                this.objectField = value;
            }
        }
    }
}
