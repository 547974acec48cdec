namespace Dorneno.Integrations.StUF.ZKN.v0310
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(KadastraleAanduidingGrpbasis))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(KadastraleAanduidingGrpverplicht))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class KadastraleAanduidingGrp {
        
        private KadastraleGemeentecodee kadastraleGemeentecodeField;
        
        private KadastraleSectiee kadastraleSectieField;
        
        private KadastraalPerceelnummere kadastraalPerceelnummerField;
        
        private object[] itemsField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=false)]
        public KadastraleGemeentecodee kadastraleGemeentecode {
            get {
                return this.kadastraleGemeentecodeField;
            }
            set {
                this.kadastraleGemeentecodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=false)]
        public KadastraleSectiee kadastraleSectie {
            get {
                return this.kadastraleSectieField;
            }
            set {
                this.kadastraleSectieField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=false)]
        public KadastraalPerceelnummere kadastraalPerceelnummer {
            get {
                return this.kadastraalPerceelnummerField;
            }
            set {
                this.kadastraalPerceelnummerField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("apr.appartementsIndex", typeof(Appartementsindexe), IsNullable=false)]
        [System.Xml.Serialization.XmlElementAttribute("kdp.deelperceelNummer", typeof(DeelperceelNummere), IsNullable=false)]
        public object[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
    }
}
