namespace Dorneno.Integrations.StUF.LVO.v0311.LandelijkeVoorziening {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    public enum InwinningswijzeOppervlakte {
        
        [System.Xml.Serialization.XmlEnumAttribute("overgenomen uit bouwaanvraag")]
        overgenomenuitbouwaanvraag,
        
        [System.Xml.Serialization.XmlEnumAttribute("ter plaatse ingemeten")]
        terplaatseingemeten,
        
        [System.Xml.Serialization.XmlEnumAttribute("gemeten op basis van de bouwtekening")]
        gemetenopbasisvandebouwtekening,
        
        [System.Xml.Serialization.XmlEnumAttribute("initiële vulling d.m.v. conversietabel inhoud-oppervlak")]
        initiëlevullingdmvconversietabelinhoudoppervlak,
        
        [System.Xml.Serialization.XmlEnumAttribute("initiële vulling d.m.v. gegevens woningbouwvereniging")]
        initiëlevullingdmvgegevenswoningbouwvereniging,
        
        [System.Xml.Serialization.XmlEnumAttribute("initiële vulling d.m.v. oppervlaktegegevens WOZ-administratie")]
        initiëlevullingdmvoppervlaktegegevensWOZadministratie,
        
        [System.Xml.Serialization.XmlEnumAttribute("initiële vulling d.m.v. gegevens bouw- en woningtoezicht")]
        initiëlevullingdmvgegevensbouwenwoningtoezicht,
        
        [System.Xml.Serialization.XmlEnumAttribute("initiële vulling d.m.v. overige brongegevens")]
        initiëlevullingdmvoverigebrongegevens,
    }
}
