using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Xml;
using Dorneno.Integrations.StUF.LVO.v0312.LandelijkeVoorziening;

namespace Dorneno.Integrations.StUF.LVO.v0312.LandelijkeVoorziening
{
    [DebuggerStepThroughAttribute()]
    [XmlIncludeAttribute(typeof(TGOkerngegevensKennisgeving))]
    [XmlIncludeAttribute(typeof(TGOkerngegevensKennisgevingPND))]
    [SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [XmlTypeAttribute(TypeName = "TGO-kerngegevens", Namespace = "http://www.egem.nl/StUF/sector/bg/0310")]
    [DesignerCategoryAttribute("code")]
    public class TGOkerngegevens : TGObasis
    {
    }

    [DebuggerStepThroughAttribute()]
    [XmlIncludeAttribute(typeof(TGOkerngegevensKennisgevingPND))]
    [SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [XmlTypeAttribute(TypeName = "TGO-kerngegevensKennisgeving", Namespace = "http://www.egem.nl/StUF/sector/bg/0310")]
    [DesignerCategoryAttribute("code")]
    public class TGOkerngegevensKennisgeving : TGOkerngegevens
    {
    }

    [DebuggerStepThroughAttribute()]
    [SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [XmlTypeAttribute(TypeName = "TGO-kerngegevensKennisgevingPND", Namespace = "http://www.egem.nl/StUF/sector/bg/0310")]
    [DesignerCategoryAttribute("code")]
    public class TGOkerngegevensKennisgevingPND : TGOkerngegevensKennisgeving
    {
    }

    [DebuggerStepThroughAttribute()]
    [SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [XmlTypeAttribute(TypeName = "AOATGO-kerngegevens", Namespace = "http://www.egem.nl/StUF/sector/bg/0310")]
    [DesignerCategoryAttribute("code")]
    public class AOATGOkerngegevens : AOATGObasis
    {
    }

    [DebuggerStepThroughAttribute()]
    [SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [XmlTypeAttribute(TypeName = "AOATGO-kennisgeving", Namespace = "http://www.egem.nl/StUF/sector/bg/0310")]
    [DesignerCategoryAttribute("code")]
    public class AOATGOkennisgeving : AOATGObasis
    {
    }

    [DebuggerStepThroughAttribute()]
    [XmlIncludeAttribute(typeof(AOAkennisgeving))]
    [XmlIncludeAttribute(typeof(AOAzknbasis))]
    [XmlIncludeAttribute(typeof(AOAzknvraag))]
    [XmlIncludeAttribute(typeof(AOAzknkerngegevensKennisgeving))]
    [XmlIncludeAttribute(typeof(AOAzknkerngegevens))]
    [XmlIncludeAttribute(typeof(AOAzknantwoord))]
    [XmlIncludeAttribute(typeof(AOAkerngegevens))]
    [XmlIncludeAttribute(typeof(AOAkerngegevensKennisgeving))]
    [SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCode("wsdl", "4.0.30319.33440")]
    [XmlTypeAttribute(TypeName = "AOA-basis", Namespace = "http://www.egem.nl/StUF/sector/bg/0310")]
    [DesignerCategoryAttribute("code")]
    public class AOAbasis : AOANUMbasis
    {
    }

    [DebuggerStepThroughAttribute()]
    [SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCode("wsdl", "4.0.30319.33440")]
    [XmlTypeAttribute(TypeName = "AOA-kennisgeving", Namespace = "http://www.egem.nl/StUF/sector/bg/0310")]
    [DesignerCategoryAttribute("code")]
    public class AOAkennisgeving : AOAbasis
    {
    }

    [DebuggerStepThroughAttribute()]
    [XmlIncludeAttribute(typeof(AOAzknvraag))]
    [XmlIncludeAttribute(typeof(AOAzknkerngegevensKennisgeving))]
    [XmlIncludeAttribute(typeof(AOAzknkerngegevens))]
    [XmlIncludeAttribute(typeof(AOAzknantwoord))]
    [SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCode("wsdl", "4.0.30319.33440")]
    [XmlTypeAttribute(TypeName = "AOA-zkn-basis", Namespace = "http://www.egem.nl/StUF/sector/bg/0310")]
    [DesignerCategoryAttribute("code")]
    public class AOAzknbasis : AOAbasis
    {
    }

    [DebuggerStepThroughAttribute()]
    [SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCode("wsdl", "4.0.30319.33440")]
    [XmlTypeAttribute(TypeName = "AOA-zkn-vraag", Namespace = "http://www.egem.nl/StUF/sector/bg/0310")]
    [DesignerCategoryAttribute("code")]
    public class AOAzknvraag : AOAzknbasis
    {
    }

    [DebuggerStepThroughAttribute()]
    [SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCode("wsdl", "4.0.30319.33440")]
    [XmlTypeAttribute(TypeName = "AOA-zkn-kerngegevensKennisgeving", Namespace = "http://www.egem.nl/StUF/sector/bg/0310")]
    [DesignerCategoryAttribute("code")]
    public class AOAzknkerngegevensKennisgeving : AOAzknbasis
    {
    }

    [DebuggerStepThroughAttribute()]
    [SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCode("wsdl", "4.0.30319.33440")]
    [XmlTypeAttribute(TypeName = "AOA-zkn-kerngegevens", Namespace = "http://www.egem.nl/StUF/sector/bg/0310")]
    [DesignerCategoryAttribute("code")]
    public class AOAzknkerngegevens : AOAzknbasis
    {
    }

    [DebuggerStepThroughAttribute()]
    [SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCode("wsdl", "4.0.30319.33440")]
    [XmlTypeAttribute(TypeName = "AOA-zkn-antwoord", Namespace = "http://www.egem.nl/StUF/sector/bg/0310")]
    [DesignerCategoryAttribute("code")]
    public class AOAzknantwoord : AOAzknbasis
    {
    }

    [DebuggerStepThroughAttribute()]
    [XmlIncludeAttribute(typeof(AOAkerngegevensKennisgeving))]
    [SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCode("wsdl", "4.0.30319.33440")]
    [XmlTypeAttribute(TypeName = "AOA-kerngegevens", Namespace = "http://www.egem.nl/StUF/sector/bg/0310")]
    [DesignerCategoryAttribute("code")]
    public class AOAkerngegevens : AOAbasis
    {
    }

    [DebuggerStepThroughAttribute()]
    [SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCode("wsdl", "4.0.30319.33440")]
    [XmlTypeAttribute(TypeName = "AOA-kerngegevensKennisgeving", Namespace = "http://www.egem.nl/StUF/sector/bg/0310")]
    [DesignerCategoryAttribute("code")]
    public class AOAkerngegevensKennisgeving : AOAkerngegevens
    {
    }

    [DebuggerStepThroughAttribute()]
    [SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCode("wsdl", "4.0.30319.33440")]
    [XmlTypeAttribute(TypeName = "TGOAOANVN-kerngegevens", Namespace = "http://www.egem.nl/StUF/sector/bg/0310")]
    [DesignerCategoryAttribute("code")]
    public class TGOAOANVNkerngegevens : TGOAOANVNbasis
    {
    }

    [DebuggerStepThroughAttribute()]
    [SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCode("wsdl", "4.0.30319.33440")]
    [XmlTypeAttribute(TypeName = "TGOAOANVN-kennisgeving", Namespace = "http://www.egem.nl/StUF/sector/bg/0310")]
    [DesignerCategoryAttribute("code")]
    public class TGOAOANVNkennisgeving : TGOAOANVNbasis
    {
    }

    [DebuggerStepThroughAttribute()]
    [XmlIncludeAttribute(typeof(TGOPNDkerngegevens))]
    [XmlIncludeAttribute(typeof(TGOPNDkennisgeving))]
    [SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCode("wsdl", "4.0.30319.33440")]
    [XmlTypeAttribute(TypeName = "TGOPND-basis", Namespace = "http://www.egem.nl/StUF/sector/bg/0310")]
    [DesignerCategoryAttribute("code")]
    public class TGOPNDbasis
    {
        private PNDbasis gerelateerdeField;

        private StatusMetagegevenNoValue inOnderzoekField;

        private Brondocument brondocumentField;

        private TijdvakRelatie tijdvakRelatieField;

        private TijdvakGeldigheid tijdvakGeldigheidField;

        private Tijdstipe tijdstipRegistratieField;

        private ExtraElementenExtraElement[] extraElementenField;

        private TGOPNDbasis[] historieMaterieelField;

        private TGOPNDbasis historieFormeelField;

        private TGOPNDbasis historieFormeelRelatieField;

        private string entiteittypeField;

        private string aantalVoorkomensField;

        private AardAantal aardAantalField;

        private bool aardAantalFieldSpecified;

        public TGOPNDbasis()
        {
            this.entiteittypeField = "VBOPND";
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public PNDbasis gerelateerde
        {
            get
            {
                return this.gerelateerdeField;
            }
            set
            {
                this.gerelateerdeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public StatusMetagegevenNoValue inOnderzoek
        {
            get
            {
                return this.inOnderzoekField;
            }
            set
            {
                this.inOnderzoekField = value;
            }
        }

        public Brondocument brondocument
        {
            get
            {
                return this.brondocumentField;
            }
            set
            {
                this.brondocumentField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Namespace = "http://www.egem.nl/StUF/StUF0301")]
        public TijdvakRelatie tijdvakRelatie
        {
            get
            {
                return this.tijdvakRelatieField;
            }
            set
            {
                this.tijdvakRelatieField = value;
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
        public TGOPNDbasis[] historieMaterieel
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

        public TGOPNDbasis historieFormeel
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

        public TGOPNDbasis historieFormeelRelatie
        {
            get
            {
                return this.historieFormeelRelatieField;
            }
            set
            {
                this.historieFormeelRelatieField = value;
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

        [System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.egem.nl/StUF/StUF0301", DataType = "nonNegativeInteger")]
        public string aantalVoorkomens
        {
            get
            {
                return this.aantalVoorkomensField;
            }
            set
            {
                this.aantalVoorkomensField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.egem.nl/StUF/StUF0301")]
        public AardAantal aardAantal
        {
            get
            {
                return this.aardAantalField;
            }
            set
            {
                this.aardAantalField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool aardAantalSpecified
        {
            get
            {
                return this.aardAantalFieldSpecified;
            }
            set
            {
                this.aardAantalFieldSpecified = value;
            }
        }
    }

    [DebuggerStepThroughAttribute()]
    [XmlIncludeAttribute(typeof(PNDkerngegevensKennisgeving))]
    [XmlIncludeAttribute(typeof(PNDkennisgeving))]
    [XmlIncludeAttribute(typeof(PNDzknbasis))]
    [XmlIncludeAttribute(typeof(PNDzknvraag))]
    [XmlIncludeAttribute(typeof(PNDzknkerngegevensKennisgeving))]
    [XmlIncludeAttribute(typeof(PNDzknkerngegevens))]
    [XmlIncludeAttribute(typeof(PNDzknantwoord))]
    [XmlIncludeAttribute(typeof(PNDkerngegevens))]
    [SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCode("wsdl", "4.0.30319.33440")]
    [XmlTypeAttribute(TypeName = "PND-basis", Namespace = "http://www.egem.nl/StUF/sector/bg/0310")]
    [DesignerCategoryAttribute("code")]
    public class PNDbasis
    {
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

        private VRGVRGkennisgevingScope scopeField;

        private bool scopeFieldSpecified;

        private Verwerkingssoort verwerkingssoortField;

        private bool verwerkingssoortFieldSpecified;

        public PNDbasis()
        {
            this.entiteittypeField = "PND";
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public ObjectNummeringe identificatie
        {
            get
            {
                return this.identificatieField;
            }
            set
            {
                this.identificatieField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public Authentiek authentiek
        {
            get
            {
                return this.authentiekField;
            }
            set
            {
                this.authentiekField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("brt.buurtCode", IsNullable = true)]
        public BuurtCodee brtbuurtCode
        {
            get
            {
                return this.brtbuurtCodeField;
            }
            set
            {
                this.brtbuurtCodeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("brt.buurtNaam", IsNullable = true)]
        public BuurtNaame brtbuurtNaam
        {
            get
            {
                return this.brtbuurtNaamField;
            }
            set
            {
                this.brtbuurtNaamField = value;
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

        [System.Xml.Serialization.XmlElementAttribute("wyk.wijkCode", IsNullable = true)]
        public WijkCodee wykwijkCode
        {
            get
            {
                return this.wykwijkCodeField;
            }
            set
            {
                this.wykwijkCodeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("wyk.wijkNaam", IsNullable = true)]
        public WijkNaame wykwijkNaam
        {
            get
            {
                return this.wykwijkNaamField;
            }
            set
            {
                this.wykwijkNaamField = value;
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

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public InwinningswijzeGeometriee inwinningswijzeGeometrieBovenaanzicht
        {
            get
            {
                return this.inwinningswijzeGeometrieBovenaanzichtField;
            }
            set
            {
                this.inwinningswijzeGeometrieBovenaanzichtField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public GeometrieVlake geometrieOpMaaiveld
        {
            get
            {
                return this.geometrieOpMaaiveldField;
            }
            set
            {
                this.geometrieOpMaaiveldField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public InwinningswijzeGeometriee inwinningswijzeGeometrieMaaiveld
        {
            get
            {
                return this.inwinningswijzeGeometrieMaaiveldField;
            }
            set
            {
                this.inwinningswijzeGeometrieMaaiveldField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public Jaare bouwjaar
        {
            get
            {
                return this.bouwjaarField;
            }
            set
            {
                this.bouwjaarField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public Maateenheid6e oppervlakte
        {
            get
            {
                return this.oppervlakteField;
            }
            set
            {
                this.oppervlakteField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public Maateenheid6e brutoInhoud
        {
            get
            {
                return this.brutoInhoudField;
            }
            set
            {
                this.brutoInhoudField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public Bouwlaage laagsteBouwlaag
        {
            get
            {
                return this.laagsteBouwlaagField;
            }
            set
            {
                this.laagsteBouwlaagField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public Bouwlaage hoogsteBouwlaag
        {
            get
            {
                return this.hoogsteBouwlaagField;
            }
            set
            {
                this.hoogsteBouwlaagField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public RelatieveHoogteligginge relatieveHoogteligging
        {
            get
            {
                return this.relatieveHoogteliggingField;
            }
            set
            {
                this.relatieveHoogteliggingField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public StatusPande status
        {
            get
            {
                return this.statusField;
            }
            set
            {
                this.statusField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public StatusVoortgangBouwe statusVoortgangBouw
        {
            get
            {
                return this.statusVoortgangBouwField;
            }
            set
            {
                this.statusVoortgangBouwField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public Indicatiee geconstateerd
        {
            get
            {
                return this.geconstateerdField;
            }
            set
            {
                this.geconstateerdField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public InOnderzoekPNDbasis inOnderzoek
        {
            get
            {
                return this.inOnderzoekField;
            }
            set
            {
                this.inOnderzoekField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public Brondocument brondocument
        {
            get
            {
                return this.brondocumentField;
            }
            set
            {
                this.brondocumentField = value;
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
        public PNDbasis[] historieMaterieel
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

        public PNDbasis historieFormeel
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

        [System.Xml.Serialization.XmlElementAttribute("heeftInliggend", IsNullable = true)]
        public PNDTGObasis[] heeftInliggend
        {
            get
            {
                return this.heeftInliggendField;
            }
            set
            {
                this.heeftInliggendField = value;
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

    [DebuggerStepThroughAttribute()]
    [SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCode("wsdl", "4.0.30319.33440")]
    [XmlTypeAttribute(TypeName = "InwinningswijzeGeometrie-e", Namespace = "http://www.egem.nl/StUF/sector/bg/0310")]
    [DesignerCategoryAttribute("code")]
    public class InwinningswijzeGeometriee
    {
        private NoValue noValueField;

        private bool noValueFieldSpecified;

        private bool exactField;

        private bool exactFieldSpecified;

        private InwinningswijzeGeometrie valueField;

        public InwinningswijzeGeometriee()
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
        public InwinningswijzeGeometrie Value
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

    [DebuggerStepThroughAttribute()]
    [SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCode("wsdl", "4.0.30319.33440")]
    [XmlTypeAttribute(TypeName = "RelatieveHoogteligging-e", Namespace = "http://www.egem.nl/StUF/sector/bg/0310")]
    [DesignerCategoryAttribute("code")]
    public class RelatieveHoogteligginge
    {
        private NoValue noValueField;

        private bool noValueFieldSpecified;

        private bool exactField;

        private bool exactFieldSpecified;

        private int valueField;

        public RelatieveHoogteligginge()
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
        public int Value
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
}
