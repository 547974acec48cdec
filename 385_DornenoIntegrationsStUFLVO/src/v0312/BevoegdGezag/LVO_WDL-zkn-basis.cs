namespace Dorneno.Integrations.StUF.LVO.v0312.BevoegdGezag
{
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("wsdl", "4.6.81.0")]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlType(TypeName = "WDL-zkn-kerngegevens", Namespace = "http://www.egem.nl/StUF/sector/bg/0310")]
    public class WDLzknkerngegevens : WDLzknbasis
    {
    }

    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("wsdl", "4.6.81.0")]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlType(TypeName = "WDL-zkn-antwoord", Namespace = "http://www.egem.nl/StUF/sector/bg/0310")]
    public class WDLzknantwoord : WDLzknbasis
    {
    }

    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("wsdl", "4.6.81.0")]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlInclude(typeof(WGDzknvraag))]
    [System.Xml.Serialization.XmlInclude(typeof(WGDzknkerngegevensKennisgeving))]
    [System.Xml.Serialization.XmlInclude(typeof(WGDzknkerngegevens))]
    [System.Xml.Serialization.XmlInclude(typeof(WGDzknantwoord))]
    [System.Xml.Serialization.XmlType(TypeName = "WGD-zkn-basis", Namespace = "http://www.egem.nl/StUF/sector/bg/0310")]
    public class WGDzknbasis : WGDbasis
    {
    }

    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("wsdl", "4.6.81.0")]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlInclude(typeof(WGDzknbasis))]
    [System.Xml.Serialization.XmlInclude(typeof(WGDzknvraag))]
    [System.Xml.Serialization.XmlInclude(typeof(WGDzknkerngegevensKennisgeving))]
    [System.Xml.Serialization.XmlInclude(typeof(WGDzknkerngegevens))]
    [System.Xml.Serialization.XmlInclude(typeof(WGDzknantwoord))]
    [System.Xml.Serialization.XmlInclude(typeof(WGDkennisgeving))]
    [System.Xml.Serialization.XmlInclude(typeof(WGDkerngegevens))]
    [System.Xml.Serialization.XmlType(TypeName = "WGD-basis", Namespace = "http://www.egem.nl/StUF/sector/bg/0310")]
    public class WGDbasis
    {
        private TypeWege typeField;

        private TypeInfrastructuure typeInfrastructuurField;

        private Verhardinge verhardingField;

        private IdentificatieIMGeoe identificatieField;

        private StatusGeoElemente statusField;

        private ScopedNamee naamField;

        private GeometrieIMGeoe geometrieField;

        private RelatieveHoogteligginge relatieveHoogteliggingField;

        private DatumMetIndicator ingangsdatumObjectField;

        private DatumMetIndicator einddatumObjectField;

        private TijdvakGeldigheid tijdvakGeldigheidField;

        private Tijdstipe tijdstipRegistratieField;

        private ExtraElementenExtraElement[] extraElementenField;

        private WGDbasis[] historieMaterieelField;

        private WGDbasis historieFormeelField;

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

        public WGDbasis()
        {
            entiteittypeField = "WGD";
        }

        [System.Xml.Serialization.XmlElement(IsNullable = true)]
        public TypeWege type
        {
            get
            {
                return typeField;
            }
            set
            {
                typeField = value;
            }
        }

        [System.Xml.Serialization.XmlElement(IsNullable = true)]
        public TypeInfrastructuure typeInfrastructuur
        {
            get
            {
                return typeInfrastructuurField;
            }
            set
            {
                typeInfrastructuurField = value;
            }
        }

        [System.Xml.Serialization.XmlElement(IsNullable = true)]
        public Verhardinge verharding
        {
            get
            {
                return verhardingField;
            }
            set
            {
                verhardingField = value;
            }
        }

        [System.Xml.Serialization.XmlElement(IsNullable = true)]
        public IdentificatieIMGeoe identificatie
        {
            get
            {
                return identificatieField;
            }
            set
            {
                identificatieField = value;
            }
        }

        [System.Xml.Serialization.XmlElement(IsNullable = true)]
        public StatusGeoElemente status
        {
            get
            {
                return statusField;
            }
            set
            {
                statusField = value;
            }
        }

        [System.Xml.Serialization.XmlElement(IsNullable = true)]
        public ScopedNamee naam
        {
            get
            {
                return naamField;
            }
            set
            {
                naamField = value;
            }
        }

        [System.Xml.Serialization.XmlElement(IsNullable = true)]
        public GeometrieIMGeoe geometrie
        {
            get
            {
                return geometrieField;
            }
            set
            {
                geometrieField = value;
            }
        }

        [System.Xml.Serialization.XmlElement(IsNullable = true)]
        public RelatieveHoogteligginge relatieveHoogteligging
        {
            get
            {
                return relatieveHoogteliggingField;
            }
            set
            {
                relatieveHoogteliggingField = value;
            }
        }

        [System.Xml.Serialization.XmlElement(IsNullable = true)]
        public DatumMetIndicator ingangsdatumObject
        {
            get
            {
                return ingangsdatumObjectField;
            }
            set
            {
                ingangsdatumObjectField = value;
            }
        }

        [System.Xml.Serialization.XmlElement(IsNullable = true)]
        public DatumMetIndicator einddatumObject
        {
            get
            {
                return einddatumObjectField;
            }
            set
            {
                einddatumObjectField = value;
            }
        }

        [System.Xml.Serialization.XmlElement(Namespace = "http://www.egem.nl/StUF/StUF0301")]
        public TijdvakGeldigheid tijdvakGeldigheid
        {
            get
            {
                return tijdvakGeldigheidField;
            }
            set
            {
                tijdvakGeldigheidField = value;
            }
        }

        [System.Xml.Serialization.XmlElement(Namespace = "http://www.egem.nl/StUF/StUF0301", IsNullable = true)]
        public Tijdstipe tijdstipRegistratie
        {
            get
            {
                return tijdstipRegistratieField;
            }
            set
            {
                tijdstipRegistratieField = value;
            }
        }

        [System.Xml.Serialization.XmlArray(Namespace = "http://www.egem.nl/StUF/StUF0301")]
        [System.Xml.Serialization.XmlArrayItem("extraElement")]
        public ExtraElementenExtraElement[] extraElementen
        {
            get
            {
                return extraElementenField;
            }
            set
            {
                extraElementenField = value;
            }
        }

        [System.Xml.Serialization.XmlElement("historieMaterieel")]
        public WGDbasis[] historieMaterieel
        {
            get
            {
                return historieMaterieelField;
            }
            set
            {
                historieMaterieelField = value;
            }
        }

        public WGDbasis historieFormeel
        {
            get
            {
                return historieFormeelField;
            }
            set
            {
                historieFormeelField = value;
            }
        }

        [System.Xml.Serialization.XmlAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.egem.nl/StUF/StUF0301")]
        public string entiteittype
        {
            get
            {
                return entiteittypeField;
            }
            set
            {
                entiteittypeField = value;
            }
        }

        [System.Xml.Serialization.XmlAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.egem.nl/StUF/StUF0301")]
        public string sleutelVerzendend
        {
            get
            {
                return sleutelVerzendendField;
            }
            set
            {
                sleutelVerzendendField = value;
            }
        }

        [System.Xml.Serialization.XmlAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.egem.nl/StUF/StUF0301")]
        public string sleutelOntvangend
        {
            get
            {
                return sleutelOntvangendField;
            }
            set
            {
                sleutelOntvangendField = value;
            }
        }

        [System.Xml.Serialization.XmlAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.egem.nl/StUF/StUF0301")]
        public string sleutelGegevensbeheer
        {
            get
            {
                return sleutelGegevensbeheerField;
            }
            set
            {
                sleutelGegevensbeheerField = value;
            }
        }

        [System.Xml.Serialization.XmlAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.egem.nl/StUF/StUF0301")]
        public NoValue noValue
        {
            get
            {
                return noValueField;
            }
            set
            {
                noValueField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool noValueSpecified
        {
            get
            {
                return noValueFieldSpecified;
            }
            set
            {
                noValueFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.egem.nl/StUF/StUF0301")]
        public VRGVRGkennisgevingScope scope
        {
            get
            {
                return scopeField;
            }
            set
            {
                scopeField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool scopeSpecified
        {
            get
            {
                return scopeFieldSpecified;
            }
            set
            {
                scopeFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.egem.nl/StUF/StUF0301")]
        public Verwerkingssoort verwerkingssoort
        {
            get
            {
                return verwerkingssoortField;
            }
            set
            {
                verwerkingssoortField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool verwerkingssoortSpecified
        {
            get
            {
                return verwerkingssoortFieldSpecified;
            }
            set
            {
                verwerkingssoortFieldSpecified = value;
            }
        }
    }

    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("wsdl", "4.6.81.0")]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlType(TypeName = "TypeWeg-e", Namespace = "http://www.egem.nl/StUF/sector/bg/0310")]
    public class TypeWege
    {

        private NoValue noValueField;

        private bool noValueFieldSpecified;

        private bool exactField;

        private bool exactFieldSpecified;

        private string valueField;

        public TypeWege()
        {
            this.exactField = true;
        }

        [System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.egem.nl/StUF/StUF0301")]
        public NoValue noValue
        {
            get
            {
                return this.noValueField;
            }
            set
            {
                this.noValueField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool noValueSpecified
        {
            get
            {
                return this.noValueFieldSpecified;
            }
            set
            {
                this.noValueFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.egem.nl/StUF/StUF0301")]
        [System.ComponentModel.DefaultValueAttribute(true)]
        public bool exact
        {
            get
            {
                return this.exactField;
            }
            set
            {
                this.exactField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool exactSpecified
        {
            get
            {
                return this.exactFieldSpecified;
            }
            set
            {
                this.exactFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value
        {
            get
            {
                return this.valueField;
            }
            set
            {
                this.valueField = value;
            }
        }
    }

    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("wsdl", "4.6.81.0")]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlType(TypeName = "WGD-kennisgeving", Namespace = "http://www.egem.nl/StUF/sector/bg/0310")]
    public class WGDkennisgeving : WGDbasis
    {
    }

    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("wsdl", "4.6.81.0")]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlType(TypeName = "WGD-kerngegevens", Namespace = "http://www.egem.nl/StUF/sector/bg/0310")]
    public class WGDkerngegevens : WGDbasis
    {
    }

    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("wsdl", "4.6.81.0")]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlType(TypeName = "WGD-zkn-vraag", Namespace = "http://www.egem.nl/StUF/sector/bg/0310")]
    public class WGDzknvraag : WGDzknbasis
    {
    }

    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("wsdl", "4.6.81.0")]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlType(TypeName = "WGD-zkn-kerngegevensKennisgeving", Namespace = "http://www.egem.nl/StUF/sector/bg/0310")]
    public class WGDzknkerngegevensKennisgeving : WGDzknbasis
    {
    }

    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("wsdl", "4.6.81.0")]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlType(TypeName = "WGD-zkn-kerngegevens", Namespace = "http://www.egem.nl/StUF/sector/bg/0310")]
    public class WGDzknkerngegevens : WGDzknbasis
    {
    }

    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("wsdl", "4.6.81.0")]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlType(TypeName = "WGD-zkn-antwoord", Namespace = "http://www.egem.nl/StUF/sector/bg/0310")]
    public class WGDzknantwoord : WGDzknbasis
    {
    }
}
