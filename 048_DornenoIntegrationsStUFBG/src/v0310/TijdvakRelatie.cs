namespace Dorneno.Integrations.StUF.BG.v0310;


/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/StUF0301")]
public partial class TijdvakRelatie {
    
    private TijdstipMetIndicator beginRelatieField;
    
    private TijdstipMetIndicator eindRelatieField;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public TijdstipMetIndicator beginRelatie {
        get {
            return this.beginRelatieField;
        }
        set {
            this.beginRelatieField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public TijdstipMetIndicator eindRelatie {
        get {
            return this.eindRelatieField;
        }
        set {
            this.eindRelatieField = value;
        }
    }
}
