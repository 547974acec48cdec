namespace Dorneno.Integrations.StUF.LVO.v0311.LandelijkeVoorziening {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    public enum InwinningswijzeGeometrie {
        
        [System.Xml.Serialization.XmlEnumAttribute("niet bekend")]
        nietbekend,
        
        [System.Xml.Serialization.XmlEnumAttribute("terrestrische meting")]
        terrestrischemeting,
        
        [System.Xml.Serialization.XmlEnumAttribute("fotogrammetrische meting (stereo)")]
        fotogrammetrischemetingstereo,
        
        [System.Xml.Serialization.XmlEnumAttribute("digitalisering kaart")]
        digitaliseringkaart,
        
        [System.Xml.Serialization.XmlEnumAttribute("scanning kaart")]
        scanningkaart,
        
        [System.Xml.Serialization.XmlEnumAttribute("fotogrammetrische meting (mono)")]
        fotogrammetrischemetingmono,
        
        [System.Xml.Serialization.XmlEnumAttribute("ontleend aan de bouwplantekening")]
        ontleendaandebouwplantekening,
        
        [System.Xml.Serialization.XmlEnumAttribute("ontleend aan het matenplan")]
        ontleendaanhetmatenplan,
    }
}
