namespace Dorneno.BAG.BAGLV.Raadplegen {
    using System.Xml.Serialization;
    using System;
    using System.Web.Services.Protocols;
    using System.Web.Services;
    
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.kadaster.nl/schemas/imbag/imbag-types/v20090901")]
    public enum StatusNaamgeving {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Naamgeving uitgegeven")]
        Naamgevinguitgegeven,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Naamgeving ingetrokken")]
        Naamgevingingetrokken,
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.kadaster.nl/schemas/imbag/imbag-types/v20090901")]
    public enum StatusWoonplaats {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Woonplaats aangewezen")]
        Woonplaatsaangewezen,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Woonplaats ingetrokken")]
        Woonplaatsingetrokken,
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.kadaster.nl/schemas/imbag/imbag-types/v20090901")]
    public enum StatusVerblijfsobject {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Verblijfsobject gevormd")]
        Verblijfsobjectgevormd,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Niet gerealiseerd verblijfsobject")]
        Nietgerealiseerdverblijfsobject,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Verblijfsobject in gebruik (niet ingemeten)")]
        Verblijfsobjectingebruiknietingemeten,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Verblijfsobject in gebruik")]
        Verblijfsobjectingebruik,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Verblijfsobject ingetrokken")]
        Verblijfsobjectingetrokken,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Verblijfsobject buiten gebruik")]
        Verblijfsobjectbuitengebruik,
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.kadaster.nl/schemas/bag-verstrekkingen/bevragingen-selecties/v20090901", IncludeInSchema=false)]
    public enum ItemsChoiceType4 {
        
        /// <remarks/>
        adresseerbaarobjectId,
        
        /// <remarks/>
        ligplaatsId,
        
        /// <remarks/>
        standplaatsId,
        
        /// <remarks/>
        verblijfsobjectId,
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.kadaster.nl/schemas/bag-verstrekkingen/bevragingen-selecties/v20090901", IncludeInSchema=false)]
    public enum ItemsChoiceType2 {
        
        /// <remarks/>
        actueelDatum,
        
        /// <remarks/>
        gegVarActueel,
        
        /// <remarks/>
        gegVarPeildatum,
        
        /// <remarks/>
        peildatum,
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.kadaster.nl/schemas/bag-verstrekkingen/bevragingen-selecties/v20090901", IncludeInSchema=false)]
    public enum ItemsChoiceType3 {
        
        /// <remarks/>
        gegVarLevenscyclus,
        
        /// <remarks/>
        gegVarToekomst,

        /// <remarks/>
        peildatumVanaf,
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.kadaster.nl/schemas/imbag/imbag-types/v20090901")]
    public enum StatusPlaats {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Plaats aangewezen")]
        Plaatsaangewezen,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Plaats ingetrokken")]
        Plaatsingetrokken,
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.kadaster.nl/schemas/imbag/imbag-types/v20090901")]
    public enum TypeAdresseerbaarObject {
        
        /// <remarks/>
        Verblijfsobject,
        
        /// <remarks/>
        Standplaats,
        
        /// <remarks/>
        Ligplaats,
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.kadaster.nl/schemas/imbag/imbag-types/v20090901")]
    public enum TypeOpenbareRuimte {
        
        /// <remarks/>
        Weg,
        
        /// <remarks/>
        Water,
        
        /// <remarks/>
        Spoorbaan,
        
        /// <remarks/>
        Terrein,
        
        /// <remarks/>
        Kunstwerk,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Landschappelijk gebied")]
        Landschappelijkgebied,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Administratief gebied")]
        Administratiefgebied,
    }
}
