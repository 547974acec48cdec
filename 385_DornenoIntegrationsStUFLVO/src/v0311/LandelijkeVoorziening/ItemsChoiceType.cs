namespace Dorneno.Integrations.StUF.LVO.v0311.LandelijkeVoorziening {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(IncludeInSchema=false, Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    public enum ItemsChoiceType {
        
        [System.Xml.Serialization.XmlEnumAttribute("aoa.huisletter")]
        aoahuisletter,
        
        [System.Xml.Serialization.XmlEnumAttribute("aoa.huisnummer")]
        aoahuisnummer,
        
        [System.Xml.Serialization.XmlEnumAttribute("aoa.huisnummertoevoeging")]
        aoahuisnummertoevoeging,
        
        [System.Xml.Serialization.XmlEnumAttribute("aoa.identificatie")]
        aoaidentificatie,
        
        authentiek,
        
        [System.Xml.Serialization.XmlEnumAttribute("gor.openbareRuimteNaam")]
        goropenbareRuimteNaam,
        
        [System.Xml.Serialization.XmlEnumAttribute("gor.straatnaam")]
        gorstraatnaam,
        
        [System.Xml.Serialization.XmlEnumAttribute("opr.identificatie")]
        opridentificatie,
        
        [System.Xml.Serialization.XmlEnumAttribute("sub.postadresNummer")]
        subpostadresNummer,
        
        [System.Xml.Serialization.XmlEnumAttribute("sub.postadresType")]
        subpostadresType,
        
        [System.Xml.Serialization.XmlEnumAttribute("wpl.identificatie")]
        wplidentificatie,
    }
}
