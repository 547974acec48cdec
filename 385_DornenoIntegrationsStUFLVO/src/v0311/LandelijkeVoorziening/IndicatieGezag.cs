namespace Dorneno.Integrations.StUF.LVO.v0311.LandelijkeVoorziening {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    public enum IndicatieGezag {
        
        [System.Xml.Serialization.XmlEnumAttribute("1")]
        Item1,
        
        [System.Xml.Serialization.XmlEnumAttribute("2")]
        Item2,
        
        D,
        
        [System.Xml.Serialization.XmlEnumAttribute("1D")]
        Item1D,
        
        [System.Xml.Serialization.XmlEnumAttribute("2D")]
        Item2D,
        
        [System.Xml.Serialization.XmlEnumAttribute("12")]
        Item12,
    }
}
