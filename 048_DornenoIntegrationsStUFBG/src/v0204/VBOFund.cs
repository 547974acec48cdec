namespace Dorneno.Integrations.StUF.BG.v0204 {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VBOantwoord))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VBOvraag))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VBOkennisgeving))]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="VBO-fund", Namespace="http://www.egem.nl/StUF/sector/bg/0204")]
    public class VBOfund {
        
        private VBOfundBouwjaar bouwjaarField;
        
        private VBOfundVerblijfsObjectNummer verblijfsObjectNummerField;
        
        private VBOfundVerblijfsObjectType verblijfsObjectTypeField;
        
        private DatumMetIndicator datumAanvangBouwField;
        
        private DatumMetIndicator datumBouwGereedField;
        
        private VBOfundBouwjaarKlasse bouwjaarKlasseField;
        
        private VBOfundRenovatiejaar renovatiejaarField;
        
        private DatumMetIndicator datumSloopField;
        
        private VBOfundSoortWoonObject soortWoonObjectField;
        
        private VBOfundBouwkundigeBestemmingActueel[] bouwkundigeBestemmingActueelField;
        
        private VBOfundBouwkundigeBestemmingOorspronkelijk[] bouwkundigeBestemmingOorspronkelijkField;
        
        private VBOfundBouwTechnischeKwaliteitsaanduiding bouwTechnischeKwaliteitsaanduidingField;
        
        private VBOfundOnderhoudsToestand onderhoudsToestandField;
        
        private VBOfundCentroidXCoordinaat centroidXCoordinaatField;
        
        private VBOfundCentroidYCoordinaat centroidYCoordinaatField;
        
        private VBOfundCentroidZCoordinaat centroidZCoordinaatField;
        
        private VBOfundHoogsteBouwlaag hoogsteBouwlaagField;
        
        private VBOfundLaagsteBouwlaag laagsteBouwlaagField;
        
        private VBOfundAantalWoonlagen aantalWoonlagenField;
        
        private VBOfundGemiddeldeBreedte gemiddeldeBreedteField;
        
        private VBOfundGemiddeldeHoogte gemiddeldeHoogteField;
        
        private VBOfundGemiddeldeLengte gemiddeldeLengteField;
        
        private VBOfundFrontBreedte frontBreedteField;
        
        private VBOfundBrutoInhoud brutoInhoudField;
        
        private VBOfundBrutoVloerOppervlak brutoVloerOppervlakField;
        
        private VBOfundBinnenwerkseKernOppervlakte binnenwerkseKernOppervlakteField;
        
        private VBOfundWoonOppervlakte woonOppervlakteField;
        
        private VBOfundBebouwdeTerreinOppervlakte bebouwdeTerreinOppervlakteField;
        
        private VBOfundOnbebouwdeTerreinOppervlakte onbebouwdeTerreinOppervlakteField;
        
        private VBOfundAanUitBouw aanUitBouwField;
        
        private VBOfundAantalParkeerplaatsen aantalParkeerplaatsenField;
        
        private VBOfundAantalRuimten aantalRuimtenField;
        
        private VBOfundAantalWoonvertrekken aantalWoonvertrekkenField;
        
        private VBOfundBereikbaarheidHoofdWoonvertrek bereikbaarheidHoofdWoonvertrekField;
        
        private VBOfundLifttype[] lifttypeField;
        
        private VBOfundCodeRedenToevoegingBeeindiging codeRedenToevoegingBeeindigingField;
        
        private VBOfundMonumentAanduiding monumentAanduidingField;
        
        private TijdvakGeldigheid tijdvakGeldigheidField;
        
        private ExtraElementen extraElementenField;
        
        private string soortEntiteitField;
        
        private string sleutelVerzendendField;
        
        private string sleutelOntvangendField;
        
        private string sleutelGegevensbeheerField;
        
        private Verwerkingssoort verwerkingssoortField;

        private bool verwerkingssoortFieldSpecified;

        private NoValue noValueField;

        private bool noValueFieldSpecified;

        public VBOfund() {
            soortEntiteitField = "F";
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/sector/bg/0204", IsNullable=false)]
        public VBOfundBouwjaar bouwjaar {
            get {
                return this.bouwjaarField;
            }
            set {
                this.bouwjaarField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/sector/bg/0204", IsNullable=false)]
        public VBOfundVerblijfsObjectNummer verblijfsObjectNummer {
            get {
                return this.verblijfsObjectNummerField;
            }
            set {
                this.verblijfsObjectNummerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/sector/bg/0204", IsNullable=false)]
        public VBOfundVerblijfsObjectType verblijfsObjectType {
            get {
                return this.verblijfsObjectTypeField;
            }
            set {
                this.verblijfsObjectTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/sector/bg/0204", IsNullable=false)]
        public DatumMetIndicator datumAanvangBouw {
            get {
                return this.datumAanvangBouwField;
            }
            set {
                this.datumAanvangBouwField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/sector/bg/0204", IsNullable=false)]
        public DatumMetIndicator datumBouwGereed {
            get {
                return this.datumBouwGereedField;
            }
            set {
                this.datumBouwGereedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/sector/bg/0204", IsNullable=false)]
        public VBOfundBouwjaarKlasse bouwjaarKlasse {
            get {
                return this.bouwjaarKlasseField;
            }
            set {
                this.bouwjaarKlasseField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/sector/bg/0204", IsNullable=false)]
        public VBOfundRenovatiejaar renovatiejaar {
            get {
                return this.renovatiejaarField;
            }
            set {
                this.renovatiejaarField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/sector/bg/0204", IsNullable=false)]
        public DatumMetIndicator datumSloop {
            get {
                return this.datumSloopField;
            }
            set {
                this.datumSloopField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/sector/bg/0204", IsNullable=false)]
        public VBOfundSoortWoonObject soortWoonObject {
            get {
                return this.soortWoonObjectField;
            }
            set {
                this.soortWoonObjectField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("bouwkundigeBestemmingActueel", Namespace="http://www.egem.nl/StUF/sector/bg/0204", IsNullable=false)]
        public VBOfundBouwkundigeBestemmingActueel[] bouwkundigeBestemmingActueel {
            get {
                return this.bouwkundigeBestemmingActueelField;
            }
            set {
                this.bouwkundigeBestemmingActueelField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("bouwkundigeBestemmingOorspronkelijk", Namespace="http://www.egem.nl/StUF/sector/bg/0204", IsNullable=false)]
        public VBOfundBouwkundigeBestemmingOorspronkelijk[] bouwkundigeBestemmingOorspronkelijk {
            get {
                return this.bouwkundigeBestemmingOorspronkelijkField;
            }
            set {
                this.bouwkundigeBestemmingOorspronkelijkField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/sector/bg/0204", IsNullable=false)]
        public VBOfundBouwTechnischeKwaliteitsaanduiding bouwTechnischeKwaliteitsaanduiding {
            get {
                return this.bouwTechnischeKwaliteitsaanduidingField;
            }
            set {
                this.bouwTechnischeKwaliteitsaanduidingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/sector/bg/0204", IsNullable=false)]
        public VBOfundOnderhoudsToestand onderhoudsToestand {
            get {
                return this.onderhoudsToestandField;
            }
            set {
                this.onderhoudsToestandField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/sector/bg/0204", IsNullable=false)]
        public VBOfundCentroidXCoordinaat centroidXCoordinaat {
            get {
                return this.centroidXCoordinaatField;
            }
            set {
                this.centroidXCoordinaatField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/sector/bg/0204", IsNullable=false)]
        public VBOfundCentroidYCoordinaat centroidYCoordinaat {
            get {
                return this.centroidYCoordinaatField;
            }
            set {
                this.centroidYCoordinaatField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/sector/bg/0204", IsNullable=false)]
        public VBOfundCentroidZCoordinaat centroidZCoordinaat {
            get {
                return this.centroidZCoordinaatField;
            }
            set {
                this.centroidZCoordinaatField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/sector/bg/0204", IsNullable=false)]
        public VBOfundHoogsteBouwlaag hoogsteBouwlaag {
            get {
                return this.hoogsteBouwlaagField;
            }
            set {
                this.hoogsteBouwlaagField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/sector/bg/0204", IsNullable=false)]
        public VBOfundLaagsteBouwlaag laagsteBouwlaag {
            get {
                return this.laagsteBouwlaagField;
            }
            set {
                this.laagsteBouwlaagField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/sector/bg/0204", IsNullable=false)]
        public VBOfundAantalWoonlagen aantalWoonlagen {
            get {
                return this.aantalWoonlagenField;
            }
            set {
                this.aantalWoonlagenField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/sector/bg/0204", IsNullable=false)]
        public VBOfundGemiddeldeBreedte gemiddeldeBreedte {
            get {
                return this.gemiddeldeBreedteField;
            }
            set {
                this.gemiddeldeBreedteField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/sector/bg/0204", IsNullable=false)]
        public VBOfundGemiddeldeHoogte gemiddeldeHoogte {
            get {
                return this.gemiddeldeHoogteField;
            }
            set {
                this.gemiddeldeHoogteField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/sector/bg/0204", IsNullable=false)]
        public VBOfundGemiddeldeLengte gemiddeldeLengte {
            get {
                return this.gemiddeldeLengteField;
            }
            set {
                this.gemiddeldeLengteField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/sector/bg/0204", IsNullable=false)]
        public VBOfundFrontBreedte frontBreedte {
            get {
                return this.frontBreedteField;
            }
            set {
                this.frontBreedteField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/sector/bg/0204", IsNullable=false)]
        public VBOfundBrutoInhoud brutoInhoud {
            get {
                return this.brutoInhoudField;
            }
            set {
                this.brutoInhoudField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/sector/bg/0204", IsNullable=false)]
        public VBOfundBrutoVloerOppervlak brutoVloerOppervlak {
            get {
                return this.brutoVloerOppervlakField;
            }
            set {
                this.brutoVloerOppervlakField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/sector/bg/0204", IsNullable=false)]
        public VBOfundBinnenwerkseKernOppervlakte binnenwerkseKernOppervlakte {
            get {
                return this.binnenwerkseKernOppervlakteField;
            }
            set {
                this.binnenwerkseKernOppervlakteField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/sector/bg/0204", IsNullable=false)]
        public VBOfundWoonOppervlakte woonOppervlakte {
            get {
                return this.woonOppervlakteField;
            }
            set {
                this.woonOppervlakteField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/sector/bg/0204", IsNullable=false)]
        public VBOfundBebouwdeTerreinOppervlakte bebouwdeTerreinOppervlakte {
            get {
                return this.bebouwdeTerreinOppervlakteField;
            }
            set {
                this.bebouwdeTerreinOppervlakteField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/sector/bg/0204", IsNullable=false)]
        public VBOfundOnbebouwdeTerreinOppervlakte onbebouwdeTerreinOppervlakte {
            get {
                return this.onbebouwdeTerreinOppervlakteField;
            }
            set {
                this.onbebouwdeTerreinOppervlakteField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/sector/bg/0204", IsNullable=false)]
        public VBOfundAanUitBouw aanUitBouw {
            get {
                return this.aanUitBouwField;
            }
            set {
                this.aanUitBouwField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/sector/bg/0204", IsNullable=false)]
        public VBOfundAantalParkeerplaatsen aantalParkeerplaatsen {
            get {
                return this.aantalParkeerplaatsenField;
            }
            set {
                this.aantalParkeerplaatsenField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/sector/bg/0204", IsNullable=false)]
        public VBOfundAantalRuimten aantalRuimten {
            get {
                return this.aantalRuimtenField;
            }
            set {
                this.aantalRuimtenField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/sector/bg/0204", IsNullable=false)]
        public VBOfundAantalWoonvertrekken aantalWoonvertrekken {
            get {
                return this.aantalWoonvertrekkenField;
            }
            set {
                this.aantalWoonvertrekkenField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/sector/bg/0204", IsNullable=false)]
        public VBOfundBereikbaarheidHoofdWoonvertrek bereikbaarheidHoofdWoonvertrek {
            get {
                return this.bereikbaarheidHoofdWoonvertrekField;
            }
            set {
                this.bereikbaarheidHoofdWoonvertrekField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("lifttype", Namespace="http://www.egem.nl/StUF/sector/bg/0204", IsNullable=false)]
        public VBOfundLifttype[] lifttype {
            get {
                return this.lifttypeField;
            }
            set {
                this.lifttypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/sector/bg/0204", IsNullable=false)]
        public VBOfundCodeRedenToevoegingBeeindiging codeRedenToevoegingBeeindiging {
            get {
                return this.codeRedenToevoegingBeeindigingField;
            }
            set {
                this.codeRedenToevoegingBeeindigingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/sector/bg/0204", IsNullable=false)]
        public VBOfundMonumentAanduiding monumentAanduiding {
            get {
                return this.monumentAanduidingField;
            }
            set {
                this.monumentAanduidingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/sector/bg/0204")]
        public TijdvakGeldigheid tijdvakGeldigheid {
            get {
                return this.tijdvakGeldigheidField;
            }
            set {
                this.tijdvakGeldigheidField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/sector/bg/0204")]
        public ExtraElementen extraElementen {
            get {
                return this.extraElementenField;
            }
            set {
                this.extraElementenField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string soortEntiteit {
            get {
                return this.soortEntiteitField;
            }
            set {
                this.soortEntiteitField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0204")]
        public string sleutelVerzendend {
            get {
                return this.sleutelVerzendendField;
            }
            set {
                this.sleutelVerzendendField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0204")]
        public string sleutelOntvangend {
            get {
                return this.sleutelOntvangendField;
            }
            set {
                this.sleutelOntvangendField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0204")]
        public string sleutelGegevensbeheer {
            get {
                return this.sleutelGegevensbeheerField;
            }
            set {
                this.sleutelGegevensbeheerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0204")]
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
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0204")]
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
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.egem.nl/StUF/sector/bg/0204")]
    public class VBOfundBouwjaar {
        
        private bool kerngegevenField;

        private bool kerngegevenFieldSpecified;

        private NoValue noValueField;

        private bool noValueFieldSpecified;

        private bool exactField;

        private bool exactFieldSpecified;

        private string valueField;

        public VBOfundBouwjaar() {
            this.kerngegevenField = true;
            this.exactField = true;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool kerngegeven {
            get {
                return this.kerngegevenField;
            }
            set {
                this.kerngegevenField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool kerngegevenSpecified {
            get {
                return this.kerngegevenFieldSpecified;
            }
            set {
                this.kerngegevenFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0204")]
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
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0204")]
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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.egem.nl/StUF/sector/bg/0204")]
    public class VBOfundVerblijfsObjectNummer {
        
        private bool kerngegevenField;

        private bool kerngegevenFieldSpecified;

        private NoValue noValueField;

        private bool noValueFieldSpecified;

        private bool exactField;

        private bool exactFieldSpecified;

        private string valueField;

        public VBOfundVerblijfsObjectNummer() {
            this.kerngegevenField = true;
            this.exactField = true;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool kerngegeven {
            get {
                return this.kerngegevenField;
            }
            set {
                this.kerngegevenField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool kerngegevenSpecified {
            get {
                return this.kerngegevenFieldSpecified;
            }
            set {
                this.kerngegevenFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0204")]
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
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0204")]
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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.egem.nl/StUF/sector/bg/0204")]
    public class VBOfundVerblijfsObjectType {
        
        private bool kerngegevenField;

        private bool kerngegevenFieldSpecified;

        private NoValue noValueField;

        private bool noValueFieldSpecified;

        private bool exactField;

        private bool exactFieldSpecified;

        private string valueField;

        public VBOfundVerblijfsObjectType() {
            this.kerngegevenField = true;
            this.exactField = true;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool kerngegeven {
            get {
                return this.kerngegevenField;
            }
            set {
                this.kerngegevenField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool kerngegevenSpecified {
            get {
                return this.kerngegevenFieldSpecified;
            }
            set {
                this.kerngegevenFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0204")]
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
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0204")]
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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.egem.nl/StUF/sector/bg/0204")]
    public class VBOfundBouwjaarKlasse {
        
        private NoValue noValueField;

        private bool noValueFieldSpecified;

        private bool exactField;

        private bool exactFieldSpecified;

        private string valueField;

        public VBOfundBouwjaarKlasse() {
            this.exactField = true;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0204")]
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
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0204")]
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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.egem.nl/StUF/sector/bg/0204")]
    public class VBOfundRenovatiejaar {
        
        private NoValue noValueField;

        private bool noValueFieldSpecified;

        private bool exactField;

        private bool exactFieldSpecified;

        private string valueField;

        public VBOfundRenovatiejaar() {
            this.exactField = true;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0204")]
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
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0204")]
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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.egem.nl/StUF/sector/bg/0204")]
    public class VBOfundSoortWoonObject {
        
        private NoValue noValueField;

        private bool noValueFieldSpecified;

        private bool exactField;

        private bool exactFieldSpecified;

        private string valueField;

        public VBOfundSoortWoonObject() {
            this.exactField = true;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0204")]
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
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0204")]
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
}
