namespace Dorneno.Integrations.StUF.BG.v0310 {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VESLk01W))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VESLk01T))]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="VES-Lk01", Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class VESLk01 : BaseStUF {
        
        private VESStuurgegevensLk01 stuurgegevensField;
        
        private ParametersLk01 parametersField;
        
        private VESkennisgeving[] objectField;
        
        /// <remarks/>
        public VESStuurgegevensLk01 stuurgegevens {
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
        public VESkennisgeving[] @object {
            get {
                return this.objectField;
            }
            set {
                this.objectField = value;
            }
        }
    }
}
