namespace Dorneno.Integrations.StUF.LVO.v0312.LandelijkeVoorziening {
    using System.Xml.Serialization;
    
    

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="StatusPand-e", Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    public partial class StatusPande {

        private NoValue noValueField;

        private bool noValueFieldSpecified;

        private bool exactField;

        private bool exactFieldSpecified;

        private StatusPand valueField;

        public StatusPande() {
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
        public StatusPand Value {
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
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PNDTGOkerngegevens))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PNDTGOkennisgeving))]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="PNDTGO-basis", Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    public partial class PNDTGObasis {

        private TGObasis gerelateerdeField;

        private StatusMetagegevenNoValue inOnderzoekField;

        private Brondocument brondocumentField;

        private TijdvakRelatie tijdvakRelatieField;

        private TijdvakGeldigheid tijdvakGeldigheidField;

        private Tijdstipe tijdstipRegistratieField;

        private ExtraElementenExtraElement[] extraElementenField;

        private PNDTGObasis[] historieMaterieelField;

        private PNDTGObasis historieFormeelField;

        private PNDTGObasis historieFormeelRelatieField;

        private string entiteittypeField;

        private string aantalVoorkomensField;

        private AardAantal aardAantalField;

        private bool aardAantalFieldSpecified;

        public PNDTGObasis() {
            this.entiteittypeField = "PNDTGO";
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public TGObasis gerelateerde {
            get {
                return this.gerelateerdeField;
            }
            set {
                this.gerelateerdeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public StatusMetagegevenNoValue inOnderzoek {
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
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/StUF0301")]
        public TijdvakRelatie tijdvakRelatie {
            get {
                return this.tijdvakRelatieField;
            }
            set {
                this.tijdvakRelatieField = value;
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
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/StUF0301", IsNullable=true)]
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
        public PNDTGObasis[] historieMaterieel {
            get {
                return this.historieMaterieelField;
            }
            set {
                this.historieMaterieelField = value;
            }
        }
        
        public PNDTGObasis historieFormeel {
            get {
                return this.historieFormeelField;
            }
            set {
                this.historieFormeelField = value;
            }
        }
        
        public PNDTGObasis historieFormeelRelatie {
            get {
                return this.historieFormeelRelatieField;
            }
            set {
                this.historieFormeelRelatieField = value;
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
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0301", DataType="nonNegativeInteger")]
        public string aantalVoorkomens {
            get {
                return this.aantalVoorkomensField;
            }
            set {
                this.aantalVoorkomensField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0301")]
        public AardAantal aardAantal {
            get {
                return this.aardAantalField;
            }
            set {
                this.aardAantalField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool aardAantalSpecified {
            get {
                return this.aardAantalFieldSpecified;
            }
            set {
                this.aardAantalFieldSpecified = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="PNDTGO-kerngegevens", Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    public partial class PNDTGOkerngegevens : PNDTGObasis {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="PNDTGO-kennisgeving", Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    public partial class PNDTGOkennisgeving : PNDTGObasis {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="PND-kerngegevensKennisgeving", Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    public partial class PNDkerngegevensKennisgeving : PNDbasis {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="PND-kennisgeving", Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    public partial class PNDkennisgeving : PNDbasis {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PNDzknvraag))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PNDzknkerngegevensKennisgeving))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PNDzknkerngegevens))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PNDzknantwoord))]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="PND-zkn-basis", Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    public partial class PNDzknbasis : PNDbasis {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="PND-zkn-vraag", Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    public partial class PNDzknvraag : PNDzknbasis {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="PND-zkn-kerngegevensKennisgeving", Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    public partial class PNDzknkerngegevensKennisgeving : PNDzknbasis {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="PND-zkn-kerngegevens", Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    public partial class PNDzknkerngegevens : PNDzknbasis {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="PND-zkn-antwoord", Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    public partial class PNDzknantwoord : PNDzknbasis {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="PND-kerngegevens", Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    public partial class PNDkerngegevens : PNDbasis {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="TGOPND-kerngegevens", Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    public partial class TGOPNDkerngegevens : TGOPNDbasis {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="TGOPND-kennisgeving", Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    public partial class TGOPNDkennisgeving : TGOPNDbasis {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TGOKOZkerngegevens))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TGOKOZkennisgeving))]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="TGOKOZ-basis", Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    public partial class TGOKOZbasis {

        private KOZbasis gerelateerdeField;

        private Brondocument brondocumentField;

        private TijdvakRelatie tijdvakRelatieField;

        private TijdvakGeldigheid tijdvakGeldigheidField;

        private Tijdstipe tijdstipRegistratieField;

        private ExtraElementenExtraElement[] extraElementenField;

        private TGOKOZbasis[] historieMaterieelField;

        private TGOKOZbasis historieFormeelField;

        private TGOKOZbasis historieFormeelRelatieField;

        private string entiteittypeField;

        private string aantalVoorkomensField;

        private AardAantal aardAantalField;

        private bool aardAantalFieldSpecified;

        public TGOKOZbasis() {
            this.entiteittypeField = "TGOKOZ";
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public KOZbasis gerelateerde {
            get {
                return this.gerelateerdeField;
            }
            set {
                this.gerelateerdeField = value;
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
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/StUF0301")]
        public TijdvakRelatie tijdvakRelatie {
            get {
                return this.tijdvakRelatieField;
            }
            set {
                this.tijdvakRelatieField = value;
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
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/StUF0301", IsNullable=true)]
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
        public TGOKOZbasis[] historieMaterieel {
            get {
                return this.historieMaterieelField;
            }
            set {
                this.historieMaterieelField = value;
            }
        }
        
        public TGOKOZbasis historieFormeel {
            get {
                return this.historieFormeelField;
            }
            set {
                this.historieFormeelField = value;
            }
        }
        
        public TGOKOZbasis historieFormeelRelatie {
            get {
                return this.historieFormeelRelatieField;
            }
            set {
                this.historieFormeelRelatieField = value;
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
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0301", DataType="nonNegativeInteger")]
        public string aantalVoorkomens {
            get {
                return this.aantalVoorkomensField;
            }
            set {
                this.aantalVoorkomensField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0301")]
        public AardAantal aardAantal {
            get {
                return this.aardAantalField;
            }
            set {
                this.aardAantalField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool aardAantalSpecified {
            get {
                return this.aardAantalFieldSpecified;
            }
            set {
                this.aardAantalFieldSpecified = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(KOZkennisgeving))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(KOZzknbasis))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(KOZzknvraag))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(KOZzknkerngegevensKennisgeving))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(KOZzknkerngegevens))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(KOZzknantwoord))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(KOZLVOkennisgeving))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(KOZkerngegevens))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(KOZkerngegevensKennisgeving))]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="KOZ-basis", Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    public partial class KOZbasis {

        private KadastraleIdentificatiee kadastraleIdentificatieField;

        private Authentiek authentiekField;

        private TyperingKOZe typeringField;

        private KadastraleAanduidingGrp kadastraleAanduidingField;

        private KadastraleGemeentenaame kadastraleGemeentenaamField;

        private object[] itemsField;

        private object[] items1Field;

        private KoopsomGrp koopsomField;

        private LandinrichtingsrenteGrp landinrichtingsRenteField;

        private CultuurOnbebouwde cultuurOnbebouwdField;

        private BebouwingCodee aardBebouwingField;

        private Booleane meerCulturenField;

        private Brondocument brondocumentField;

        private DatumMetIndicator ingangsdatumObjectField;

        private DatumMetIndicator einddatumObjectField;

        private TijdvakGeldigheid tijdvakGeldigheidField;

        private Tijdstipe tijdstipRegistratieField;

        private ExtraElementenExtraElement[] extraElementenField;

        private KOZbasis[] historieMaterieelField;

        private KOZbasis historieFormeelField;

        private KOZKOZNARbasis[] isOvergegaanInField;

        private KOZKOZVANbasis[] isOntstaanUitField;

        private KOZKZAbasis[] heeftAantekeningField;

        private KOZKOZMDLbasis[] alsHoofdPerceelHeeftMandeligeField;

        private KOZRPSVZGbasis[] heeftAlsVoornaamsteZakelijkGerechtigdeField;

        private KOZZKRbasis[] heeftZakelijkeRechtenField;

        private string entiteittypeField;

        private string sleutelVerzendendField;

        private string sleutelOntvangendField;

        private string sleutelGegevensbeheerField;

        private NoValue noValueField;

        private bool noValueFieldSpecified;

        private VRGVRGkennisgevingScope scopeField;

        private bool scopeFieldSpecified;

        private Verwerkingssoort verwerkingssoortField;

        private bool verwerkingssoortFieldSpecified;

        public KOZbasis() {
            this.entiteittypeField = "KOZ";
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public KadastraleIdentificatiee kadastraleIdentificatie {
            get {
                return this.kadastraleIdentificatieField;
            }
            set {
                this.kadastraleIdentificatieField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public Authentiek authentiek {
            get {
                return this.authentiekField;
            }
            set {
                this.authentiekField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public TyperingKOZe typering {
            get {
                return this.typeringField;
            }
            set {
                this.typeringField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public KadastraleAanduidingGrp kadastraleAanduiding {
            get {
                return this.kadastraleAanduidingField;
            }
            set {
                this.kadastraleAanduidingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public KadastraleGemeentenaame kadastraleGemeentenaam {
            get {
                return this.kadastraleGemeentenaamField;
            }
            set {
                this.kadastraleGemeentenaamField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("hoortBij", typeof(KOZTGObasis), IsNullable=true)]
        [System.Xml.Serialization.XmlElementAttribute("locatieOnroerendeZaak", typeof(LocatieKOZGrp))]
        public object[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("apr.heeftVerenigingVanEigenaars", typeof(KOZNNPbasis), IsNullable=true)]
        [System.Xml.Serialization.XmlElementAttribute("apr.staatOp", typeof(KOZKOZAPRbasis), IsNullable=true)]
        [System.Xml.Serialization.XmlElementAttribute("kdp.begrenzing", typeof(GeometrieVlake), IsNullable=true)]
        [System.Xml.Serialization.XmlElementAttribute("kdp.grootte", typeof(Maateenheid112nege), IsNullable=true)]
        [System.Xml.Serialization.XmlElementAttribute("kdp.ligtBinnen", typeof(KOZKOZGHPbasis), IsNullable=true)]
        [System.Xml.Serialization.XmlElementAttribute("kdp.omschrijvingDeelperceel", typeof(OmschrijvingDeelperceele), IsNullable=true)]
        [System.Xml.Serialization.XmlElementAttribute("kdp.plaatscoordinaten", typeof(GeometriePunte), IsNullable=true)]
        [System.Xml.Serialization.XmlElementAttribute("kdp.vastgesteldeGrootte", typeof(Booleane), IsNullable=true)]
        public object[] Items1 {
            get {
                return this.items1Field;
            }
            set {
                this.items1Field = value;
            }
        }
        
        public KoopsomGrp koopsom {
            get {
                return this.koopsomField;
            }
            set {
                this.koopsomField = value;
            }
        }
        
        public LandinrichtingsrenteGrp landinrichtingsRente {
            get {
                return this.landinrichtingsRenteField;
            }
            set {
                this.landinrichtingsRenteField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public CultuurOnbebouwde cultuurOnbebouwd {
            get {
                return this.cultuurOnbebouwdField;
            }
            set {
                this.cultuurOnbebouwdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public BebouwingCodee aardBebouwing {
            get {
                return this.aardBebouwingField;
            }
            set {
                this.aardBebouwingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public Booleane meerCulturen {
            get {
                return this.meerCulturenField;
            }
            set {
                this.meerCulturenField = value;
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
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public DatumMetIndicator ingangsdatumObject {
            get {
                return this.ingangsdatumObjectField;
            }
            set {
                this.ingangsdatumObjectField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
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
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/StUF0301", IsNullable=true)]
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
        public KOZbasis[] historieMaterieel {
            get {
                return this.historieMaterieelField;
            }
            set {
                this.historieMaterieelField = value;
            }
        }
        
        public KOZbasis historieFormeel {
            get {
                return this.historieFormeelField;
            }
            set {
                this.historieFormeelField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("isOvergegaanIn", IsNullable=true)]
        public KOZKOZNARbasis[] isOvergegaanIn {
            get {
                return this.isOvergegaanInField;
            }
            set {
                this.isOvergegaanInField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("isOntstaanUit", IsNullable=true)]
        public KOZKOZVANbasis[] isOntstaanUit {
            get {
                return this.isOntstaanUitField;
            }
            set {
                this.isOntstaanUitField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("heeftAantekening", IsNullable=true)]
        public KOZKZAbasis[] heeftAantekening {
            get {
                return this.heeftAantekeningField;
            }
            set {
                this.heeftAantekeningField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("alsHoofdPerceelHeeftMandelige", IsNullable=true)]
        public KOZKOZMDLbasis[] alsHoofdPerceelHeeftMandelige {
            get {
                return this.alsHoofdPerceelHeeftMandeligeField;
            }
            set {
                this.alsHoofdPerceelHeeftMandeligeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("heeftAlsVoornaamsteZakelijkGerechtigde", IsNullable=true)]
        public KOZRPSVZGbasis[] heeftAlsVoornaamsteZakelijkGerechtigde {
            get {
                return this.heeftAlsVoornaamsteZakelijkGerechtigdeField;
            }
            set {
                this.heeftAlsVoornaamsteZakelijkGerechtigdeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("heeftZakelijkeRechten", IsNullable=true)]
        public KOZZKRbasis[] heeftZakelijkeRechten {
            get {
                return this.heeftZakelijkeRechtenField;
            }
            set {
                this.heeftZakelijkeRechtenField = value;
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
        public VRGVRGkennisgevingScope scope {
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
}
