namespace Dorneno.Integrations.StUF.BG.v0310 {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    public partial class zkrLv01Scope {
        
        private ZKRvraagScope objectField;
        
        /// <remarks/>
        public ZKRvraagScope @object {
            get {
                return this.objectField;
            }
            set {
                this.objectField = value;
            }
        }
    }
}
