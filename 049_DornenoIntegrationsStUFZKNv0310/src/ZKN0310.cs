/*
 * Maps StUF zkn 0310 XML fragments to plain .NET objects for XmlSerializer. STAbasis is the
 * central record and links through isVan, isGezetDoor and heeftRelevant to relation objects. Those
 * relation objects point through gerelateerde to a ZAKbasis or to a BTRsubtypeMDWOEHbasis, whose
 * content is an ordered choice list of typed elements. The classes declared here hold at most
 * fields behind pass-through properties plus, in some, a constructor preset, so every element
 * name, namespace and omission rule comes from the serialization attributes. The empty subclasses
 * add no members but let a value carry an xsi:type naming them, which the XmlInclude lists on the
 * shown base classes make the serializer accept and rebuild. Enum-typed attributes travel with
 * ...Specified flags that alone decide whether they are written.
 */
namespace Dorneno.Integrations.StUF.ZKN.v0310 {
    
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(TypeName="SBD-zkn-antwoord", Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    public partial class SBDzknantwoord : SBDzknbasis {
    }
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [global::System.SerializableAttribute()]
    [global::System.Xml.Serialization.XmlIncludeAttribute(typeof(STAkerngegevensKennisgeving))]
    [global::System.Xml.Serialization.XmlIncludeAttribute(typeof(STAkerngegevens))]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(TypeName="STA-basis", Namespace="http://www.egem.nl/StUF/sector/zkn/0310")]
    public partial class STAbasis {
        
        /// <summary>
        /// Value of the stt.volgnummer element. The dotted XML name comes from the XmlElement
        /// attribute on the property, so renaming this field or its property leaves the wire format
        /// alone, while editing the attribute string changes what is read and written.
        /// </summary>
        private Volgnummere sttvolgnummerField;
        
        private Omschrijvinge sttomschrijvingField;
        
        /// <summary>
        /// IsNullable=false on this and the other reference-typed elements means a null value is
        /// left out of the XML entirely rather than written as an element marked xsi:nil.
        /// </summary>
        private Toelichtinge toelichtingField;
        
        /// <summary>
        /// datumStatusGezet and tijdstipRegistratie share the Tijdstipe type but are placed
        /// differently: tijdstipRegistratie is forced into the StUF0301 namespace by its attribute,
        /// while datumStatusGezet has no namespace override. Each is therefore matched only by the
        /// name and namespace its own attribute gives.
        /// </summary>
        private Tijdstipe datumStatusGezetField;
        
        private Indicatiee indicatieLaatsteStatusField;
        
        /// <summary>
        /// Taken from the StUF0301 namespace. When this is null nothing is written for it, and an
        /// incoming message without the element leaves it null, because no constructor presets it.
        /// </summary>
        private TijdvakGeldigheid tijdvakGeldigheidField;
        
        private Tijdstipe tijdstipRegistratieField;
        
        /// <summary>
        /// Written as one extraElementen wrapper in the StUF0301 namespace, with one extraElement
        /// child per array entry. A null array writes no wrapper, while an empty array still writes
        /// an empty one. On read the serializer builds the array and assigns it through the
        /// property.
        /// </summary>
        private ExtraElementenExtraElement[] extraElementenField;
        
        /// <summary>
        /// Written as repeated historieMaterieel siblings with no wrapper element. Each entry is a
        /// full STAbasis and may carry its own history and relations, so nesting depth is limited
        /// only by the input.
        /// </summary>
        private STAbasis[] historieMaterieelField;
        
        /// <summary>
        /// Uses the same element type as historieMaterieel, so the two lists are told apart solely
        /// by element name. An entry put in the wrong array is sent under the wrong name without
        /// any error.
        /// </summary>
        private STAbasis[] historieFormeelField;
        
        /// <summary>
        /// Single link to an STAZAKbasis, which in turn holds the ZAKbasis in its gerelateerde
        /// property; a null link omits the isVan element.
        /// </summary>
        private STAZAKbasis isVanField;
        
        /// <summary>
        /// Single STABTRbasis relation. Through its gerelateerde property it reaches a
        /// BTRsubtypeMDWOEHbasis, whose Items list carries the actual choice elements.
        /// </summary>
        private STABTRbasis isGezetDoorField;
        
        /// <summary>
        /// Zero or more STAEDCbasis relations, flattened into repeated heeftRelevant elements; a
        /// null or empty array writes none.
        /// </summary>
        private STAEDCbasis[] heeftRelevantField;
        
        /// <summary>
        /// Backing store for the entiteittype attribute, which the constructor presets. It is
        /// written qualified in the StUF0301 namespace whenever it is non-null, so setting it to
        /// null removes the attribute from the output.
        /// </summary>
        private string entiteittypeField;
        
        /// <summary>
        /// The four sleutel strings are written as qualified StUF0301 attributes only when
        /// non-null, and an empty string is still written as an empty attribute. Nothing in this
        /// class checks them or relates them to each other.
        /// </summary>
        private string sleutelVerzendendField;
        
        private string sleutelOntvangendField;
        
        private string sleutelGegevensbeheerField;
        
        private string sleutelSynchronisatieField;
        
        /// <summary>
        /// An enum can never be null, so the serializer writes noValue only while noValueSpecified
        /// is true, and it sets that flag to true when it reads the attribute. Assigning noValue
        /// alone therefore changes nothing in the output.
        /// </summary>
        private NoValue noValueField;
        
        private bool noValueFieldSpecified;
        
        /// <summary>
        /// scope follows the same pairing. Leaving scopeSpecified false drops the attribute even if
        /// scope was assigned, and a message without the attribute reads back as the enum's zero
        /// value with scopeSpecified false.
        /// </summary>
        private OEHMDWVRAbasisScope scopeField;
        
        private bool scopeFieldSpecified;
        
        /// <summary>
        /// verwerkingssoort is likewise gated by verwerkingssoortSpecified. Code that inspects the
        /// value after reading must test the flag first, since default(Verwerkingssoort) looks the
        /// same as a message that omitted the attribute.
        /// </summary>
        private Verwerkingssoort verwerkingssoortField;
        
        private bool verwerkingssoortFieldSpecified;
        
        /// <summary>
        /// XmlSerializer needs this public parameterless constructor and runs it before filling any
        /// member. The "STA" preset therefore survives messages that omit entiteittype, and is
        /// overwritten only when the attribute is present.
        /// </summary>
        public STAbasis() {
            this.entiteittypeField = "STA";
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute("stt.volgnummer", IsNullable=false)]
        public Volgnummere sttvolgnummer {
            get {
                return this.sttvolgnummerField;
            }
            set {
                // Stores the reference as given, with no copy or check. The serializer also
                // assigns through the properties when reading, so any logic added to a setter here
                // also runs during deserialization.
                this.sttvolgnummerField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute("stt.omschrijving", IsNullable=false)]
        public Omschrijvinge sttomschrijving {
            get {
                return this.sttomschrijvingField;
            }
            set {
                this.sttomschrijvingField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(IsNullable=false)]
        public Toelichtinge toelichting {
            get {
                return this.toelichtingField;
            }
            set {
                this.toelichtingField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(IsNullable=false)]
        public Tijdstipe datumStatusGezet {
            get {
                return this.datumStatusGezetField;
            }
            set {
                this.datumStatusGezetField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(IsNullable=false)]
        public Indicatiee indicatieLaatsteStatus {
            get {
                return this.indicatieLaatsteStatusField;
            }
            set {
                this.indicatieLaatsteStatusField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/StUF0301")]
        public TijdvakGeldigheid tijdvakGeldigheid {
            get {
                return this.tijdvakGeldigheidField;
            }
            set {
                this.tijdvakGeldigheidField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/StUF0301", IsNullable=false)]
        public Tijdstipe tijdstipRegistratie {
            get {
                return this.tijdstipRegistratieField;
            }
            set {
                this.tijdstipRegistratieField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlArrayAttribute(Namespace="http://www.egem.nl/StUF/StUF0301")]
        [global::System.Xml.Serialization.XmlArrayItemAttribute("extraElement")]
        public ExtraElementenExtraElement[] extraElementen {
            get {
                return this.extraElementenField;
            }
            set {
                this.extraElementenField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute("historieMaterieel")]
        public STAbasis[] historieMaterieel {
            get {
                return this.historieMaterieelField;
            }
            set {
                // Entries must form a tree. XmlSerializer writes each reference in full, so a
                // shared entry is written twice and read back as two separate objects, and an
                // instance reachable from its own history makes serialization throw on the
                // circular reference.
                this.historieMaterieelField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute("historieFormeel")]
        public STAbasis[] historieFormeel {
            get {
                return this.historieFormeelField;
            }
            set {
                this.historieFormeelField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(IsNullable=false)]
        public STAZAKbasis isVan {
            get {
                return this.isVanField;
            }
            set {
                // A STAZAKkerngegevens or STAZAKkerngegevensKennisgeving instance may be assigned
                // here. XmlInclude on STAZAKbasis lets the serializer write it with an xsi:type
                // naming the subclass and rebuild that subclass on read.
                this.isVanField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(IsNullable=false)]
        public STABTRbasis isGezetDoor {
            get {
                return this.isGezetDoorField;
            }
            set {
                // Accepts an STABTRkerngegevens as well as a plain STABTRbasis. The XmlInclude on
                // STABTRbasis lets the subclass be written with an xsi:type and read back as that
                // type.
                this.isGezetDoorField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute("heeftRelevant", IsNullable=false)]
        public STAEDCbasis[] heeftRelevant {
            get {
                return this.heeftRelevantField;
            }
            set {
                this.heeftRelevantField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlAttributeAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0301")]
        public string entiteittype {
            get {
                return this.entiteittypeField;
            }
            set {
                this.entiteittypeField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlAttributeAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0301")]
        public string sleutelVerzendend {
            get {
                return this.sleutelVerzendendField;
            }
            set {
                this.sleutelVerzendendField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlAttributeAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0301")]
        public string sleutelOntvangend {
            get {
                return this.sleutelOntvangendField;
            }
            set {
                this.sleutelOntvangendField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlAttributeAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0301")]
        public string sleutelGegevensbeheer {
            get {
                return this.sleutelGegevensbeheerField;
            }
            set {
                this.sleutelGegevensbeheerField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlAttributeAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0301")]
        public string sleutelSynchronisatie {
            get {
                return this.sleutelSynchronisatieField;
            }
            set {
                this.sleutelSynchronisatieField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlAttributeAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0301")]
        public NoValue noValue {
            get {
                return this.noValueField;
            }
            set {
                this.noValueField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool noValueSpecified {
            get {
                return this.noValueFieldSpecified;
            }
            set {
                this.noValueFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlAttributeAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0301")]
        public OEHMDWVRAbasisScope scope {
            get {
                return this.scopeField;
            }
            set {
                this.scopeField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool scopeSpecified {
            get {
                return this.scopeFieldSpecified;
            }
            set {
                this.scopeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlAttributeAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0301")]
        public Verwerkingssoort verwerkingssoort {
            get {
                return this.verwerkingssoortField;
            }
            set {
                this.verwerkingssoortField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool verwerkingssoortSpecified {
            get {
                return this.verwerkingssoortFieldSpecified;
            }
            set {
                this.verwerkingssoortFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [global::System.SerializableAttribute()]
    [global::System.Xml.Serialization.XmlIncludeAttribute(typeof(STAZAKkerngegevensKennisgeving))]
    [global::System.Xml.Serialization.XmlIncludeAttribute(typeof(STAZAKkerngegevens))]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(TypeName="STAZAK-basis", Namespace="http://www.egem.nl/StUF/sector/zkn/0310")]
    public partial class STAZAKbasis {
        
        /// <summary>
        /// The related ZAKbasis. With IsNullable=false a null reference drops the gerelateerde
        /// element, and reading a message without that element leaves this null.
        /// </summary>
        private ZAKbasis gerelateerdeField;
        
        /// <summary>
        /// Period held on the relation object in the StUF0301 namespace, separate from the
        /// tijdvakGeldigheid of STAbasis; it is omitted when null.
        /// </summary>
        private TijdvakRelatie tijdvakRelatieField;
        
        private Tijdstipe tijdstipRegistratieField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        /// <summary>
        /// An array of STAZAKbasis written as repeated historieFormeel elements, while
        /// historieFormeelRelatie below holds a single one. Both are recursive STAZAKbasis values,
        /// so they follow the same tree rule as the history arrays of STAbasis.
        /// </summary>
        private STAZAKbasis[] historieFormeelField;
        
        /// <summary>
        /// Unlike the other members, its property has no XmlElement attribute, so its element name
        /// is taken from the property name itself. Renaming the property changes the XML and stops
        /// it matching existing messages.
        /// </summary>
        private STAZAKbasis historieFormeelRelatieField;
        
        private string entiteittypeField;
        
        private string sleutelVerzendendField;
        
        private string sleutelOntvangendField;
        
        private string sleutelGegevensbeheerField;
        
        private string sleutelSynchronisatieField;
        
        private NoValue noValueField;
        
        /// <summary>
        /// Consulted by the serializer on write and set by it on read. XmlIgnore on its property
        /// keeps the flag itself out of the XML.
        /// </summary>
        private bool noValueFieldSpecified;
        
        private OEHMDWVRAbasisScope scopeField;
        
        private bool scopeFieldSpecified;
        
        private Verwerkingssoort verwerkingssoortField;
        
        private bool verwerkingssoortFieldSpecified;
        
        public STAZAKbasis() {
            // Presets entiteittype to "STAZAK". Both kerngegevens subclasses declare no
            // constructor of their own, so they inherit this preset, and as in STAbasis it is kept
            // when an incoming message lacks the attribute.
            this.entiteittypeField = "STAZAK";
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(IsNullable=false)]
        public ZAKbasis gerelateerde {
            get {
                return this.gerelateerdeField;
            }
            set {
                this.gerelateerdeField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/StUF0301")]
        public TijdvakRelatie tijdvakRelatie {
            get {
                return this.tijdvakRelatieField;
            }
            set {
                this.tijdvakRelatieField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/StUF0301", IsNullable=false)]
        public Tijdstipe tijdstipRegistratie {
            get {
                return this.tijdstipRegistratieField;
            }
            set {
                this.tijdstipRegistratieField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlArrayAttribute(Namespace="http://www.egem.nl/StUF/StUF0301")]
        [global::System.Xml.Serialization.XmlArrayItemAttribute("extraElement")]
        public ExtraElementenExtraElement[] extraElementen {
            get {
                return this.extraElementenField;
            }
            set {
                this.extraElementenField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute("historieFormeel")]
        public STAZAKbasis[] historieFormeel {
            get {
                return this.historieFormeelField;
            }
            set {
                this.historieFormeelField = value;
            }
        }
        
        /// <remarks/>
        public STAZAKbasis historieFormeelRelatie {
            get {
                return this.historieFormeelRelatieField;
            }
            set {
                // A single nested STAZAKbasis. Building one runs the same constructor, so it also
                // carries entiteittype "STAZAK" unless a caller or the incoming XML overwrites it.
                this.historieFormeelRelatieField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlAttributeAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0301")]
        public string entiteittype {
            get {
                return this.entiteittypeField;
            }
            set {
                this.entiteittypeField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlAttributeAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0301")]
        public string sleutelVerzendend {
            get {
                return this.sleutelVerzendendField;
            }
            set {
                this.sleutelVerzendendField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlAttributeAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0301")]
        public string sleutelOntvangend {
            get {
                return this.sleutelOntvangendField;
            }
            set {
                this.sleutelOntvangendField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlAttributeAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0301")]
        public string sleutelGegevensbeheer {
            get {
                return this.sleutelGegevensbeheerField;
            }
            set {
                this.sleutelGegevensbeheerField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlAttributeAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0301")]
        public string sleutelSynchronisatie {
            get {
                return this.sleutelSynchronisatieField;
            }
            set {
                this.sleutelSynchronisatieField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlAttributeAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0301")]
        public NoValue noValue {
            get {
                return this.noValueField;
            }
            set {
                this.noValueField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool noValueSpecified {
            get {
                return this.noValueFieldSpecified;
            }
            set {
                this.noValueFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlAttributeAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0301")]
        public OEHMDWVRAbasisScope scope {
            get {
                return this.scopeField;
            }
            set {
                this.scopeField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool scopeSpecified {
            get {
                return this.scopeFieldSpecified;
            }
            set {
                this.scopeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlAttributeAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0301")]
        public Verwerkingssoort verwerkingssoort {
            get {
                return this.verwerkingssoortField;
            }
            set {
                this.verwerkingssoortField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool verwerkingssoortSpecified {
            get {
                return this.verwerkingssoortFieldSpecified;
            }
            set {
                this.verwerkingssoortFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(TypeName="STAZAK-kerngegevensKennisgeving", Namespace="http://www.egem.nl/StUF/sector/zkn/0310")]
    public partial class STAZAKkerngegevensKennisgeving : STAZAKbasis {
    }
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(TypeName="STAZAK-kerngegevens", Namespace="http://www.egem.nl/StUF/sector/zkn/0310")]
    public partial class STAZAKkerngegevens : STAZAKbasis {
    }
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [global::System.SerializableAttribute()]
    [global::System.Xml.Serialization.XmlIncludeAttribute(typeof(STABTRkerngegevens))]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(TypeName="STABTR-basis", Namespace="http://www.egem.nl/StUF/sector/zkn/0310")]
    public partial class STABTRbasis {
        
        /// <summary>
        /// The declared type is BTRsubtypeMDWOEHbasis, but an instance of either of its
        /// kerngegevens subclasses may be stored here. The XmlInclude list on that class lets the
        /// serializer write it with an xsi:type naming the subclass and recreate the subclass on
        /// read.
        /// </summary>
        private BTRsubtypeMDWOEHbasis gerelateerdeField;
        
        /// <summary>
        /// rolOmschrijving is an Omschrijvinge element. rolomschrijvingGeneriek is a
        /// RolomschrijvingGenerieke wrapper, whose enum value travels as element text alongside
        /// exact and noValue attributes. Both are left out when null.
        /// </summary>
        private Omschrijvinge rolOmschrijvingField;
        
        private RolomschrijvingGenerieke rolomschrijvingGeneriekField;
        
        private TijdvakRelatie tijdvakRelatieField;
        
        private Tijdstipe tijdstipRegistratieField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        private STABTRbasis[] historieFormeelField;
        
        /// <summary>
        /// The same unattributed single-history member as in STAZAKbasis: its element name is the
        /// property name itself.
        /// </summary>
        private STABTRbasis historieFormeelRelatieField;
        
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
        
        public STABTRbasis() {
            // Presets "STABTR". STABTRkerngegevens declares no constructor, so it inherits this
            // value.
            this.entiteittypeField = "STABTR";
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(IsNullable=false)]
        public BTRsubtypeMDWOEHbasis gerelateerde {
            get {
                return this.gerelateerdeField;
            }
            set {
                this.gerelateerdeField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(IsNullable=false)]
        public Omschrijvinge rolOmschrijving {
            get {
                return this.rolOmschrijvingField;
            }
            set {
                this.rolOmschrijvingField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(IsNullable=false)]
        public RolomschrijvingGenerieke rolomschrijvingGeneriek {
            get {
                return this.rolomschrijvingGeneriekField;
            }
            set {
                // Replacing the wrapper also replaces its exact state. A freshly constructed
                // RolomschrijvingGenerieke starts with exact true and exactSpecified false.
                this.rolomschrijvingGeneriekField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/StUF0301")]
        public TijdvakRelatie tijdvakRelatie {
            get {
                return this.tijdvakRelatieField;
            }
            set {
                this.tijdvakRelatieField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/StUF0301", IsNullable=false)]
        public Tijdstipe tijdstipRegistratie {
            get {
                return this.tijdstipRegistratieField;
            }
            set {
                this.tijdstipRegistratieField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlArrayAttribute(Namespace="http://www.egem.nl/StUF/StUF0301")]
        [global::System.Xml.Serialization.XmlArrayItemAttribute("extraElement")]
        public ExtraElementenExtraElement[] extraElementen {
            get {
                return this.extraElementenField;
            }
            set {
                this.extraElementenField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute("historieFormeel")]
        public STABTRbasis[] historieFormeel {
            get {
                return this.historieFormeelField;
            }
            set {
                this.historieFormeelField = value;
            }
        }
        
        /// <remarks/>
        public STABTRbasis historieFormeelRelatie {
            get {
                return this.historieFormeelRelatieField;
            }
            set {
                this.historieFormeelRelatieField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlAttributeAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0301")]
        public string entiteittype {
            get {
                return this.entiteittypeField;
            }
            set {
                this.entiteittypeField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlAttributeAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0301")]
        public string sleutelVerzendend {
            get {
                return this.sleutelVerzendendField;
            }
            set {
                this.sleutelVerzendendField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlAttributeAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0301")]
        public string sleutelOntvangend {
            get {
                return this.sleutelOntvangendField;
            }
            set {
                this.sleutelOntvangendField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlAttributeAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0301")]
        public string sleutelGegevensbeheer {
            get {
                return this.sleutelGegevensbeheerField;
            }
            set {
                this.sleutelGegevensbeheerField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlAttributeAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0301")]
        public string sleutelSynchronisatie {
            get {
                return this.sleutelSynchronisatieField;
            }
            set {
                this.sleutelSynchronisatieField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlAttributeAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0301")]
        public NoValue noValue {
            get {
                return this.noValueField;
            }
            set {
                this.noValueField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool noValueSpecified {
            get {
                return this.noValueFieldSpecified;
            }
            set {
                this.noValueFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlAttributeAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0301")]
        public OEHMDWVRAbasisScope scope {
            get {
                return this.scopeField;
            }
            set {
                this.scopeField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool scopeSpecified {
            get {
                return this.scopeFieldSpecified;
            }
            set {
                this.scopeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlAttributeAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0301")]
        public Verwerkingssoort verwerkingssoort {
            get {
                return this.verwerkingssoortField;
            }
            set {
                this.verwerkingssoortField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool verwerkingssoortSpecified {
            get {
                return this.verwerkingssoortFieldSpecified;
            }
            set {
                this.verwerkingssoortFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [global::System.SerializableAttribute()]
    [global::System.Xml.Serialization.XmlIncludeAttribute(typeof(BTRsubtypeMDWOEHkerngegevensKennisgeving))]
    [global::System.Xml.Serialization.XmlIncludeAttribute(typeof(BTRsubtypeMDWOEHkerngegevens))]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(TypeName="BTR-subtypeMDWOEH-basis", Namespace="http://www.egem.nl/StUF/sector/zkn/0310")]
    public partial class BTRsubtypeMDWOEHbasis : BTRbasis {
    }
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [global::System.SerializableAttribute()]
    [global::System.Xml.Serialization.XmlIncludeAttribute(typeof(BTRkerngegevensKennisgeving))]
    [global::System.Xml.Serialization.XmlIncludeAttribute(typeof(BTRsubtypeMDWOEHbasis))]
    [global::System.Xml.Serialization.XmlIncludeAttribute(typeof(BTRsubtypeMDWOEHkerngegevensKennisgeving))]
    [global::System.Xml.Serialization.XmlIncludeAttribute(typeof(BTRsubtypeMDWOEHkerngegevens))]
    [global::System.Xml.Serialization.XmlIncludeAttribute(typeof(BTRkerngegevens))]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(TypeName="BTR-basis", Namespace="http://www.egem.nl/StUF/sector/zkn/0310")]
    public partial class BTRbasis {
        
        /// <summary>
        /// An ordered choice list. Each entry's runtime type picks its element name from the
        /// XmlElement list on Items: for example, a VESbasis entry is written as vestiging and an
        /// Identificatiee as identificatie, and on read each element name picks the type to build.
        /// The nine listed types are all distinct, so the mapping is one-to-one, and an entry of an
        /// unrelated type makes serialization throw.
        /// </summary>
        private object[] itemsField;
        
        /// <summary>
        /// No constructor here presets this, and the shown subclasses add none. It therefore stays
        /// null, and the attribute is not written until a caller assigns it, unlike in the relation
        /// classes.
        /// </summary>
        private string entiteittypeField;
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute("adresBinnenland", typeof(AdrGrpbasis))]
        [global::System.Xml.Serialization.XmlElementAttribute("adresBuitenland", typeof(VerblijfBuitenlandGrp))]
        [global::System.Xml.Serialization.XmlElementAttribute("identificatie", typeof(Identificatiee))]
        [global::System.Xml.Serialization.XmlElementAttribute("medewerker", typeof(MDWbasis), IsNullable=false)]
        [global::System.Xml.Serialization.XmlElementAttribute("naam", typeof(Geslachtsnaame))]
        [global::System.Xml.Serialization.XmlElementAttribute("natuurlijkPersoon", typeof(NPSNININGbasis), IsNullable=false)]
        [global::System.Xml.Serialization.XmlElementAttribute("nietNatuurlijkPersoon", typeof(NNPINNbasis), IsNullable=false)]
        [global::System.Xml.Serialization.XmlElementAttribute("organisatorischeEenheid", typeof(OEHbasis), IsNullable=false)]
        [global::System.Xml.Serialization.XmlElementAttribute("vestiging", typeof(VESbasis))]
        public object[] Items {
            get {
                return this.itemsField;
            }
            set {
                // Array order becomes element order on write, and reading fills the array in
                // document order. Callers that care about the sequence of the choice elements must
                // build the array in that order themselves.
                this.itemsField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlAttributeAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0301")]
        public string entiteittype {
            get {
                return this.entiteittypeField;
            }
            set {
                this.entiteittypeField = value;
            }
        }
    }
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(TypeName="BTR-kerngegevensKennisgeving", Namespace="http://www.egem.nl/StUF/sector/zkn/0310")]
    public partial class BTRkerngegevensKennisgeving : BTRbasis {
    }
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(TypeName="BTR-kerngegevens", Namespace="http://www.egem.nl/StUF/sector/zkn/0310")]
    public partial class BTRkerngegevens : BTRbasis {
    }
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(TypeName="BTR-subtypeMDWOEH-kerngegevensKennisgeving", Namespace="http://www.egem.nl/StUF/sector/zkn/0310")]
    public partial class BTRsubtypeMDWOEHkerngegevensKennisgeving : BTRsubtypeMDWOEHbasis {
    }
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(TypeName="BTR-subtypeMDWOEH-kerngegevens", Namespace="http://www.egem.nl/StUF/sector/zkn/0310")]
    public partial class BTRsubtypeMDWOEHkerngegevens : BTRsubtypeMDWOEHbasis {
    }
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(TypeName="RolomschrijvingGeneriek-e", Namespace="http://www.egem.nl/StUF/sector/zkn/0310")]
    public partial class RolomschrijvingGenerieke {
        
        /// <summary>
        /// The noValue attribute on this text-bearing element is written only while
        /// noValueSpecified is true, the same gating the relation classes use.
        /// </summary>
        private NoValue noValueField;
        
        private bool noValueFieldSpecified;
        
        /// <summary>
        /// Starts true through the constructor, matching the DefaultValue(true) on its property.
        /// Because of that default the serializer leaves exact out whenever it is true, so only
        /// exact=false, and only with exactSpecified set, can appear in output.
        /// </summary>
        private bool exactField;
        
        /// <summary>
        /// Becomes true on read when the attribute is present. A message without exact leaves exact
        /// at true and this flag false.
        /// </summary>
        private bool exactFieldSpecified;
        
        /// <summary>
        /// Serialized as the element's text content rather than as a child element. The serializer
        /// writes the XML name of the enum member, and text that matches no member makes
        /// deserialization throw.
        /// </summary>
        private RolomschrijvingGeneriek valueField;
        
        public RolomschrijvingGenerieke() {
            // Without this preset, a missing exact attribute would read back as false. That would
            // contradict the declared default of true, which the writer relies on when it omits
            // the attribute.
            this.exactField = true;
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlAttributeAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0301")]
        public NoValue noValue {
            get {
                return this.noValueField;
            }
            set {
                this.noValueField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool noValueSpecified {
            get {
                return this.noValueFieldSpecified;
            }
            set {
                this.noValueFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlAttributeAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0301")]
        [global::System.ComponentModel.DefaultValueAttribute(true)]
        public bool exact {
            get {
                return this.exactField;
            }
            set {
                // Setting false affects output only together with exactSpecified set to true.
                // Setting true writes nothing, since it equals the default.
                this.exactField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool exactSpecified {
            get {
                return this.exactFieldSpecified;
            }
            set {
                this.exactFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlTextAttribute()]
        public RolomschrijvingGeneriek Value {
            get {
                return this.valueField;
            }
            set {
                // A value that is not a defined member of the enum, such as a cast integer, cannot
                // be written: the serializer throws when it meets it.
                this.valueField = value;
            }
        }
    }
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(TypeName="STABTR-kerngegevens", Namespace="http://www.egem.nl/StUF/sector/zkn/0310")]
    public partial class STABTRkerngegevens : STABTRbasis {
    }
}
