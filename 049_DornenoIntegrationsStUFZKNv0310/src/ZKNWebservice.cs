namespace Dorneno.Integrations.StUF.ZKN.v0310 {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.Web.Services.Protocols;
    using System.Xml;
    using System.ComponentModel;



    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="VES-basis", Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VESzknbasis))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VESzknvraag))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VESzknOBJvraag))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VESzknOBJantwoord))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VESzknkerngegevensKennisgeving))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VESzknkerngegevens))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VESzknantwoord))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VESkerngegevens))]
    public class VESbasis {
        
        private VestigingsNummere vestigingsNummerField;
        
        private Authentiek authentiekField;
        
        private Handelsnaame[] handelsnaamField;
        
        private HandelsnaamVerkorte[] handelsnaamVerkortField;
        
        private Maateenheid6e[] volgordeField;
        
        private DatumMetIndicator datumAanvangField;
        
        private DatumMetIndicator datumEindeField;
        
        private ActiviteitGrpZonderVolgorde[] activiteitField;
        
        private TyperingVESe typeringVestigingField;
        
        private object[] itemsField;
        
        private CorrespondentieAdresGrpbasis subcorrespondentieAdresField;
        
        private Telefoonnummere subtelefoonnummerField;
        
        private Telefoonnummere subfaxnummerField;
        
        private Emailadrese subemailadresField;
        
        private Urle suburlField;
        
        private RekeningnummerBankGiroe subrekeningnummerBankGiroField;
        
        private InOnderzoekVESbasis[] inOnderzoekField;
        
        private TijdvakGeldigheid tijdvakGeldigheidField;
        
        private Tijdstipe tijdstipRegistratieField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        private VESbasis[] historieMaterieelField;
        
        private VESbasis[] historieFormeelField;
        
        private VESMACbasis[] oefentActiviteitenUitVoorField;
        
        private VESTGOHFDbasis[] heeftAlsHoofdLocatieField;
        
        private VESTGONVNbasis[] heeftAlsNevenLocatieField;
        
        private string entiteittypeField;
        
        private string sleutelVerzendendField;
        
        private string sleutelOntvangendField;
        
        private string sleutelGegevensbeheerField;
        
        private string sleutelSynchronisatieField;
        
        private NoValue noValueField;
        
        private bool noValueFieldSpecified;

        private OEHMDWVRAbasisScope scopeField;

        private bool scopeFieldSpecified;

        private Verwerkingssoort verwerkingssoortField;

        private bool verwerkingssoortFieldSpecified;

        public VESbasis() {
            this.entiteittypeField = "VES";
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=false)]
        public VestigingsNummere vestigingsNummer {
            get {
                return this.vestigingsNummerField;
            }
            set {
                this.vestigingsNummerField = value;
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
        
        [System.Xml.Serialization.XmlElementAttribute("handelsnaam", IsNullable=false)]
        public Handelsnaame[] handelsnaam {
            get {
                return this.handelsnaamField;
            }
            set {
                this.handelsnaamField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("handelsnaamVerkort", IsNullable=false)]
        public HandelsnaamVerkorte[] handelsnaamVerkort {
            get {
                return this.handelsnaamVerkortField;
            }
            set {
                this.handelsnaamVerkortField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("volgorde", IsNullable=false)]
        public Maateenheid6e[] volgorde {
            get {
                return this.volgordeField;
            }
            set {
                this.volgordeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=false)]
        public DatumMetIndicator datumAanvang {
            get {
                return this.datumAanvangField;
            }
            set {
                this.datumAanvangField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=false)]
        public DatumMetIndicator datumEinde {
            get {
                return this.datumEindeField;
            }
            set {
                this.datumEindeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("activiteit")]
        public ActiviteitGrpZonderVolgorde[] activiteit {
            get {
                return this.activiteitField;
            }
            set {
                this.activiteitField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=false)]
        public TyperingVESe typeringVestiging {
            get {
                return this.typeringVestigingField;
            }
            set {
                this.typeringVestigingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("sub.verblijfBuitenland", typeof(VerblijfBuitenlandGrp))]
        [System.Xml.Serialization.XmlElementAttribute("verblijfsadres", typeof(VerblijfsadresGrpbasis))]
        public object[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("sub.correspondentieAdres")]
        public CorrespondentieAdresGrpbasis subcorrespondentieAdres {
            get {
                return this.subcorrespondentieAdresField;
            }
            set {
                this.subcorrespondentieAdresField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("sub.telefoonnummer", IsNullable=false)]
        public Telefoonnummere subtelefoonnummer {
            get {
                return this.subtelefoonnummerField;
            }
            set {
                this.subtelefoonnummerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("sub.faxnummer", IsNullable=false)]
        public Telefoonnummere subfaxnummer {
            get {
                return this.subfaxnummerField;
            }
            set {
                this.subfaxnummerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("sub.emailadres", IsNullable=false)]
        public Emailadrese subemailadres {
            get {
                return this.subemailadresField;
            }
            set {
                this.subemailadresField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("sub.url", IsNullable=false)]
        public Urle suburl {
            get {
                return this.suburlField;
            }
            set {
                this.suburlField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("sub.rekeningnummerBankGiro", IsNullable=false)]
        public RekeningnummerBankGiroe subrekeningnummerBankGiro {
            get {
                return this.subrekeningnummerBankGiroField;
            }
            set {
                this.subrekeningnummerBankGiroField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("inOnderzoek", IsNullable=false)]
        public InOnderzoekVESbasis[] inOnderzoek {
            get {
                return this.inOnderzoekField;
            }
            set {
                this.inOnderzoekField = value;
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
        
        [System.Xml.Serialization.XmlElementAttribute("historieMaterieel")]
        public VESbasis[] historieMaterieel {
            get {
                return this.historieMaterieelField;
            }
            set {
                this.historieMaterieelField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("historieFormeel")]
        public VESbasis[] historieFormeel {
            get {
                return this.historieFormeelField;
            }
            set {
                this.historieFormeelField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("oefentActiviteitenUitVoor", IsNullable=false)]
        public VESMACbasis[] oefentActiviteitenUitVoor {
            get {
                return this.oefentActiviteitenUitVoorField;
            }
            set {
                this.oefentActiviteitenUitVoorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("heeftAlsHoofdLocatie", IsNullable=false)]
        public VESTGOHFDbasis[] heeftAlsHoofdLocatie {
            get {
                return this.heeftAlsHoofdLocatieField;
            }
            set {
                this.heeftAlsHoofdLocatieField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("heeftAlsNevenLocatie", IsNullable=false)]
        public VESTGONVNbasis[] heeftAlsNevenLocatie {
            get {
                return this.heeftAlsNevenLocatieField;
            }
            set {
                this.heeftAlsNevenLocatieField = value;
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
        public string sleutelSynchronisatie {
            get {
                return this.sleutelSynchronisatieField;
            }
            set {
                this.sleutelSynchronisatieField = value;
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
        public OEHMDWVRAbasisScope scope {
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="Maateenheid6-e", Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    public class Maateenheid6e {
        
        private NoValue noValueField;
        
        private bool noValueFieldSpecified;
        
        private bool exactField;
        
        private bool exactFieldSpecified;
        
        private string valueField;

        public Maateenheid6e() {
            this.exactField = true;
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
        
        [System.Xml.Serialization.XmlTextAttribute(DataType="integer")]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ActiviteitGrpZonderVolgorde))]
    public class ActiviteitGrp {
        
        private ActiviteitCodee codeField;
        
        private OmschrijvingActiviteite omschrijvingField;
        
        private Indicatiee indicatieHoofdactiviteitField;
        
        private Maateenheid6e volgordeField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=false)]
        public ActiviteitCodee code {
            get {
                return this.codeField;
            }
            set {
                this.codeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=false)]
        public OmschrijvingActiviteite omschrijving {
            get {
                return this.omschrijvingField;
            }
            set {
                this.omschrijvingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=false)]
        public Indicatiee indicatieHoofdactiviteit {
            get {
                return this.indicatieHoofdactiviteitField;
            }
            set {
                this.indicatieHoofdactiviteitField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=false)]
        public Maateenheid6e volgorde {
            get {
                return this.volgordeField;
            }
            set {
                this.volgordeField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="TyperingVES-e", Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    public class TyperingVESe {
        
        private NoValue noValueField;
        
        private bool noValueFieldSpecified;
        
        private bool exactField;
        
        private bool exactFieldSpecified;
        
        private TyperingVES valueField;

        public TyperingVESe() {
            this.exactField = true;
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
        public TyperingVES Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VerblijfBuitenlandGrpzkn))]
    public class VerblijfBuitenlandGrp {
        
        private Landcodee lndlandcodeField;
        
        private Landnaame lndlandnaamField;
        
        private AdresBuitenlande subadresBuitenland1Field;
        
        private AdresBuitenlande subadresBuitenland2Field;
        
        private AdresBuitenlande subadresBuitenland3Field;
        
        [System.Xml.Serialization.XmlElementAttribute("lnd.landcode", IsNullable=false)]
        public Landcodee lndlandcode {
            get {
                return this.lndlandcodeField;
            }
            set {
                this.lndlandcodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("lnd.landnaam", IsNullable=false)]
        public Landnaame lndlandnaam {
            get {
                return this.lndlandnaamField;
            }
            set {
                this.lndlandnaamField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("sub.adresBuitenland1", IsNullable=false)]
        public AdresBuitenlande subadresBuitenland1 {
            get {
                return this.subadresBuitenland1Field;
            }
            set {
                this.subadresBuitenland1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("sub.adresBuitenland2", IsNullable=false)]
        public AdresBuitenlande subadresBuitenland2 {
            get {
                return this.subadresBuitenland2Field;
            }
            set {
                this.subadresBuitenland2Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("sub.adresBuitenland3", IsNullable=false)]
        public AdresBuitenlande subadresBuitenland3 {
            get {
                return this.subadresBuitenland3Field;
            }
            set {
                this.subadresBuitenland3Field = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="Landcode-e", Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    public class Landcodee {
        
        private NoValue noValueField;
        
        private bool noValueFieldSpecified;
        
        private bool exactField;
        
        private bool exactFieldSpecified;
        
        private string valueField;

        public Landcodee() {
            this.exactField = true;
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
        
        [System.Xml.Serialization.XmlTextAttribute(DataType="integer")]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
}
