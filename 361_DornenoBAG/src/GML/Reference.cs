namespace Dorneno.BAG.GML {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.opengis.net/gml", IncludeInSchema=false)]
    public enum ItemsChoiceType {
        
        /// <remarks/>
        coord,
        
        /// <remarks/>
        coordinates,
        
        /// <remarks/>
        lowerCorner,
        
        /// <remarks/>
        pos,
        
        /// <remarks/>
        upperCorner,
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.opengis.net/gml", IncludeInSchema=false)]
    public enum ItemsChoiceType1 {
        
        /// <remarks/>
        coord,
        
        /// <remarks/>
        coordinates,
        
        /// <remarks/>
        pointProperty,
        
        /// <remarks/>
        pointRep,
        
        /// <remarks/>
        pos,
        
        /// <remarks/>
        posList,
    }
}
