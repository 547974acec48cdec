using System.Xml.Serialization;
using System.Diagnostics;

namespace Dorneno.Integrations.StUF.ZKN.v0310 {

  /// <remarks/>
  [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
  [System.SerializableAttribute()]
  [System.Diagnostics.DebuggerStepThroughAttribute()]
  [System.ComponentModel.DesignerCategoryAttribute("code")]
  [System.Xml.Serialization.XmlTypeAttribute(TypeName="NNPINN-basis", Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
  [System.Xml.Serialization.XmlIncludeAttribute(typeof(NNPzknbasis))]
  [System.Xml.Serialization.XmlIncludeAttribute(typeof(NNPzknvraag))]
  [System.Xml.Serialization.XmlIncludeAttribute(typeof(NNPzknOBJvraag))]
  [System.Xml.Serialization.XmlIncludeAttribute(typeof(NNPzknOBJantwoord))]
  [System.Xml.Serialization.XmlIncludeAttribute(typeof(NNPzknkerngegevensKennisgeving))]
  [System.Xml.Serialization.XmlIncludeAttribute(typeof(NNPzknkerngegevens))]
  [System.Xml.Serialization.XmlIncludeAttribute(typeof(NNPzknantwoord))]
  [System.Xml.Serialization.XmlIncludeAttribute(typeof(NNPkerngegevens))]
  public class NNPINNbasis {
        
    private object[] itemsField;
    
    private TyperingNNPe subtyperingField;
    
    private StatutaireNaame statutaireNaamField;

    private Rechtsvorme innrechtsvormField;
    
    private StatutaireZetele innstatutaireZetelField;
    
    private DatumMetIndicator datumAanvangField;
    
    private DatumMetIndicator inndatumVoortzettingField;
    
    private DatumMetIndicator datumEindeField;
    
    private CorrespondentieAdresGrpbasis subcorrespondentieAdresField;
    
    private object[] items1Field;
    
    private Telefoonnummere subtelefoonnummerField;
    
    private Telefoonnummere subfaxnummerField;
    
    private Emailadrese subemailadresField;
    
    private Urle suburlField;
    
    private RekeningnummerBankGiroe subrekeningnummerBankGiroField;
    
    private InOnderzoekNNPbasis[] inOnderzoekField;
    
    private TijdvakGeldigheid tijdvakGeldigheidField;

    private Tijdstipe tijdstipRegistratieField;
    
    private ExtraElementenExtraElement[] extraElementenField;
    
    private NNPINNbasis[] historieMaterieelField;
    
    private NNPINNbasis[] historieFormeelField;
    
    private NNPRPSbasis[] innheeftAlsFunctionarisField;
    
    private NNPMACbasis[] rpsisEigenaarVanField;
    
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

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("ann.identificatie", typeof(IdentificatieRPSBTLe), IsNullable=false)]
    [System.Xml.Serialization.XmlElementAttribute("authentiek", typeof(Authentiek), IsNullable=false)]
    [System.Xml.Serialization.XmlElementAttribute("inn.nnpId", typeof(BSNe), IsNullable=false)]
    public object[] Items {
      get {
        return this.itemsField;
      }
      set {
        this.itemsField = value;
      }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("sub.typering", IsNullable=false)]
    public TyperingNNPe subtypering {
      get {
        return this.subtyperingField;
      }
      set {
        this.subtyperingField = value;
      }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=false)]
    public StatutaireNaame statutaireNaam {
      get {
        return this.statutaireNaamField;
      }
      set {
        this.statutaireNaamField = value;
      }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("inn.rechtsvorm", IsNullable=false)]
    public Rechtsvorme innrechtsvorm {
      get {
        return this.innrechtsvormField;
      }
      set {
        this.innrechtsvormField = value;
      }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("inn.statutaireZetel", IsNullable=false)]
    public StatutaireZetele innstatutaireZetel {
      get {
        return this.innstatutaireZetelField;
      }
      set {
        this.innstatutaireZetelField = value;
      }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=false)]
    public DatumMetIndicator datumAanvang {
      get {
        return this.datumAanvangField;
      }
      set {
        this.datumAanvangField = value;
      }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("inn.datumVoortzetting", IsNullable=false)]
    public DatumMetIndicator inndatumVoortzetting {
      get {
        return this.inndatumVoortzettingField;
      }
      set {
        this.inndatumVoortzettingField = value;
      }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=false)]
    public DatumMetIndicator datumEinde {
      get {
        return this.datumEindeField;
      }
      set {
        this.datumEindeField = value;
      }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("sub.correspondentieAdres")]
    public CorrespondentieAdresGrpbasis subcorrespondentieAdres {
      get {
        return this.subcorrespondentieAdresField;
      }
      set {
        this.subcorrespondentieAdresField = value;
      }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("bezoekadres", typeof(VerblijfsadresGrpbasis))]
    [System.Xml.Serialization.XmlElementAttribute("sub.verblijfBuitenland", typeof(VerblijfBuitenlandGrp))]
    public object[] Items1 {
      get {
        return this.items1Field;
      }
      set {
        this.items1Field = value;
      }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("sub.telefoonnummer", IsNullable=false)]
    public Telefoonnummere subtelefoonnummer {
      get {
        return this.subtelefoonnummerField;
      }
      set {
        this.subtelefoonnummerField = value;
      }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("sub.faxnummer", IsNullable=false)]
    public Telefoonnummere subfaxnummer {
      get {
        return this.subfaxnummerField;
      }
      set {
        this.subfaxnummerField = value;
      }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("sub.emailadres", IsNullable=false)]
    public Emailadrese subemailadres {
      get {
        return this.subemailadresField;
      }
      set {
        this.subemailadresField = value;
      }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("sub.url", IsNullable=false)]
    public Urle suburl {
      get {
        return this.suburlField;
      }
      set {
        this.suburlField = value;
      }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("sub.rekeningnummerBankGiro", IsNullable=false)]
    public RekeningnummerBankGiroe subrekeningnummerBankGiro {
      get {
        return this.subrekeningnummerBankGiroField;
      }
      set {
        this.subrekeningnummerBankGiroField = value;
      }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("inOnderzoek", IsNullable=false)]
    public InOnderzoekNNPbasis[] inOnderzoek {
      get {
        return this.inOnderzoekField;
      }
      set {
        this.inOnderzoekField = value;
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
    public NNPINNbasis[] historieMaterieel {
      get {
        return this.historieMaterieelField;
      }
      set {
        this.historieMaterieelField = value;
      }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("historieFormeel")]
    public NNPINNbasis[] historieFormeel {
      get {
        return this.historieFormeelField;
      }
      set {
        this.historieFormeelField = value;
      }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("inn.heeftAlsFunctionaris", IsNullable=false)]
    public NNPRPSbasis[] innheeftAlsFunctionaris {
      get {
        return this.innheeftAlsFunctionarisField;
      }
      set {
        this.innheeftAlsFunctionarisField = value;
      }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("rps.isEigenaarVan", IsNullable=false)]
    public NNPMACbasis[] rpsisEigenaarVan {
      get {
        return this.rpsisEigenaarVanField;
      }
      set {
        this.rpsisEigenaarVanField = value;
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
    public string sleutelSynchronisatie {
      get {
        return this.sleutelSynchronisatieField;
      }
      set {
        this.sleutelSynchronisatieField = value;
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
    public OEHMDWVRAbasisScope scope {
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
        
    public NNPINNbasis()
    {
      this.entiteittypeField = "NNP";
    }
  }
}
