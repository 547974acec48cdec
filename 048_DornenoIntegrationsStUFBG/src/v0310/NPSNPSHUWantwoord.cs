using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Xml.Serialization;
using System;
namespace Dorneno.Integrations.StUF.BG.v0310 {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="NPSNPSHUW-antwoord", Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    public partial class NPSNPSHUWantwoord : NPSNPSHUWbasis {
    }
}
