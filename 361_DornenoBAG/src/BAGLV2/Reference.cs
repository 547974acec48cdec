namespace Dorneno.BAG.BAGLV2 {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.kadaster.nl/schemas/bag-verstrekkingen/bevragingen-selecties/v20150501", IncludeInSchema=false)]
    public enum BAGObjectIdType {
        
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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.kadaster.nl/schemas/bag-verstrekkingen/bevragingen-selecties/v20150501", IncludeInSchema=false)]
    public enum ItemChoiceType {
        
        /// <remarks/>
        woonplaatsId,
        
        /// <remarks/>
        woonplaatsNaam,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.kadaster.nl/schemas/bag-verstrekkingen/bevragingen-selecties/v20150501", IncludeInSchema=false)]
    public enum ItemChoiceType1 {
        
        /// <remarks/>
        woonplaatsId,
        
        /// <remarks/>
        woonplaatsnaam,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.6.1586.0")]
    public delegate void ObjectBevragenApdCompletedEventHandler(object sender, ObjectBevragenApdCompletedEventArgs e);
}
