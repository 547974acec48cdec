using System.Xml.Serialization;

namespace Dorneno.Integrations.StUF.LVO.v0312.BevoegdGezag {

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.81.0")]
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
