using System.Xml.Serialization;

namespace Dorneno.Integrations.StUF.BG.v0310 {
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    public class InliggendeOPR {
        
        private ObjectNummeringe opridentificatieField;
        
        private WoonplaatsCoderinge wplidentificatieField;
        
        private NaamgevingObjecte wplwoonplaatsNaamField;
        
        private Huisnummerrangee oprhuisnummerrangeOnevenField;
        
        private Huisnummerrangee oprhuisnummerrangeEvenField;
        
        private Huisnummerrangee oprhuisnummerrangeEvenOnevenField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("opr.identificatie", IsNullable=false)]
        public ObjectNummeringe opridentificatie {
            get {
                return this.opridentificatieField;
            }
            set {
                this.opridentificatieField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("wpl.identificatie", IsNullable=false)]
        public WoonplaatsCoderinge wplidentificatie {
            get {
                return this.wplidentificatieField;
            }
            set {
                this.wplidentificatieField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("wpl.woonplaatsNaam", IsNullable=false)]
        public NaamgevingObjecte wplwoonplaatsNaam {
            get {
                return this.wplwoonplaatsNaamField;
            }
            set {
                this.wplwoonplaatsNaamField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("opr.huisnummerrangeOneven", IsNullable=true)]
        public Huisnummerrangee oprhuisnummerrangeOneven {
            get {
                return this.oprhuisnummerrangeOnevenField;
            }
            set {
                this.oprhuisnummerrangeOnevenField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("opr.huisnummerrangeEven", IsNullable=true)]
        public Huisnummerrangee oprhuisnummerrangeEven {
            get {
                return this.oprhuisnummerrangeEvenField;
            }
            set {
                this.oprhuisnummerrangeEvenField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("opr.huisnummerrangeEvenOneven", IsNullable=true)]
        public Huisnummerrangee oprhuisnummerrangeEvenOneven {
            get {
                return this.oprhuisnummerrangeEvenOnevenField;
            }
            set {
                this.oprhuisnummerrangeEvenOnevenField = value;
            }
        }
    }
}
