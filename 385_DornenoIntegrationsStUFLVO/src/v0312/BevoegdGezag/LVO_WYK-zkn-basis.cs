namespace Dorneno.Integrations.StUF.LVO.v0312.BevoegdGezag
{
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("wsdl", "4.6.81.0")]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlInclude(typeof(WYKzknvraag))]
    [System.Xml.Serialization.XmlInclude(typeof(WYKzknkerngegevensKennisgeving))]
    [System.Xml.Serialization.XmlInclude(typeof(WYKzknkerngegevens))]
    [System.Xml.Serialization.XmlInclude(typeof(WYKzknantwoord))]
    [System.Xml.Serialization.XmlType(TypeName = "WYK-zkn-basis", Namespace = "http://www.egem.nl/StUF/sector/bg/0310")]
    public class WYKzknbasis : WYKbasis
    {
    }

    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("wsdl", "4.6.81.0")]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlInclude(typeof(WYKzknbasis))]
    [System.Xml.Serialization.XmlInclude(typeof(WYKzknvraag))]
    [System.Xml.Serialization.XmlInclude(typeof(WYKzknkerngegevensKennisgeving))]
    [System.Xml.Serialization.XmlInclude(typeof(WYKzknkerngegevens))]
    [System.Xml.Serialization.XmlInclude(typeof(WYKzknantwoord))]
    [System.Xml.Serialization.XmlInclude(typeof(WYKkerngegevens))]
    [System.Xml.Serialization.XmlInclude(typeof(WYKkennisgeving))]
    [System.Xml.Serialization.XmlType(TypeName = "WYK-basis", Namespace = "http://www.egem.nl/StUF/sector/bg/0310")]
    public class WYKbasis
    {

        private WijkCodee wijkCodeField;

        private WijkNaame wijkNaamField;

        private GeometrieVlake geometrieField;

        private Gemeentecoderinge gemgemeenteCodeField;

        private Gemeentenaame gemgemeenteNaamField;

        private DatumMetIndicator ingangsdatumObjectField;

        private DatumMetIndicator einddatumObjectField;

        private TijdvakGeldigheid tijdvakGeldigheidField;

        private Tijdstipe tijdstipRegistratieField;

        private ExtraElementenExtraElement[] extraElementenField;

        private WYKbasis[] historieMaterieelField;

        private WYKbasis historieFormeelField;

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

        public WYKbasis()
        {
            this.entiteittypeField = "WYK";
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public WijkCodee wijkCode
        {
            get
            {
                return this.wijkCodeField;
            }
            set
            {
                this.wijkCodeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public WijkNaame wijkNaam
        {
            get
            {
                return this.wijkNaamField;
            }
            set
            {
                this.wijkNaamField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public GeometrieVlake geometrie
        {
            get
            {
                return this.geometrieField;
            }
            set
            {
                this.geometrieField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("gem.gemeenteCode", IsNullable = true)]
        public Gemeentecoderinge gemgemeenteCode
        {
            get
            {
                return this.gemgemeenteCodeField;
            }
            set
            {
                this.gemgemeenteCodeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("gem.gemeenteNaam", IsNullable = true)]
        public Gemeentenaame gemgemeenteNaam
        {
            get
            {
                return this.gemgemeenteNaamField;
            }
            set
            {
                this.gemgemeenteNaamField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public DatumMetIndicator ingangsdatumObject
        {
            get
            {
                return this.ingangsdatumObjectField;
            }
            set
            {
                this.ingangsdatumObjectField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public DatumMetIndicator einddatumObject
        {
            get
            {
                return this.einddatumObjectField;
            }
            set
            {
                this.einddatumObjectField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Namespace = "http://www.egem.nl/StUF/StUF0301")]
        public TijdvakGeldigheid tijdvakGeldigheid
        {
            get
            {
                return this.tijdvakGeldigheidField;
            }
            set
            {
                this.tijdvakGeldigheidField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Namespace = "http://www.egem.nl/StUF/StUF0301", IsNullable = true)]
        public Tijdstipe tijdstipRegistratie
        {
            get
            {
                return this.tijdstipRegistratieField;
            }
            set
            {
                this.tijdstipRegistratieField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayAttribute(Namespace = "http://www.egem.nl/StUF/StUF0301")]
        [System.Xml.Serialization.XmlArrayItemAttribute("extraElement")]
        public ExtraElementenExtraElement[] extraElementen
        {
            get
            {
                return this.extraElementenField;
            }
            set
            {
                this.extraElementenField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("historieMaterieel")]
        public WYKbasis[] historieMaterieel
        {
            get
            {
                return this.historieMaterieelField;
            }
            set
            {
                this.historieMaterieelField = value;
            }
        }

        public WYKbasis historieFormeel
        {
            get
            {
                return this.historieFormeelField;
            }
            set
            {
                this.historieFormeelField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.egem.nl/StUF/StUF0301")]
        public string entiteittype
        {
            get
            {
                return this.entiteittypeField;
            }
            set
            {
                this.entiteittypeField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.egem.nl/StUF/StUF0301")]
        public string sleutelVerzendend
        {
            get
            {
                return this.sleutelVerzendendField;
            }
            set
            {
                this.sleutelVerzendendField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.egem.nl/StUF/StUF0301")]
        public string sleutelOntvangend
        {
            get
            {
                return this.sleutelOntvangendField;
            }
            set
            {
                this.sleutelOntvangendField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.egem.nl/StUF/StUF0301")]
        public string sleutelGegevensbeheer
        {
            get
            {
                return this.sleutelGegevensbeheerField;
            }
            set
            {
                this.sleutelGegevensbeheerField = value;
            }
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
        public VRGVRGkennisgevingScope scope
        {
            get
            {
                return this.scopeField;
            }
            set
            {
                this.scopeField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool scopeSpecified
        {
            get
            {
                return this.scopeFieldSpecified;
            }
            set
            {
                this.scopeFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.egem.nl/StUF/StUF0301")]
        public Verwerkingssoort verwerkingssoort
        {
            get
            {
                return this.verwerkingssoortField;
            }
            set
            {
                this.verwerkingssoortField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool verwerkingssoortSpecified
        {
            get
            {
                return this.verwerkingssoortFieldSpecified;
            }
            set
            {
                this.verwerkingssoortFieldSpecified = value;
            }
        }
    }

    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("wsdl", "4.6.81.0")]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlType(TypeName = "WYK-kerngegevens", Namespace = "http://www.egem.nl/StUF/sector/bg/0310")]
    public class WYKkerngegevens : WYKbasis
    {
    }

    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("wsdl", "4.6.81.0")]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlType(TypeName = "WYK-kennisgeving", Namespace = "http://www.egem.nl/StUF/sector/bg/0310")]
    public class WYKkennisgeving : WYKbasis
    {
    }

    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("wsdl", "4.6.81.0")]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlType(TypeName = "WYK-zkn-vraag", Namespace = "http://www.egem.nl/StUF/sector/bg/0310")]
    public class WYKzknvraag : WYKzknbasis
    {
    }

    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("wsdl", "4.6.81.0")]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlType(TypeName = "WYK-zkn-kerngegevensKennisgeving", Namespace = "http://www.egem.nl/StUF/sector/bg/0310")]
    public class WYKzknkerngegevensKennisgeving : WYKzknbasis
    {
    }

    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("wsdl", "4.6.81.0")]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlType(TypeName = "WYK-zkn-kerngegevens", Namespace = "http://www.egem.nl/StUF/sector/bg/0310")]
    public class WYKzknkerngegevens : WYKzknbasis
    {
    }

    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("wsdl", "4.6.81.0")]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlType(TypeName = "WYK-zkn-antwoord", Namespace = "http://www.egem.nl/StUF/sector/bg/0310")]
    public class WYKzknantwoord : WYKzknbasis
    {
    }
}
