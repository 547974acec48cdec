using System.Xml.Serialization;

// Members of the generated StUF-ZKN 0310 types that their callers use (generated style, only what is used).
namespace Dorneno.Integrations.StUF.ZKN.v0310
{
    public partial class base64Binary
    {
        [XmlText(DataType = "base64Binary")]
        public byte[] Value { get; set; }
    }

    public partial class EDCkennisgeving : EDCbasis
    {
    }

    public partial class EDCLk01
    {
        [XmlElement("object")]
        public EDCkennisgeving[] @object { get; set; }
    }

    public partial class ZAKLk02
    {
        public Stuurgegevens stuurgegevens { get; set; }
        public ParametersKennisgeving parameters { get; set; }
    }

    public partial class EDCLk02
    {
        public Stuurgegevens stuurgegevens { get; set; }
        public ParametersKennisgeving parameters { get; set; }
        [XmlElement("object")]
        public EDCkennisgeving[] @object { get; set; }
    }
}

namespace Dorneno.Integrations.StUF.ZKN.v0310
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/StUF0301")]
    public enum Mutatiesoort {
        T,
        W,
        V,
        C,
        F,
        E,
        A,
        I,
        N,
        V1,
        V2,
        [System.Xml.Serialization.XmlEnumAttribute("2")]
        Item2,
        [System.Xml.Serialization.XmlEnumAttribute("4")]
        Item4,
    }
}
