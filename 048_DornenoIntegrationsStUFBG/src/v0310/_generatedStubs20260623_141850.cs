using System;
using System.Diagnostics;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Xml.Schema;


namespace Dorneno.Integrations.StUF.BG.v0310 {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(WOZvraagSelectie))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(WOZvraagScope))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(WOZhistorieMaterieel))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(WOZhistorieFormeel))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(WOZgerelateerdeVraag))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(WOZgerelateerdeAntwoord))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(WOZantwoord))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(WOZkerngegevens))]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="WOZ-basis", Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class WOZbasis {
        private WOZObjectNummere wozObjectNummerField;
        
        private Authentiek authentiekField;
        
        private AanduidingWOZobjectGrpbasis aanduidingWOZobjectField;
        private GeometrieVlake wozObjectGeometrieField;
        
        private StatusObjecte statusWozObjectField;
        
        private Maateenheid11e grondoppervlakteField;
        
        private Gebruikscodee gebruikscodeField;
        
        private SoortObjectCodee soortObjectCodeField;
        private WaardeGegevensGrp vastgesteldeWaardeField;
        private InOnderzoekWOZbasis inOnderzoekField;
        private Brondocument brondocumentField;
        
        private DatumMetIndicator ingangsdatumObjectField;
        
        private DatumMetIndicator einddatumObjectField;
        
        private TijdvakGeldigheid tijdvakGeldigheidField;
        
        private Tijdstipe tijdstipRegistratieField;
        private ExtraElementenExtraElement[] extraElementenField;
        private WOZWDObasis[] heeftDeelobjectField;
        
        private WOZKOZbasis[] bevatKadastraleObjectenField;
        private WOZSUBbasis[] heeftBelanghebbendeField;
        private WOZbasis[] historieMaterieelField;
        private WOZbasis historieFormeelField;
        private string entiteittypeField;
        private string sleutelVerzendendField;
        private string sleutelOntvangendField;
        private string sleutelGegevensbeheerField;
        private NoValue noValueField;
        private bool noValueFieldSpecified;
        
        private ACDtabelScope scopeField;
        
        private bool scopeFieldSpecified;
        
        private Verwerkingssoort verwerkingssoortField;
        
        private bool verwerkingssoortFieldSpecified;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool xsiNilSpecified { get; set; }
        
        public WOZbasis() {
            this.entiteittypeField = "WOZ";
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, AttributeName="nil", Namespace="http://www.w3.org/2001/XMLSchema-instance")]
        public string xsiNil {
            get {
                return "true";
            }
            set {
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public WOZObjectNummere wozObjectNummer {
            get {
                return this.wozObjectNummerField;
            }
            set {
                this.wozObjectNummerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=false)]
        public Authentiek authentiek {
            get {
                return this.authentiekField;
            }
            set {
                this.authentiekField = value;
            }
        }
        
        public AanduidingWOZobjectGrpbasis aanduidingWOZobject {
            get {
                return this.aanduidingWOZobjectField;
            }
            set {
                this.aanduidingWOZobjectField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public GeometrieVlake wozObjectGeometrie {
            get {
                return this.wozObjectGeometrieField;
            }
            set {
                this.wozObjectGeometrieField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public StatusObjecte statusWozObject {
            get {
                return this.statusWozObjectField;
            }
            set {
                this.statusWozObjectField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public Maateenheid11e grondoppervlakte {
            get {
                return this.grondoppervlakteField;
            }
            set {
                this.grondoppervlakteField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public Gebruikscodee gebruikscode {
            get {
                return this.gebruikscodeField;
            }
            set {
                this.gebruikscodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public SoortObjectCodee soortObjectCode {
            get {
                return this.soortObjectCodeField;
            }
            set {
                this.soortObjectCodeField = value;
            }
        }
        
        public WaardeGegevensGrp vastgesteldeWaarde {
            get {
                return this.vastgesteldeWaardeField;
            }
            set {
                this.vastgesteldeWaardeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=false)]
        public InOnderzoekWOZbasis inOnderzoek {
            get {
                return this.inOnderzoekField;
            }
            set {
                this.inOnderzoekField = value;
            }
        }
        
        public Brondocument brondocument {
            get {
                return this.brondocumentField;
            }
            set {
                this.brondocumentField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=false)]
        public DatumMetIndicator ingangsdatumObject {
            get {
                return this.ingangsdatumObjectField;
            }
            set {
                this.ingangsdatumObjectField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=false)]
        public DatumMetIndicator einddatumObject {
            get {
                return this.einddatumObjectField;
            }
            set {
                this.einddatumObjectField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/StUF0301")]
        public TijdvakGeldigheid tijdvakGeldigheid {
            get {
                return this.tijdvakGeldigheidField;
            }
            set {
                this.tijdvakGeldigheidField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/StUF0301", IsNullable=false)]
        public Tijdstipe tijdstipRegistratie {
            get {
                return this.tijdstipRegistratieField;
            }
            set {
                this.tijdstipRegistratieField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Namespace="http://www.egem.nl/StUF/StUF0301")]
        [System.Xml.Serialization.XmlArrayItemAttribute("extraElement")]
        public ExtraElementenExtraElement[] extraElementen {
            get {
                return this.extraElementenField;
            }
            set {
                this.extraElementenField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("heeftDeelobject", IsNullable=true)]
        public WOZWDObasis[] heeftDeelobject {
            get {
                return this.heeftDeelobjectField;
            }
            set {
                this.heeftDeelobjectField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("bevatKadastraleObjecten", IsNullable=true)]
        public WOZKOZbasis[] bevatKadastraleObjecten {
            get {
                return this.bevatKadastraleObjectenField;
            }
            set {
                this.bevatKadastraleObjectenField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("heeftBelanghebbende", IsNullable=true)]
        public WOZSUBbasis[] heeftBelanghebbende {
            get {
                return this.heeftBelanghebbendeField;
            }
            set {
                this.heeftBelanghebbendeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("historieMaterieel")]
        public WOZbasis[] historieMaterieel {
            get {
                return this.historieMaterieelField;
            }
            set {
                this.historieMaterieelField = value;
            }
        }
        
        public WOZbasis historieFormeel {
            get {
                return this.historieFormeelField;
            }
            set {
                this.historieFormeelField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0301")]
        public string entiteittype {
            get {
                return this.entiteittypeField;
            }
            set {
                this.entiteittypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0301")]
        public string sleutelVerzendend {
            get {
                return this.sleutelVerzendendField;
            }
            set {
                this.sleutelVerzendendField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0301")]
        public string sleutelOntvangend {
            get {
                return this.sleutelOntvangendField;
            }
            set {
                this.sleutelOntvangendField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0301")]
        public string sleutelGegevensbeheer {
            get {
                return this.sleutelGegevensbeheerField;
            }
            set {
                this.sleutelGegevensbeheerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0301")]
        public NoValue noValue {
            get {
                return this.noValueField;
            }
            set {
                this.noValueField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool noValueSpecified {
            get {
                return this.noValueFieldSpecified;
            }
            set {
                this.noValueFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0301")]
        public ACDtabelScope scope {
            get {
                return this.scopeField;
            }
            set {
                this.scopeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool scopeSpecified {
            get {
                return this.scopeFieldSpecified;
            }
            set {
                this.scopeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0301")]
        public Verwerkingssoort verwerkingssoort {
            get {
                return this.verwerkingssoortField;
            }
            set {
                this.verwerkingssoortField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool verwerkingssoortSpecified {
            get {
                return this.verwerkingssoortFieldSpecified;
            }
            set {
                this.verwerkingssoortFieldSpecified = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="WOZObjectNummer-e", Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class WOZObjectNummere {
        private NoValue noValueField;
        private bool noValueFieldSpecified;
        
        private bool exactField;
        
        private bool exactFieldSpecified;
        private string valueField;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool xsiNilSpecified { get; set; }
        
        public WOZObjectNummere() {
            this.exactField = true;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, AttributeName="nil", Namespace="http://www.w3.org/2001/XMLSchema-instance")]
        public string xsiNil {
            get {
                return "true";
            }
            set {
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0301")]
        public NoValue noValue {
            get {
                return this.noValueField;
            }
            set {
                this.noValueField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool noValueSpecified {
            get {
                return this.noValueFieldSpecified;
            }
            set {
                this.noValueFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0301")]
        [System.ComponentModel.DefaultValueAttribute(true)]
        public bool exact {
            get {
                return this.exactField;
            }
            set {
                this.exactField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool exactSpecified {
            get {
                return this.exactFieldSpecified;
            }
            set {
                this.exactFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlTextAttribute(DataType="nonNegativeInteger")]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Authentiek))]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="Indicatie-e", Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class Indicatiee {
        private NoValue noValueField;
        private bool noValueFieldSpecified;
        
        private bool exactField;
        
        private bool exactFieldSpecified;
        private Indicatie valueField;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool xsiNilSpecified { get; set; }
        
        public Indicatiee() {
            this.exactField = true;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, AttributeName="nil", Namespace="http://www.w3.org/2001/XMLSchema-instance")]
        public string xsiNil {
            get {
                return "true";
            }
            set {
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0301")]
        public NoValue noValue {
            get {
                return this.noValueField;
            }
            set {
                this.noValueField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool noValueSpecified {
            get {
                return this.noValueFieldSpecified;
            }
            set {
                this.noValueFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0301")]
        [System.ComponentModel.DefaultValueAttribute(true)]
        public bool exact {
            get {
                return this.exactField;
            }
            set {
                this.exactField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool exactSpecified {
            get {
                return this.exactFieldSpecified;
            }
            set {
                this.exactFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlTextAttribute()]
        public Indicatie Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ValueSpecified { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string StringValue {
            get {
                if((this.noValue == NoValue.waardeOnbekend)) {
                    return null;
                }
                return this.valueField.ToString();
            }
            set {
                
                    if (string.IsNullOrEmpty(value)) {
                        this.valueField = Indicatie.J;
                        return;
                    }
                    
                    var local = value.ToUpperInvariant();
                    switch (local) {
                        case "J":
                            this.valueField = Indicatie.J;
                            break;
                        case "N":
                            this.valueField = Indicatie.N;
                            break;
                        default:
                            return;
                    }
                
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AanduidingWOZobjectGrphistorie))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AanduidingWOZobjectGrpvraag))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AanduidingWOZobjectGrpkerngegevens))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AanduidingWOZobjectGrpantwoord))]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="AanduidingWOZobjectGrp-basis", Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class AanduidingWOZobjectGrpbasis {
        private ObjectNummeringe aoaidentificatieField;
        
        private Authentiek authentiekField;
        
        private TyperingAdrWOZe typeringField;
        
        private WoonplaatsNaame wplwoonplaatsNaamField;
        
        private WoonplaatsWaarinGelegenGrp aoawoonplaatsWaarinGelegenField;
        
        private Postcodee aoapostcodeField;
        
        private NaamgevingObjecte goropenbareRuimteNaamField;
        
        private Straatnaame gorstraatnaamField;
        
        private Huisnummeringe aoahuisnummerField;
        
        private Huisletteringe aoahuisletterField;
        
        private Huisnummertoevoeginge aoahuisnummertoevoegingField;
        
        private LocatieOmschrijvinge locatieOmschrijvingField;
        
        private DatumMetIndicator begindatumAanduidingField;
        
        [System.Xml.Serialization.XmlElementAttribute("aoa.identificatie", IsNullable=true)]
        public ObjectNummeringe aoaidentificatie {
            get {
                return this.aoaidentificatieField;
            }
            set {
                this.aoaidentificatieField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=false)]
        public Authentiek authentiek {
            get {
                return this.authentiekField;
            }
            set {
                this.authentiekField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=false)]
        public TyperingAdrWOZe typering {
            get {
                return this.typeringField;
            }
            set {
                this.typeringField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("wpl.woonplaatsNaam", IsNullable=false)]
        public WoonplaatsNaame wplwoonplaatsNaam {
            get {
                return this.wplwoonplaatsNaamField;
            }
            set {
                this.wplwoonplaatsNaamField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("aoa.woonplaatsWaarinGelegen")]
        public WoonplaatsWaarinGelegenGrp aoawoonplaatsWaarinGelegen {
            get {
                return this.aoawoonplaatsWaarinGelegenField;
            }
            set {
                this.aoawoonplaatsWaarinGelegenField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("aoa.postcode", IsNullable=true)]
        public Postcodee aoapostcode {
            get {
                return this.aoapostcodeField;
            }
            set {
                this.aoapostcodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("gor.openbareRuimteNaam", IsNullable=true)]
        public NaamgevingObjecte goropenbareRuimteNaam {
            get {
                return this.goropenbareRuimteNaamField;
            }
            set {
                this.goropenbareRuimteNaamField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("gor.straatnaam", IsNullable=false)]
        public Straatnaame gorstraatnaam {
            get {
                return this.gorstraatnaamField;
            }
            set {
                this.gorstraatnaamField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("aoa.huisnummer", IsNullable=true)]
        public Huisnummeringe aoahuisnummer {
            get {
                return this.aoahuisnummerField;
            }
            set {
                this.aoahuisnummerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("aoa.huisletter", IsNullable=true)]
        public Huisletteringe aoahuisletter {
            get {
                return this.aoahuisletterField;
            }
            set {
                this.aoahuisletterField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("aoa.huisnummertoevoeging", IsNullable=true)]
        public Huisnummertoevoeginge aoahuisnummertoevoeging {
            get {
                return this.aoahuisnummertoevoegingField;
            }
            set {
                this.aoahuisnummertoevoegingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public LocatieOmschrijvinge locatieOmschrijving {
            get {
                return this.locatieOmschrijvingField;
            }
            set {
                this.locatieOmschrijvingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public DatumMetIndicator begindatumAanduiding {
            get {
                return this.begindatumAanduidingField;
            }
            set {
                this.begindatumAanduidingField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="ObjectNummering-e", Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ObjectNummeringe {
        private NoValue noValueField;
        private bool noValueFieldSpecified;
        
        private bool exactField;
        
        private bool exactFieldSpecified;
        private string valueField;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool xsiNilSpecified { get; set; }
        
        public ObjectNummeringe() {
            this.exactField = true;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, AttributeName="nil", Namespace="http://www.w3.org/2001/XMLSchema-instance")]
        public string xsiNil {
            get {
                return "true";
            }
            set {
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0301")]
        public NoValue noValue {
            get {
                return this.noValueField;
            }
            set {
                this.noValueField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool noValueSpecified {
            get {
                return this.noValueFieldSpecified;
            }
            set {
                this.noValueFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0301")]
        [System.ComponentModel.DefaultValueAttribute(true)]
        public bool exact {
            get {
                return this.exactField;
            }
            set {
                this.exactField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool exactSpecified {
            get {
                return this.exactFieldSpecified;
            }
            set {
                this.exactFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="TyperingAdrWOZ-e", Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class TyperingAdrWOZe {
        private NoValue noValueField;
        private bool noValueFieldSpecified;
        
        private bool exactField;
        
        private bool exactFieldSpecified;
        private TyperingAdrWOZ valueField;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool xsiNilSpecified { get; set; }
        
        public TyperingAdrWOZe() {
            this.exactField = true;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, AttributeName="nil", Namespace="http://www.w3.org/2001/XMLSchema-instance")]
        public string xsiNil {
            get {
                return "true";
            }
            set {
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0301")]
        public NoValue noValue {
            get {
                return this.noValueField;
            }
            set {
                this.noValueField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool noValueSpecified {
            get {
                return this.noValueFieldSpecified;
            }
            set {
                this.noValueFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0301")]
        [System.ComponentModel.DefaultValueAttribute(true)]
        public bool exact {
            get {
                return this.exactField;
            }
            set {
                this.exactField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool exactSpecified {
            get {
                return this.exactFieldSpecified;
            }
            set {
                this.exactFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public TyperingAdrWOZ Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
        
        [System.Xml.Serialization.XmlTextAttribute()]
        public string StringValue {
            get {
                if((this.noValue == NoValue.waardeOnbekend)) {
                    return null;
                }
                return this.valueField.ToString();
            }
            set {
                
                    if (string.IsNullOrEmpty(value)) {
                        this.valueField = TyperingAdrWOZ.Adresseerbaarobject;
                        return;
                    }
                    
                    var local = value.ToUpperInvariant();
                    switch (local) {
                        case "ADRESSEERBAAR OBJECT":
                            this.valueField = TyperingAdrWOZ.Adresseerbaarobject;
                            break;
                        case "ADRESSEERBAAR OBJECT MET LOCATIEOMSCHRIJVING":
                            this.valueField = TyperingAdrWOZ.Adresseerbaarobjectmetlocatieomschrijving;
                            break;
                        case "NEVENADRES BIJ ADRESSEERBAAR OBJECT":
                            this.valueField = TyperingAdrWOZ.Nevenadresbijadresseerbaarobject;
                            break;
                        case "OPENBARE RUIMTE":
                            this.valueField = TyperingAdrWOZ.Openbareruimte;
                            break;
                        case "OVERIG ADRESSEERBAAR OBJECTAANDUIDING":
                            this.valueField = TyperingAdrWOZ.Overigadresseerbaarobjectaanduiding;
                            break;
                        default:
                            return;
                    }
                
            }
        }
    }
}
