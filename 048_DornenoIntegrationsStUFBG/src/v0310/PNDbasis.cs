namespace Dorneno.Integrations.StUF.BG.v0310;


/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(TypeName = "PND-basis", Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(PNDvraag))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(PNDhistorieMaterieel))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(PNDhistorieFormeel))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(PNDgerelateerdeVraag))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(PNDgerelateerdeAntwoord))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(PNDantwoord))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(PNDkerngegevens))]
public partial class PNDbasis {
    
    private ObjectNummeringe identificatieField;
    
    private Authentiek authentiekField;
    
    private BuurtCodee brtbuurtCodeField;
    
    private BuurtNaame brtbuurtNaamField;
    
    private Gemeentecoderinge gemgemeenteCodeField;
    
    private Gemeentenaame gemgemeenteNaamField;
    
    private WijkCodee wykwijkCodeField;
    
    private WijkNaame wykwijkNaamField;
    
    private GeometrieVlake geometrieField;
    
    private InwinningswijzeGeometriee inwinningswijzeGeometrieBovenaanzichtField;
    
    private GeometrieVlake geometrieOpMaaiveldField;
    
    private InwinningswijzeGeometriee inwinningswijzeGeometrieMaaiveldField;
    
    private Jaare bouwjaarField;
    
    private Maateenheid6e oppervlakteField;
    
    private Maateenheid6e brutoInhoudField;
    
    private Bouwlaage laagsteBouwlaagField;
    
    private Bouwlaage hoogsteBouwlaagField;
    
    private RelatieveHoogteligginge relatieveHoogteliggingField;
    
    private StatusPande statusField;
    
    private StatusVoortgangBouwe statusVoortgangBouwField;
    
    private Indicatiee geconstateerdField;
    
    private InOnderzoekPNDbasis inOnderzoekField;
    
    private Brondocument brondocumentField;
    
    private DatumMetIndicator ingangsdatumObjectField;
    
    private DatumMetIndicator einddatumObjectField;
    
    private TijdvakGeldigheid tijdvakGeldigheidField;
    
    private Tijdstipe tijdstipRegistratieField;
    
    private ExtraElementenExtraElement[] extraElementenField;
    
    private PNDbasis[] historieMaterieelField;
    
    private PNDbasis historieFormeelField;
    
    private PNDTGObasis[] heeftInliggendField;
    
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
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool xsiNilSpecified { get; set; }
    
    public PNDbasis() {
        this.entiteittypeField = "PND";
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, AttributeName="nil", Namespace=System.Xml.Schema.XmlSchema.InstanceNamespace)]
    public string xsiNil {
        get {
            return "true";
        }
        set {
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public ObjectNummeringe identificatie {
        get {
            return this.identificatieField;
        }
        set {
            this.identificatieField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=false)]
    public Authentiek authentiek {
        get {
            return this.authentiekField;
        }
        set {
            this.authentiekField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("brt.buurtCode", IsNullable=false)]
    public BuurtCodee brtbuurtCode {
        get {
            return this.brtbuurtCodeField;
        }
        set {
            this.brtbuurtCodeField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("brt.buurtNaam", IsNullable=false)]
    public BuurtNaame brtbuurtNaam {
        get {
            return this.brtbuurtNaamField;
        }
        set {
            this.brtbuurtNaamField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("gem.gemeenteCode", IsNullable=false)]
    public Gemeentecoderinge gemgemeenteCode {
        get {
            return this.gemgemeenteCodeField;
        }
        set {
            this.gemgemeenteCodeField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("gem.gemeenteNaam", IsNullable=false)]
    public Gemeentenaame gemgemeenteNaam {
        get {
            return this.gemgemeenteNaamField;
        }
        set {
            this.gemgemeenteNaamField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("wyk.wijkCode", IsNullable=false)]
    public WijkCodee wykwijkCode {
        get {
            return this.wykwijkCodeField;
        }
        set {
            this.wykwijkCodeField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("wyk.wijkNaam", IsNullable=false)]
    public WijkNaame wykwijkNaam {
        get {
            return this.wykwijkNaamField;
        }
        set {
            this.wykwijkNaamField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public GeometrieVlake geometrie {
        get {
            return this.geometrieField;
        }
        set {
            this.geometrieField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public InwinningswijzeGeometriee inwinningswijzeGeometrieBovenaanzicht {
        get {
            return this.inwinningswijzeGeometrieBovenaanzichtField;
        }
        set {
            this.inwinningswijzeGeometrieBovenaanzichtField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=false)]
    public GeometrieVlake geometrieOpMaaiveld {
        get {
            return this.geometrieOpMaaiveldField;
        }
        set {
            this.geometrieOpMaaiveldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public InwinningswijzeGeometriee inwinningswijzeGeometrieMaaiveld {
        get {
            return this.inwinningswijzeGeometrieMaaiveldField;
        }
        set {
            this.inwinningswijzeGeometrieMaaiveldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public Jaare bouwjaar {
        get {
            return this.bouwjaarField;
        }
        set {
            this.bouwjaarField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public Maateenheid6e oppervlakte {
        get {
            return this.oppervlakteField;
        }
        set {
            this.oppervlakteField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public Maateenheid6e brutoInhoud {
        get {
            return this.brutoInhoudField;
        }
        set {
            this.brutoInhoudField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public Bouwlaage laagsteBouwlaag {
        get {
            return this.laagsteBouwlaagField;
        }
        set {
            this.laagsteBouwlaagField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public Bouwlaage hoogsteBouwlaag {
        get {
            return this.hoogsteBouwlaagField;
        }
        set {
            this.hoogsteBouwlaagField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public RelatieveHoogteligginge relatieveHoogteligging {
        get {
            return this.relatieveHoogteliggingField;
        }
        set {
            this.relatieveHoogteliggingField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public StatusPande status {
        get {
            return this.statusField;
        }
        set {
            this.statusField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public StatusVoortgangBouwe statusVoortgangBouw {
        get {
            return this.statusVoortgangBouwField;
        }
        set {
            this.statusVoortgangBouwField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public Indicatiee geconstateerd {
        get {
            return this.geconstateerdField;
        }
        set {
            this.geconstateerdField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=false)]
    public InOnderzoekPNDbasis inOnderzoek {
        get {
            return this.inOnderzoekField;
        }
        set {
            this.inOnderzoekField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public Brondocument brondocument {
        get {
            return this.brondocumentField;
        }
        set {
            this.brondocumentField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=false)]
    public DatumMetIndicator ingangsdatumObject {
        get {
            return this.ingangsdatumObjectField;
        }
        set {
            this.ingangsdatumObjectField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=false)]
    public DatumMetIndicator einddatumObject {
        get {
            return this.einddatumObjectField;
        }
        set {
            this.einddatumObjectField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/StUF0301")]
    public TijdvakGeldigheid tijdvakGeldigheid {
        get {
            return this.tijdvakGeldigheidField;
        }
        set {
            this.tijdvakGeldigheidField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/StUF0301", IsNullable=false)]
    public Tijdstipe tijdstipRegistratie {
        get {
            return this.tijdstipRegistratieField;
        }
        set {
            this.tijdstipRegistratieField = value;
        }
    }
    
    /// <remarks/>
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
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("historieMaterieel")]
    public PNDbasis[] historieMaterieel {
        get {
            return this.historieMaterieelField;
        }
        set {
            this.historieMaterieelField = value;
        }
    }
    
    /// <remarks/>
    public PNDbasis historieFormeel {
        get {
            return this.historieFormeelField;
        }
        set {
            this.historieFormeelField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("heeftInliggend", IsNullable=true)]
    public PNDTGObasis[] heeftInliggend {
        get {
            return this.heeftInliggendField;
        }
        set {
            this.heeftInliggendField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0301")]
    public string entiteittype {
        get {
            return this.entiteittypeField;
        }
        set {
            this.entiteittypeField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0301")]
    public string sleutelVerzendend {
        get {
            return this.sleutelVerzendendField;
        }
        set {
            this.sleutelVerzendendField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0301")]
    public string sleutelOntvangend {
        get {
            return this.sleutelOntvangendField;
        }
        set {
            this.sleutelOntvangendField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0301")]
    public string sleutelGegevensbeheer {
        get {
            return this.sleutelGegevensbeheerField;
        }
        set {
            this.sleutelGegevensbeheerField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0301")]
    public NoValue noValue {
        get {
            return this.noValueField;
        }
        set {
            this.noValueField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool noValueSpecified {
        get {
            return this.noValueFieldSpecified;
        }
        set {
            this.noValueFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0301")]
    public ACDtabelScope scope {
        get {
            return this.scopeField;
        }
        set {
            this.scopeField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool scopeSpecified {
        get {
            return this.scopeFieldSpecified;
        }
        set {
            this.scopeFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0301")]
    public Verwerkingssoort verwerkingssoort {
        get {
            return this.verwerkingssoortField;
        }
        set {
            this.verwerkingssoortField = value;
        }
    }
    
    /// <remarks/>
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
