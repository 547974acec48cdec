using System.Xml.Serialization;

namespace Dorneno.Integrations.StUF.LVO.v0312.BevoegdGezag {

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.81.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
public partial class MWBIOOOnttrekkenvanwateraanwaterschapswater {
    
    private AanvraagWaardeDataType maxDebietOnttrekkenField;
    
    private ExtraElementenExtraElement[] extraElementenField;

    /// <remarks/>
    public AanvraagWaardeDataType maxDebietOnttrekken {
        get {
            return this.maxDebietOnttrekkenField;
        }
        set {
            this.maxDebietOnttrekkenField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlArrayAttribute(Namespace="http://www.egem.nl/StUF/StUF0301")]
    [System.Xml.Serialization.XmlArrayItemAttribute("extraElement")]
    public ExtraElementenExtraElement[] extraElementen {
        get {
            return this.extraElementenField;
        }
        set {
            this.extraElementenField = value;
        }
    }
}
}
