using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;
namespace Dorneno.Integrations.StUF.LVO.v0311.BevoegdGezag {
[Serializable]
[XmlType(TypeName = "ZKT-StuurgegevensSh04", Namespace = "http://www.egem.nl/StUF/StUF0301")]
[GeneratedCode("wsdl", "4.0.30319.17929")]
[DebuggerStepThrough()]
[DesignerCategory("code")]
public partial class ZKTStuurgegevensSh04 : StuurgegevensSh04
{
}

[Serializable]
[XmlType(TypeName = "ZAK-StuurgegevensSh04", Namespace = "http://www.egem.nl/StUF/StUF0301")]
[GeneratedCode("wsdl", "4.0.30319.17929")]
[DebuggerStepThrough()]
[DesignerCategory("code")]
public partial class ZAKStuurgegevensSh04 : StuurgegevensSh04
{
}

[Serializable]
[XmlType(TypeName = "VZO-StuurgegevensSh04", Namespace = "http://www.egem.nl/StUF/StUF0301")]
[GeneratedCode("wsdl", "4.0.30319.17929")]
[DebuggerStepThrough()]
[DesignerCategory("code")]
public partial class VZOStuurgegevensSh04 : StuurgegevensSh04
{
}

[Serializable]
[XmlType(TypeName = "STT-StuurgegevensSh04", Namespace = "http://www.egem.nl/StUF/StUF0301")]
[GeneratedCode("wsdl", "4.0.30319.17929")]
[DebuggerStepThrough()]
[DesignerCategory("code")]
public partial class STTStuurgegevensSh04 : StuurgegevensSh04
{
}

[Serializable]
[XmlType(TypeName = "SDC-StuurgegevensSh04", Namespace = "http://www.egem.nl/StUF/StUF0301")]
[GeneratedCode("wsdl", "4.0.30319.17929")]
[DebuggerStepThrough()]
[DesignerCategory("code")]
public partial class SDCStuurgegevensSh04 : StuurgegevensSh04
{
}

[Serializable]
[XmlType(TypeName = "OEH-StuurgegevensSh04", Namespace = "http://www.egem.nl/StUF/StUF0301")]
[GeneratedCode("wsdl", "4.0.30319.17929")]
[DebuggerStepThrough()]
[DesignerCategory("code")]
public partial class OEHStuurgegevensSh04 : StuurgegevensSh04
{
}

[Serializable]
[XmlType(TypeName = "MDW-StuurgegevensSh04", Namespace = "http://www.egem.nl/StUF/StUF0301")]
[GeneratedCode("wsdl", "4.0.30319.17929")]
[DebuggerStepThrough()]
[DesignerCategory("code")]
public partial class MDWStuurgegevensSh04 : StuurgegevensSh04
{
}

[Serializable]
[XmlType(TypeName = "EDC-StuurgegevensSh04", Namespace = "http://www.egem.nl/StUF/StUF0301")]
[GeneratedCode("wsdl", "4.0.30319.17929")]
[DebuggerStepThrough()]
[DesignerCategory("code")]
public partial class EDCStuurgegevensSh04 : StuurgegevensSh04
{
}

[Serializable]
[XmlType(TypeName = "DCT-StuurgegevensSh04", Namespace = "http://www.egem.nl/StUF/StUF0301")]
[GeneratedCode("wsdl", "4.0.30319.17929")]
[DebuggerStepThrough()]
[DesignerCategory("code")]
public partial class DCTStuurgegevensSh04 : StuurgegevensSh04
{
}

[Serializable]
[XmlType(TypeName = "BST-StuurgegevensSh04", Namespace = "http://www.egem.nl/StUF/StUF0301")]
[GeneratedCode("wsdl", "4.0.30319.17929")]
[DebuggerStepThrough()]
[DesignerCategory("code")]
public partial class BSTStuurgegevensSh04 : StuurgegevensSh04
{
}

[Serializable]
[XmlType(TypeName = "BSL-StuurgegevensSh04", Namespace = "http://www.egem.nl/StUF/StUF0301")]
[GeneratedCode("wsdl", "4.0.30319.17929")]
[DebuggerStepThrough()]
[DesignerCategory("code")]
public partial class BSLStuurgegevensSh04 : StuurgegevensSh04
{
}

[Serializable]
[XmlType(Namespace = "http://www.egem.nl/StUF/StUF0301")]
[GeneratedCode("wsdl", "4.0.30319.17929")]
[DebuggerStepThrough()]
[DesignerCategory("code")]
[XmlInclude(typeof(BSLStuurgegevensSh04))]
[XmlInclude(typeof(BSTStuurgegevensSh04))]
[XmlInclude(typeof(DCTStuurgegevensSh04))]
[XmlInclude(typeof(EDCStuurgegevensSh04))]
[XmlInclude(typeof(MDWStuurgegevensSh04))]
[XmlInclude(typeof(OEHStuurgegevensSh04))]
[XmlInclude(typeof(SDCStuurgegevensSh04))]
[XmlInclude(typeof(STTStuurgegevensSh04))]
[XmlInclude(typeof(VZOStuurgegevensSh04))]
[XmlInclude(typeof(ZAKStuurgegevensSh04))]
[XmlInclude(typeof(ZKTStuurgegevensSh04))]
public partial class StuurgegevensSh04 : Stuurgegevens
{
}

[Serializable]
[XmlType(TypeName = "ZKT-StuurgegevensSh03", Namespace = "http://www.egem.nl/StUF/StUF0301")]
[GeneratedCode("wsdl", "4.0.30319.17929")]
[DebuggerStepThrough()]
[DesignerCategory("code")]
public partial class ZKTStuurgegevensSh03 : StuurgegevensSh03
{
}

[Serializable]
[XmlType(TypeName = "ZAK-StuurgegevensSh03", Namespace = "http://www.egem.nl/StUF/StUF0301")]
[GeneratedCode("wsdl", "4.0.30319.17929")]
[DebuggerStepThrough()]
[DesignerCategory("code")]
public partial class ZAKStuurgegevensSh03 : StuurgegevensSh03
{
}

[Serializable]
[XmlType(TypeName = "VZO-StuurgegevensSh03", Namespace = "http://www.egem.nl/StUF/StUF0301")]
[GeneratedCode("wsdl", "4.0.30319.17929")]
[DebuggerStepThrough()]
[DesignerCategory("code")]
public partial class VZOStuurgegevensSh03 : StuurgegevensSh03
{
}

[Serializable]
[XmlType(TypeName = "STT-StuurgegevensSh03", Namespace = "http://www.egem.nl/StUF/StUF0301")]
[GeneratedCode("wsdl", "4.0.30319.17929")]
[DebuggerStepThrough()]
[DesignerCategory("code")]
public partial class STTStuurgegevensSh03 : StuurgegevensSh03
{
}

[Serializable]
[XmlType(TypeName = "SDC-StuurgegevensSh03", Namespace = "http://www.egem.nl/StUF/StUF0301")]
[GeneratedCode("wsdl", "4.0.30319.17929")]
[DebuggerStepThrough()]
[DesignerCategory("code")]
public partial class SDCStuurgegevensSh03 : StuurgegevensSh03
{
}

[Serializable]
[XmlType(TypeName = "OEH-StuurgegevensSh03", Namespace = "http://www.egem.nl/StUF/StUF0301")]
[GeneratedCode("wsdl", "4.0.30319.17929")]
[DebuggerStepThrough()]
[DesignerCategory("code")]
public partial class OEHStuurgegevensSh03 : StuurgegevensSh03
{
}

[Serializable]
[XmlType(TypeName = "MDW-StuurgegevensSh03", Namespace = "http://www.egem.nl/StUF/StUF0301")]
[GeneratedCode("wsdl", "4.0.30319.17929")]
[DebuggerStepThrough()]
[DesignerCategory("code")]
public partial class MDWStuurgegevensSh03 : StuurgegevensSh03
{
}

[Serializable]
[XmlType(TypeName = "EDC-StuurgegevensSh03", Namespace = "http://www.egem.nl/StUF/StUF0301")]
[GeneratedCode("wsdl", "4.0.30319.17929")]
[DebuggerStepThrough()]
[DesignerCategory("code")]
public partial class EDCStuurgegevensSh03 : StuurgegevensSh03
{
}

[Serializable]
[XmlType(TypeName = "DCT-StuurgegevensSh03", Namespace = "http://www.egem.nl/StUF/StUF0301")]
[GeneratedCode("wsdl", "4.0.30319.17929")]
[DebuggerStepThrough()]
[DesignerCategory("code")]
public partial class DCTStuurgegevensSh03 : StuurgegevensSh03
{
}

[Serializable]
[XmlType(TypeName = "BST-StuurgegevensSh03", Namespace = "http://www.egem.nl/StUF/StUF0301")]
[GeneratedCode("wsdl", "4.0.30319.17929")]
[DebuggerStepThrough()]
[DesignerCategory("code")]
public partial class BSTStuurgegevensSh03 : StuurgegevensSh03
{
}

[Serializable]
[XmlType(TypeName = "BSL-StuurgegevensSh03", Namespace = "http://www.egem.nl/StUF/StUF0301")]
[GeneratedCode("wsdl", "4.0.30319.17929")]
[DebuggerStepThrough()]
[DesignerCategory("code")]
public partial class BSLStuurgegevensSh03 : StuurgegevensSh03
{
}

[Serializable]
[XmlType(Namespace = "http://www.egem.nl/StUF/StUF0301")]
[GeneratedCode("wsdl", "4.0.30319.17929")]
[DebuggerStepThrough()]
[DesignerCategory("code")]
[XmlInclude(typeof(BSLStuurgegevensSh03))]
[XmlInclude(typeof(BSTStuurgegevensSh03))]
[XmlInclude(typeof(DCTStuurgegevensSh03))]
[XmlInclude(typeof(EDCStuurgegevensSh03))]
[XmlInclude(typeof(MDWStuurgegevensSh03))]
[XmlInclude(typeof(OEHStuurgegevensSh03))]
[XmlInclude(typeof(SDCStuurgegevensSh03))]
[XmlInclude(typeof(STTStuurgegevensSh03))]
[XmlInclude(typeof(VZOStuurgegevensSh03))]
[XmlInclude(typeof(ZAKStuurgegevensSh03))]
[XmlInclude(typeof(ZKTStuurgegevensSh03))]
public partial class StuurgegevensSh03 : Stuurgegevens
{
}

[Serializable]
[XmlType(TypeName = "ZKT-StuurgegevensSh02", Namespace = "http://www.egem.nl/StUF/StUF0301")]
[GeneratedCode("wsdl", "4.0.30319.17929")]
[DebuggerStepThrough()]
[DesignerCategory("code")]
public partial class ZKTStuurgegevensSh02 : StuurgegevensSh02
{
}

[Serializable]
[XmlType(TypeName = "ZAK-StuurgegevensSh02", Namespace = "http://www.egem.nl/StUF/StUF0301")]
[GeneratedCode("wsdl", "4.0.30319.17929")]
[DebuggerStepThrough()]
[DesignerCategory("code")]
public partial class ZAKStuurgegevensSh02 : StuurgegevensSh02
{
}

[Serializable]
[XmlType(TypeName = "VZO-StuurgegevensSh02", Namespace = "http://www.egem.nl/StUF/StUF0301")]
[GeneratedCode("wsdl", "4.0.30319.17929")]
[DebuggerStepThrough()]
[DesignerCategory("code")]
public partial class VZOStuurgegevensSh02 : StuurgegevensSh02
{
}

[Serializable]
[XmlType(TypeName = "STT-StuurgegevensSh02", Namespace = "http://www.egem.nl/StUF/StUF0301")]
[GeneratedCode("wsdl", "4.0.30319.17929")]
[DebuggerStepThrough()]
[DesignerCategory("code")]
public partial class STTStuurgegevensSh02 : StuurgegevensSh02
{
}

[Serializable]
[XmlType(TypeName = "SDC-StuurgegevensSh02", Namespace = "http://www.egem.nl/StUF/StUF0301")]
[GeneratedCode("wsdl", "4.0.30319.17929")]
[DebuggerStepThrough()]
[DesignerCategory("code")]
public partial class SDCStuurgegevensSh02 : StuurgegevensSh02
{
}

[Serializable]
[XmlType(TypeName = "OEH-StuurgegevensSh02", Namespace = "http://www.egem.nl/StUF/StUF0301")]
[GeneratedCode("wsdl", "4.0.30319.17929")]
[DebuggerStepThrough()]
[DesignerCategory("code")]
public partial class OEHStuurgegevensSh02 : StuurgegevensSh02
{
}

[Serializable]
[XmlType(TypeName = "MDW-StuurgegevensSh02", Namespace = "http://www.egem.nl/StUF/StUF0301")]
[GeneratedCode("wsdl", "4.0.30319.17929")]
[DebuggerStepThrough()]
[DesignerCategory("code")]
public partial class MDWStuurgegevensSh02 : StuurgegevensSh02
{
}

[Serializable]
[XmlType(TypeName = "EDC-StuurgegevensSh02", Namespace = "http://www.egem.nl/StUF/StUF0301")]
[GeneratedCode("wsdl", "4.0.30319.17929")]
[DebuggerStepThrough()]
[DesignerCategory("code")]
public partial class EDCStuurgegevensSh02 : StuurgegevensSh02
{
}

[Serializable]
[XmlType(TypeName = "DCT-StuurgegevensSh02", Namespace = "http://www.egem.nl/StUF/StUF0301")]
[GeneratedCode("wsdl", "4.0.30319.17929")]
[DebuggerStepThrough()]
[DesignerCategory("code")]
public partial class DCTStuurgegevensSh02 : StuurgegevensSh02
{
}

[Serializable]
[XmlType(TypeName = "BST-StuurgegevensSh02", Namespace = "http://www.egem.nl/StUF/StUF0301")]
[GeneratedCode("wsdl", "4.0.30319.17929")]
[DebuggerStepThrough()]
[DesignerCategory("code")]
public partial class BSTStuurgegevensSh02 : StuurgegevensSh02
{
}

[Serializable]
[XmlType(TypeName = "BSL-StuurgegevensSh02", Namespace = "http://www.egem.nl/StUF/StUF0301")]
[GeneratedCode("wsdl", "4.0.30319.17929")]
[DebuggerStepThrough()]
[DesignerCategory("code")]
public partial class BSLStuurgegevensSh02 : StuurgegevensSh02
{
}

[Serializable]
[XmlType(Namespace = "http://www.egem.nl/StUF/StUF0301")]
[GeneratedCode("wsdl", "4.0.30319.17929")]
[DebuggerStepThrough()]
[DesignerCategory("code")]
[XmlInclude(typeof(BSLStuurgegevensSh02))]
[XmlInclude(typeof(BSTStuurgegevensSh02))]
[XmlInclude(typeof(DCTStuurgegevensSh02))]
[XmlInclude(typeof(EDCStuurgegevensSh02))]
[XmlInclude(typeof(MDWStuurgegevensSh02))]
[XmlInclude(typeof(OEHStuurgegevensSh02))]
[XmlInclude(typeof(SDCStuurgegevensSh02))]
[XmlInclude(typeof(STTStuurgegevensSh02))]
[XmlInclude(typeof(VZOStuurgegevensSh02))]
[XmlInclude(typeof(ZAKStuurgegevensSh02))]
[XmlInclude(typeof(ZKTStuurgegevensSh02))]
public partial class StuurgegevensSh02 : Stuurgegevens
{
}

[Serializable]
[XmlType(TypeName = "ZKT-StuurgegevensSh01", Namespace = "http://www.egem.nl/StUF/StUF0301")]
[GeneratedCode("wsdl", "4.0.30319.17929")]
[DebuggerStepThrough()]
[DesignerCategory("code")]
public partial class ZKTStuurgegevensSh01 : StuurgegevensSh01
{
}

[Serializable]
[XmlType(TypeName = "ZAK-StuurgegevensSh01", Namespace = "http://www.egem.nl/StUF/StUF0301")]
[GeneratedCode("wsdl", "4.0.30319.17929")]
[DebuggerStepThrough()]
[DesignerCategory("code")]
public partial class ZAKStuurgegevensSh01 : StuurgegevensSh01
{
}

[Serializable]
[XmlType(TypeName = "VZO-StuurgegevensSh01", Namespace = "http://www.egem.nl/StUF/StUF0301")]
[GeneratedCode("wsdl", "4.0.30319.17929")]
[DebuggerStepThrough()]
[DesignerCategory("code")]
public partial class VZOStuurgegevensSh01 : StuurgegevensSh01
{
}

[Serializable]
[XmlType(TypeName = "STT-StuurgegevensSh01", Namespace = "http://www.egem.nl/StUF/StUF0301")]
[GeneratedCode("wsdl", "4.0.30319.17929")]
[DebuggerStepThrough()]
[DesignerCategory("code")]
public partial class STTStuurgegevensSh01 : StuurgegevensSh01
{
}

[Serializable]
[XmlType(TypeName = "SDC-StuurgegevensSh01", Namespace = "http://www.egem.nl/StUF/StUF0301")]
[GeneratedCode("wsdl", "4.0.30319.17929")]
[DebuggerStepThrough()]
[DesignerCategory("code")]
public partial class SDCStuurgegevensSh01 : StuurgegevensSh01
{
}

[Serializable]
[XmlType(TypeName = "OEH-StuurgegevensSh01", Namespace = "http://www.egem.nl/StUF/StUF0301")]
[GeneratedCode("wsdl", "4.0.30319.17929")]
[DebuggerStepThrough()]
[DesignerCategory("code")]
public partial class OEHStuurgegevensSh01 : StuurgegevensSh01
{
}

[Serializable]
[XmlType(TypeName = "MDW-StuurgegevensSh01", Namespace = "http://www.egem.nl/StUF/StUF0301")]
[GeneratedCode("wsdl", "4.0.30319.17929")]
[DebuggerStepThrough()]
[DesignerCategory("code")]
public partial class MDWStuurgegevensSh01 : StuurgegevensSh01
{
}

[Serializable]
[XmlType(TypeName = "EDC-StuurgegevensSh01", Namespace = "http://www.egem.nl/StUF/StUF0301")]
[GeneratedCode("wsdl", "4.0.30319.17929")]
[DebuggerStepThrough()]
[DesignerCategory("code")]
public partial class EDCStuurgegevensSh01 : StuurgegevensSh01
{
}

[Serializable]
[XmlType(TypeName = "DCT-StuurgegevensSh01", Namespace = "http://www.egem.nl/StUF/StUF0301")]
[GeneratedCode("wsdl", "4.0.30319.17929")]
[DebuggerStepThrough()]
[DesignerCategory("code")]
public partial class DCTStuurgegevensSh01 : StuurgegevensSh01
{
}

[Serializable]
[XmlType(TypeName = "BST-StuurgegevensSh01", Namespace = "http://www.egem.nl/StUF/StUF0301")]
[GeneratedCode("wsdl", "4.0.30319.17929")]
[DebuggerStepThrough()]
[DesignerCategory("code")]
public partial class BSTStuurgegevensSh01 : StuurgegevensSh01
{
}

[Serializable]
[XmlType(TypeName = "BSL-StuurgegevensSh01", Namespace = "http://www.egem.nl/StUF/StUF0301")]
[GeneratedCode("wsdl", "4.0.30319.17929")]
[DebuggerStepThrough()]
[DesignerCategory("code")]
public partial class BSLStuurgegevensSh01 : StuurgegevensSh01
{
}

[Serializable]
[XmlType(Namespace = "http://www.egem.nl/StUF/StUF0301")]
[GeneratedCode("wsdl", "4.0.30319.17929")]
[DebuggerStepThrough()]
[DesignerCategory("code")]
[XmlInclude(typeof(BSLStuurgegevensSh01))]
[XmlInclude(typeof(BSTStuurgegevensSh01))]
[XmlInclude(typeof(DCTStuurgegevensSh01))]
[XmlInclude(typeof(EDCStuurgegevensSh01))]
[XmlInclude(typeof(MDWStuurgegevensSh01))]
[XmlInclude(typeof(OEHStuurgegevensSh01))]
[XmlInclude(typeof(SDCStuurgegevensSh01))]
[XmlInclude(typeof(STTStuurgegevensSh01))]
[XmlInclude(typeof(VZOStuurgegevensSh01))]
[XmlInclude(typeof(ZAKStuurgegevensSh01))]
[XmlInclude(typeof(ZKTStuurgegevensSh01))]
public partial class StuurgegevensSh01 : Stuurgegevens
{
}
}
