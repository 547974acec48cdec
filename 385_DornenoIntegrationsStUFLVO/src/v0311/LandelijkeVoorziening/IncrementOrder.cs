namespace Dorneno.Integrations.StUF.LVO.v0311.LandelijkeVoorziening {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.opengis.net/gml")]
    public enum IncrementOrder {
        
        [System.Xml.Serialization.XmlEnumAttribute("+x+y")]
        xy,
        
        [System.Xml.Serialization.XmlEnumAttribute("+y+x")]
        yx,
        
        [System.Xml.Serialization.XmlEnumAttribute("+x-y")]
        xy1,
        
        [System.Xml.Serialization.XmlEnumAttribute("-x-y")]
        xy2,
    }
}
