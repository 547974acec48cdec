using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;
namespace Dorneno.Integrations.StUF.LVO.v0311.BevoegdGezag {
[Serializable]
[XmlType(TypeName = "VRG-documentAanvulling", Namespace = "http://www.egem.nl/StUF/sector/lvo/0311")]
[GeneratedCode("wsdl", "4.0.30319.17929")]
[DebuggerStepThrough()]
[DesignerCategory("code")]
public partial class VRGdocumentAanvulling : VRGdocument
{

    private VRGWerkzaamheidGrpkerngegevens[] werkzaamheidField;

    [XmlElement("werkzaamheid")]
    public VRGWerkzaamheidGrpkerngegevens[] werkzaamheid
    {
        get
        {
            return this.werkzaamheidField;
        }
        set
        {
            this.werkzaamheidField = value;
        }
    }
}

[Serializable]
[XmlType(TypeName = "VRG-bescheiden", Namespace = "http://www.egem.nl/StUF/sector/lvo/0311")]
[GeneratedCode("wsdl", "4.0.30319.17929")]
[DebuggerStepThrough()]
[DesignerCategory("code")]
public partial class VRGbescheiden : VRG
{
}

[Serializable]
[XmlType(TypeName = "VRG-aanvraagVooroverlegRestriction", Namespace = "http://www.egem.nl/StUF/sector/lvo/0311")]
[XmlInclude(typeof(VRGaanvraagVooroverleg))]
[GeneratedCode("wsdl", "4.0.30319.17929")]
[DebuggerStepThrough()]
[DesignerCategory("code")]
public partial class VRGaanvraagVooroverlegRestriction : VRG
{
}

[Serializable]
[XmlType(TypeName = "VRG-aanvraagVooroverleg", Namespace = "http://www.egem.nl/StUF/sector/lvo/0311")]
[GeneratedCode("wsdl", "4.0.30319.17929")]
[DebuggerStepThrough()]
[DesignerCategory("code")]
public partial class VRGaanvraagVooroverleg : VRGaanvraagVooroverlegRestriction
{
}

[Serializable]
[XmlType(TypeName = "OMV-aanvraag", Namespace = "http://www.egem.nl/StUF/sector/lvo/0311")]
[GeneratedCode("wsdl", "4.0.30319.17929")]
[DebuggerStepThrough()]
[DesignerCategory("code")]
public partial class OMVaanvraag : VRG
{

    private OMVWerkzaamheidGrp[] werkzaamheidField;

    [XmlElement("werkzaamheid")]
    public OMVWerkzaamheidGrp[] werkzaamheid
    {
        get
        {
            return this.werkzaamheidField;
        }
        set
        {
            this.werkzaamheidField = value;
        }
    }
}
}
