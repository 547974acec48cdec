using System.Xml.Serialization;

namespace Dorneno.Kcs.Phone.Csta.Xml
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
    public enum AttributeToSetMode {
        
        /// <remarks/>
        automatic,
        
        /// <remarks/>
        single,
        
        /// <remarks/>
        multiple,
    }
}
