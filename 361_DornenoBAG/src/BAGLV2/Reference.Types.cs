// The BAG LV (bevragingen 2015-05-01) service client and the schema types that BAGSvc and BAG_OpenbaarNatuurlijk.cs use
// and the first commit declares nowhere; written in the generated style of Reference.cs from those callers, with only
// the members they use.
namespace Dorneno.BAG.BAGLV2 {
    using System;
    using System.ComponentModel;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using Dorneno.BAG.GML;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.6.1586.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="ObjectBevragenApd_v20150501Binding", Namespace="http://www.kadaster.nl/schemas/bag-verstrekkingen/bevragingen-apd/v20150501")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(_product))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ObjectBevragenApdResultaat))]
    public partial class ObjectBevragenApd_v20150501Service : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public ObjectBevragenApd_v20150501Service() {
            this.Url = "https://service30.kadaster.nl/lvbag/bag-bevragen/20150501/ObjectBevragenApd";
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("ObjectBevragenApd", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("ObjectBevragenApdResponse", Namespace="http://www.kadaster.nl/schemas/bag-verstrekkingen/bevragingen-apd/v20150501")]
        public ObjectBevragenApdResponseAntwoord ObjectBevragenApd([System.Xml.Serialization.XmlElementAttribute("ObjectBevragenApdRequest", Namespace="http://www.kadaster.nl/schemas/bag-verstrekkingen/bevragingen-apd/v20150501")] ObjectBevragenApdRequestVraag ObjectBevragenApdRequest) {
            object[] results = this.Invoke("ObjectBevragenApd", new object[] {
                        ObjectBevragenApdRequest});
            return ((ObjectBevragenApdResponseAntwoord)(results[0]));
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.6.1586.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ObjectBevragenApdCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal ObjectBevragenApdCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public ObjectBevragenApdResponseAntwoord Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ObjectBevragenApdResponseAntwoord)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="ObjectBevragenApdRequest-Vraag", Namespace="http://www.kadaster.nl/schemas/bag-verstrekkingen/bevragingen-apd/v20150501")]
    public partial class ObjectBevragenApdRequestVraag {
        
        private ObjectBevragenApdVraag itemField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ObjectBevragenApd-ADO", typeof(ObjectBevragenApdADO))]
        [System.Xml.Serialization.XmlElementAttribute("ObjectBevragenApd-PND", typeof(ObjectBevragenApdPND))]
        public ObjectBevragenApdVraag Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ObjectBevragenApdADO))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ObjectBevragenApdPND))]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.kadaster.nl/schemas/bag-verstrekkingen/bevragingen-apd/v20150501")]
    public abstract partial class ObjectBevragenApdVraag {
        
        private APD aPDField;
        
        private bool woonplaatsGeometrieField;
        
        /// <remarks/>
        public APD APD {
            get {
                return this.aPDField;
            }
            set {
                this.aPDField = value;
            }
        }
        
        /// <remarks/>
        public bool woonplaatsGeometrie {
            get {
                return this.woonplaatsGeometrieField;
            }
            set {
                this.woonplaatsGeometrieField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.kadaster.nl/schemas/bag-verstrekkingen/bevragingen-selecties/v20150501")]
    public partial class APD {
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="ObjectBevragenApd-ADO", Namespace="http://www.kadaster.nl/schemas/bag-verstrekkingen/bevragingen-apd/v20150501")]
    public partial class ObjectBevragenApdADO : ObjectBevragenApdVraag {
        
        private ObjectBevragenApdADOSelectie selectieField;
        
        /// <remarks/>
        public ObjectBevragenApdADOSelectie selectie {
            get {
                return this.selectieField;
            }
            set {
                this.selectieField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="ObjectBevragenApd-PND", Namespace="http://www.kadaster.nl/schemas/bag-verstrekkingen/bevragingen-apd/v20150501")]
    public partial class ObjectBevragenApdPND : ObjectBevragenApdVraag {
        
        private ObjectBevragenApdPNDSelectie selectieField;
        
        /// <remarks/>
        public ObjectBevragenApdPNDSelectie selectie {
            get {
                return this.selectieField;
            }
            set {
                this.selectieField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.kadaster.nl/schemas/bag-verstrekkingen/bevragingen-apd/v20150501")]
    public partial class ObjectBevragenApdADOSelectie {
        
        private object itemField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ADO-ID", typeof(ADOID), Namespace="http://www.kadaster.nl/schemas/bag-verstrekkingen/bevragingen-selecties/v20150501")]
        [System.Xml.Serialization.XmlElementAttribute("NUM-naamAdres", typeof(NUMnaamAdres), Namespace="http://www.kadaster.nl/schemas/bag-verstrekkingen/bevragingen-selecties/v20150501")]
        [System.Xml.Serialization.XmlElementAttribute("NUM-postcodeAdres", typeof(NUMpostcodeAdres), Namespace="http://www.kadaster.nl/schemas/bag-verstrekkingen/bevragingen-selecties/v20150501")]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.kadaster.nl/schemas/bag-verstrekkingen/bevragingen-apd/v20150501")]
    public partial class ObjectBevragenApdPNDSelectie {
        
        private object itemField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("PND-ID", typeof(PNDID), Namespace="http://www.kadaster.nl/schemas/bag-verstrekkingen/bevragingen-selecties/v20150501")]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="ADO-ID", Namespace="http://www.kadaster.nl/schemas/bag-verstrekkingen/bevragingen-selecties/v20150501")]
    public partial class ADOID {
        
        private string[] itemsField;
        
        private BAGObjectIdType[] itemsElementNameField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("adresseerbaarobjectId", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("ligplaatsId", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("standplaatsId", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("verblijfsobjectId", typeof(string))]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemsElementName")]
        public string[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public BAGObjectIdType[] ItemsElementName {
            get {
                return this.itemsElementNameField;
            }
            set {
                this.itemsElementNameField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="NUM-naamAdres", Namespace="http://www.kadaster.nl/schemas/bag-verstrekkingen/bevragingen-selecties/v20150501")]
    public partial class NUMnaamAdres {
        
        private string itemField;
        
        private ItemChoiceType1 itemElementNameField;
        
        private string openbareruimteNaamField;
        
        private string huisnummerField;
        
        private string huisletterField;
        
        private string huisnummertoevoegingField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("woonplaatsId", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("woonplaatsnaam", typeof(string))]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemElementName")]
        public string Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemChoiceType1 ItemElementName {
            get {
                return this.itemElementNameField;
            }
            set {
                this.itemElementNameField = value;
            }
        }
        
        /// <remarks/>
        public string openbareruimteNaam {
            get {
                return this.openbareruimteNaamField;
            }
            set {
                this.openbareruimteNaamField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string huisnummer {
            get {
                return this.huisnummerField;
            }
            set {
                this.huisnummerField = value;
            }
        }
        
        /// <remarks/>
        public string huisletter {
            get {
                return this.huisletterField;
            }
            set {
                this.huisletterField = value;
            }
        }
        
        /// <remarks/>
        public string huisnummertoevoeging {
            get {
                return this.huisnummertoevoegingField;
            }
            set {
                this.huisnummertoevoegingField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="ObjectBevragenApdResponse-Antwoord", Namespace="http://www.kadaster.nl/schemas/bag-verstrekkingen/bevragingen-apd/v20150501")]
    public partial class ObjectBevragenApdResponseAntwoord {
        
        private ObjectBevragenApdResultaat itemField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ObjectBevragenApdResultaat-ADO", typeof(ObjectBevragenApdResultaatADO), Namespace="http://www.kadaster.nl/schemas/bag-verstrekkingen/bevragingen-apd-resultaat/v20150501")]
        [System.Xml.Serialization.XmlElementAttribute("ObjectBevragenApdResultaat-PND", typeof(ObjectBevragenApdResultaatPND), Namespace="http://www.kadaster.nl/schemas/bag-verstrekkingen/bevragingen-apd-resultaat/v20150501")]
        public ObjectBevragenApdResultaat Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.kadaster.nl/schemas/IMBAG/IMBAG-typen/v20150501")]
    public enum Indicatie {
        
        /// <remarks/>
        N,
        
        /// <remarks/>
        J,
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.kadaster.nl/schemas/IMBAG/IMBAG-typen/v20150501")]
    public partial class Waardelijst {
        
        private string codeField;
        
        /// <remarks/>
        public string code {
            get {
                return this.codeField;
            }
            set {
                this.codeField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.kadaster.nl/schemas/IMBAG/IMBAG-typen/v20150501")]
    public partial class Tijdvakgeldigheid {
        
        private string begindatumTijdvakGeldigheidField;
        
        private string einddatumTijdvakGeldigheidField;
        
        /// <remarks/>
        public string begindatumTijdvakGeldigheid {
            get {
                return this.begindatumTijdvakGeldigheidField;
            }
            set {
                this.begindatumTijdvakGeldigheidField = value;
            }
        }
        
        /// <remarks/>
        public string einddatumTijdvakGeldigheid {
            get {
                return this.einddatumTijdvakGeldigheidField;
            }
            set {
                this.einddatumTijdvakGeldigheidField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.kadaster.nl/schemas/IMBAG/IMBAG-typen/v20150501")]
    public partial class Bron {
        
        private string documentdatumField;
        
        private string documentnummerField;
        
        /// <remarks/>
        public string documentdatum {
            get {
                return this.documentdatumField;
            }
            set {
                this.documentdatumField = value;
            }
        }
        
        /// <remarks/>
        public string documentnummer {
            get {
                return this.documentnummerField;
            }
            set {
                this.documentnummerField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.kadaster.nl/schemas/IMBAG/verwerking/v20150501")]
    public partial class Verwerking {
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.kadaster.nl/schemas/IMBAG/adressengebouwen-apd/v20150501")]
    public partial class ObjectTijdvakgeldigheid {
        
        private Tijdvakgeldigheid tijdvakgeldigheidField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.kadaster.nl/schemas/IMBAG/IMBAG-typen/v20150501")]
        public Tijdvakgeldigheid Tijdvakgeldigheid {
            get {
                return this.tijdvakgeldigheidField;
            }
            set {
                this.tijdvakgeldigheidField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.kadaster.nl/schemas/IMBAG/adressengebouwen-apd/v20150501")]
    public partial class ObjectBron {
        
        private Bron bronField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.kadaster.nl/schemas/IMBAG/IMBAG-typen/v20150501")]
        public Bron Bron {
            get {
                return this.bronField;
            }
            set {
                this.bronField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.kadaster.nl/schemas/IMBAG/adressengebouwen-apd/v20150501")]
    public partial class ObjectGeometrie {
        
        private object itemField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Point", typeof(PointPropertyType), Namespace="http://www.opengis.net/gml")]
        [System.Xml.Serialization.XmlElementAttribute("Polygon", typeof(PolygonType), Namespace="http://www.opengis.net/gml")]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.kadaster.nl/schemas/IMBAG/adressengebouwen-apd/v20150501")]
    public partial class AdresseerbaarObjectHoofdadres {
        
        private Nummeraanduiding nummeraanduidingField;
        
        /// <remarks/>
        public Nummeraanduiding Nummeraanduiding {
            get {
                return this.nummeraanduidingField;
            }
            set {
                this.nummeraanduidingField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Verblijfsobject))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Standplaats))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Ligplaats))]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.kadaster.nl/schemas/IMBAG/adressengebouwen-apd/v20150501")]
    public abstract partial class _AdresseerbaarObject {
        
        private string identificatieField;
        
        private Indicatie inOnderzoekField;
        
        private Indicatie officieelField;
        
        private ObjectTijdvakgeldigheid tijdvakgeldigheidField;
        
        private ObjectBron bronField;
        
        private AdresseerbaarObjectHoofdadres hoofdadresField;
        
        private Nummeraanduiding[] nevenadresField;
        
        /// <remarks/>
        public string identificatie {
            get {
                return this.identificatieField;
            }
            set {
                this.identificatieField = value;
            }
        }
        
        /// <remarks/>
        public Indicatie inOnderzoek {
            get {
                return this.inOnderzoekField;
            }
            set {
                this.inOnderzoekField = value;
            }
        }
        
        /// <remarks/>
        public Indicatie officieel {
            get {
                return this.officieelField;
            }
            set {
                this.officieelField = value;
            }
        }
        
        /// <remarks/>
        public ObjectTijdvakgeldigheid tijdvakgeldigheid {
            get {
                return this.tijdvakgeldigheidField;
            }
            set {
                this.tijdvakgeldigheidField = value;
            }
        }
        
        /// <remarks/>
        public ObjectBron bron {
            get {
                return this.bronField;
            }
            set {
                this.bronField = value;
            }
        }
        
        /// <remarks/>
        public AdresseerbaarObjectHoofdadres hoofdadres {
            get {
                return this.hoofdadresField;
            }
            set {
                this.hoofdadresField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Nummeraanduiding", IsNullable=false)]
        public Nummeraanduiding[] nevenadres {
            get {
                return this.nevenadresField;
            }
            set {
                this.nevenadresField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.kadaster.nl/schemas/IMBAG/adressengebouwen-apd/v20150501")]
    public partial class Verblijfsobject : _AdresseerbaarObject {
        
        private Waardelijst verblijfsobjectStatusField;
        
        private ObjectGeometrie verblijfsobjectGeometrieField;
        
        private string oppervlakteVerblijfsobjectField;
        
        private Waardelijst[] gebruiksdoelVerblijfsobjectField;
        
        private Pand[] gerelateerdPandField;
        
        /// <remarks/>
        public Waardelijst verblijfsobjectStatus {
            get {
                return this.verblijfsobjectStatusField;
            }
            set {
                this.verblijfsobjectStatusField = value;
            }
        }
        
        /// <remarks/>
        public ObjectGeometrie verblijfsobjectGeometrie {
            get {
                return this.verblijfsobjectGeometrieField;
            }
            set {
                this.verblijfsobjectGeometrieField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string oppervlakteVerblijfsobject {
            get {
                return this.oppervlakteVerblijfsobjectField;
            }
            set {
                this.oppervlakteVerblijfsobjectField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("gebruiksdoelVerblijfsobject")]
        public Waardelijst[] gebruiksdoelVerblijfsobject {
            get {
                return this.gebruiksdoelVerblijfsobjectField;
            }
            set {
                this.gebruiksdoelVerblijfsobjectField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Pand", IsNullable=false)]
        public Pand[] gerelateerdPand {
            get {
                return this.gerelateerdPandField;
            }
            set {
                this.gerelateerdPandField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.kadaster.nl/schemas/IMBAG/adressengebouwen-apd/v20150501")]
    public partial class Standplaats : _AdresseerbaarObject {
        
        private Waardelijst standplaatsStatusField;
        
        private ObjectGeometrie standplaatsGeometrieField;
        
        /// <remarks/>
        public Waardelijst standplaatsStatus {
            get {
                return this.standplaatsStatusField;
            }
            set {
                this.standplaatsStatusField = value;
            }
        }
        
        /// <remarks/>
        public ObjectGeometrie standplaatsGeometrie {
            get {
                return this.standplaatsGeometrieField;
            }
            set {
                this.standplaatsGeometrieField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.kadaster.nl/schemas/IMBAG/adressengebouwen-apd/v20150501")]
    public partial class Ligplaats : _AdresseerbaarObject {
        
        private Waardelijst ligplaatsStatusField;
        
        private ObjectGeometrie ligplaatsGeometrieField;
        
        /// <remarks/>
        public Waardelijst ligplaatsStatus {
            get {
                return this.ligplaatsStatusField;
            }
            set {
                this.ligplaatsStatusField = value;
            }
        }
        
        /// <remarks/>
        public ObjectGeometrie ligplaatsGeometrie {
            get {
                return this.ligplaatsGeometrieField;
            }
            set {
                this.ligplaatsGeometrieField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.kadaster.nl/schemas/IMBAG/adressengebouwen-apd/v20150501")]
    public partial class Pand {
        
        private string identificatieField;
        
        private Indicatie inOnderzoekField;
        
        private Indicatie officieelField;
        
        private ObjectTijdvakgeldigheid tijdvakgeldigheidField;
        
        private ObjectBron bronField;
        
        private Waardelijst pandstatusField;
        
        private string bouwjaarField;
        
        private ObjectGeometrie pandGeometrieField;
        
        /// <remarks/>
        public string identificatie {
            get {
                return this.identificatieField;
            }
            set {
                this.identificatieField = value;
            }
        }
        
        /// <remarks/>
        public Indicatie inOnderzoek {
            get {
                return this.inOnderzoekField;
            }
            set {
                this.inOnderzoekField = value;
            }
        }
        
        /// <remarks/>
        public Indicatie officieel {
            get {
                return this.officieelField;
            }
            set {
                this.officieelField = value;
            }
        }
        
        /// <remarks/>
        public ObjectTijdvakgeldigheid tijdvakgeldigheid {
            get {
                return this.tijdvakgeldigheidField;
            }
            set {
                this.tijdvakgeldigheidField = value;
            }
        }
        
        /// <remarks/>
        public ObjectBron bron {
            get {
                return this.bronField;
            }
            set {
                this.bronField = value;
            }
        }
        
        /// <remarks/>
        public Waardelijst pandstatus {
            get {
                return this.pandstatusField;
            }
            set {
                this.pandstatusField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="gYear")]
        public string bouwjaar {
            get {
                return this.bouwjaarField;
            }
            set {
                this.bouwjaarField = value;
            }
        }
        
        /// <remarks/>
        public ObjectGeometrie pandGeometrie {
            get {
                return this.pandGeometrieField;
            }
            set {
                this.pandGeometrieField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.kadaster.nl/schemas/IMBAG/adressengebouwen-apd/v20150501")]
    public partial class Nummeraanduiding {
        
        private string identificatieField;
        
        private Indicatie inOnderzoekField;
        
        private Indicatie officieelField;
        
        private ObjectTijdvakgeldigheid tijdvakgeldigheidField;
        
        private ObjectBron bronField;
        
        private Waardelijst nummeraanduidingStatusField;
        
        private string huisnummerField;
        
        private string huisletterField;
        
        private string huisnummertoevoegingField;
        
        private string postcodeField;
        
        private NummeraanduidingGerelateerdeOpenbareRuimte gerelateerdeOpenbareRuimteField;
        
        /// <remarks/>
        public string identificatie {
            get {
                return this.identificatieField;
            }
            set {
                this.identificatieField = value;
            }
        }
        
        /// <remarks/>
        public Indicatie inOnderzoek {
            get {
                return this.inOnderzoekField;
            }
            set {
                this.inOnderzoekField = value;
            }
        }
        
        /// <remarks/>
        public Indicatie officieel {
            get {
                return this.officieelField;
            }
            set {
                this.officieelField = value;
            }
        }
        
        /// <remarks/>
        public ObjectTijdvakgeldigheid tijdvakgeldigheid {
            get {
                return this.tijdvakgeldigheidField;
            }
            set {
                this.tijdvakgeldigheidField = value;
            }
        }
        
        /// <remarks/>
        public ObjectBron bron {
            get {
                return this.bronField;
            }
            set {
                this.bronField = value;
            }
        }
        
        /// <remarks/>
        public Waardelijst nummeraanduidingStatus {
            get {
                return this.nummeraanduidingStatusField;
            }
            set {
                this.nummeraanduidingStatusField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string huisnummer {
            get {
                return this.huisnummerField;
            }
            set {
                this.huisnummerField = value;
            }
        }
        
        /// <remarks/>
        public string huisletter {
            get {
                return this.huisletterField;
            }
            set {
                this.huisletterField = value;
            }
        }
        
        /// <remarks/>
        public string huisnummertoevoeging {
            get {
                return this.huisnummertoevoegingField;
            }
            set {
                this.huisnummertoevoegingField = value;
            }
        }
        
        /// <remarks/>
        public string postcode {
            get {
                return this.postcodeField;
            }
            set {
                this.postcodeField = value;
            }
        }
        
        /// <remarks/>
        public NummeraanduidingGerelateerdeOpenbareRuimte gerelateerdeOpenbareRuimte {
            get {
                return this.gerelateerdeOpenbareRuimteField;
            }
            set {
                this.gerelateerdeOpenbareRuimteField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.kadaster.nl/schemas/IMBAG/adressengebouwen-apd/v20150501")]
    public partial class NummeraanduidingGerelateerdeOpenbareRuimte {
        
        private OpenbareRuimteId openbareRuimteIdField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.kadaster.nl/schemas/IMBAG/IMBAG-typen/v20150501")]
        public OpenbareRuimteId OpenbareRuimteId {
            get {
                return this.openbareRuimteIdField;
            }
            set {
                this.openbareRuimteIdField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.kadaster.nl/schemas/IMBAG/IMBAG-typen/v20150501")]
    public partial class OpenbareRuimteId {
        
        private string identificatieField;
        
        /// <remarks/>
        public string identificatie {
            get {
                return this.identificatieField;
            }
            set {
                this.identificatieField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.kadaster.nl/schemas/IMBAG/IMBAG-typen/v20150501")]
    public partial class WoonplaatsId {
        
        private string identificatieField;
        
        /// <remarks/>
        public string identificatie {
            get {
                return this.identificatieField;
            }
            set {
                this.identificatieField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.kadaster.nl/schemas/IMBAG/adressengebouwen-apd/v20150501")]
    public partial class OpenbareRuimte {
        
        private string identificatieField;
        
        private string openbareRuimteNaamField;
        
        private ObjectTijdvakgeldigheid tijdvakgeldigheidField;
        
        private OpenbareRuimteGerelateerdeWoonplaats gerelateerdeWoonplaatsField;
        
        /// <remarks/>
        public string identificatie {
            get {
                return this.identificatieField;
            }
            set {
                this.identificatieField = value;
            }
        }
        
        /// <remarks/>
        public string openbareRuimteNaam {
            get {
                return this.openbareRuimteNaamField;
            }
            set {
                this.openbareRuimteNaamField = value;
            }
        }
        
        /// <remarks/>
        public ObjectTijdvakgeldigheid tijdvakgeldigheid {
            get {
                return this.tijdvakgeldigheidField;
            }
            set {
                this.tijdvakgeldigheidField = value;
            }
        }
        
        /// <remarks/>
        public OpenbareRuimteGerelateerdeWoonplaats gerelateerdeWoonplaats {
            get {
                return this.gerelateerdeWoonplaatsField;
            }
            set {
                this.gerelateerdeWoonplaatsField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.kadaster.nl/schemas/IMBAG/adressengebouwen-apd/v20150501")]
    public partial class OpenbareRuimteGerelateerdeWoonplaats {
        
        private WoonplaatsId woonplaatsIdField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.kadaster.nl/schemas/IMBAG/IMBAG-typen/v20150501")]
        public WoonplaatsId WoonplaatsId {
            get {
                return this.woonplaatsIdField;
            }
            set {
                this.woonplaatsIdField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.kadaster.nl/schemas/IMBAG/adressengebouwen-apd/v20150501")]
    public partial class Woonplaats {
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.kadaster.nl/schemas/IMBAG/adressengebouwen-nogeo/v20150501")]
    public partial class WoonplaatsZonderGeo {
    }
}
