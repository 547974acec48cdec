using System.Xml.Serialization;

namespace Dorneno.Kcs.Phone.Csta.Xml
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
    public enum AttributeToQuery {
        
        /// <remarks/>
        encodingAlgorithm,
        
        /// <remarks/>
        samplingRate,
        
        /// <remarks/>
        duration,
        
        /// <remarks/>
        filename,
        
        /// <remarks/>
        currentPosition,
        
        /// <remarks/>
        currentSpeed,
        
        /// <remarks/>
        currentVolume,
        
        /// <remarks/>
        currentLevel,
        
        /// <remarks/>
        currentState,
        
        /// <remarks/>
        grammars,
        
        /// <remarks/>
        language,
        
        /// <remarks/>
        mode,
        
        /// <remarks/>
        retainAudio,
        
        /// <remarks/>
        silenceTimeout,
        
        /// <remarks/>
        maxTimeout,
        
        /// <remarks/>
        babbleTimeout,
        
        /// <remarks/>
        endSilence,
        
        /// <remarks/>
        rejectionThreshold,
        
        /// <remarks/>
        autoInterruptible,
        
        /// <remarks/>
        innerXml,
        
        /// <remarks/>
        interdigitTimeout,
        
        /// <remarks/>
        preflush,
    }
}
