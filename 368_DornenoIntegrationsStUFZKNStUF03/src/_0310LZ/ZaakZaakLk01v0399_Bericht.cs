using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace Dorneno.Integrations.StUFZKN.StUF0310._0310LZ
{
    /// <remarks/>
    [Serializable]
    [GeneratedCode("xsd", "4.0.30319.18020")]
    [XmlType(Namespace = "http://www.egem.nl/StUF/StUF0301")]
    public enum Verwerkingssoort
    {

        /// <remarks/>
        T,

        /// <remarks/>
        W,

        /// <remarks/>
        V,

        /// <remarks/>
        E,

        /// <remarks/>
        I,

        /// <remarks/>
        R,

        /// <remarks/>
        S,

        /// <remarks/>
        O,
    }

    /// <remarks/>
    [Serializable]
    [GeneratedCode("xsd", "4.0.30319.18020")]
    [XmlType(Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")]
    public enum BetalingsIndicatie {

        /// <remarks/>
        [XmlEnum("N.v.t.")]
        Nvt,

        /// <remarks/>
        [XmlEnum("(Nog) niet")]
        Nogniet,

        /// <remarks/>
        Gedeeltelijk,

        /// <remarks/>
        Geheel,
    }

    /// <remarks/>
    [GeneratedCode("xsd", "4.0.30319.18020")]
    [Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [XmlType(TypeName = "KenmerkZaak-e", Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")]
    public class KenmerkZaake
    {
        private NoValue noValueField;

        private bool noValueFieldSpecified;

        private bool exactField;

        private bool exactFieldSpecified;

        private string valueField;

        public KenmerkZaake()
        {
            this.exactField = true;
        }

        /// <remarks/>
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

        /// <remarks/>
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

        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(true)]
        [System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.egem.nl/StUF/StUF0301")]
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

        /// <remarks/>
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

        /// <remarks/>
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

    /// <remarks/>
    [GeneratedCode("xsd", "4.0.30319.18020")]
    [Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")]
    public class KenmerkGrp
    {
        private KenmerkZaake kenmerkField;

        private KenmerkBrone bronField;

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public KenmerkZaake kenmerk
        {
            get
            {
                return this.kenmerkField;
            }
            set
            {
                this.kenmerkField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public KenmerkBrone bron
        {
            get
            {
                return this.bronField;
            }
            set
            {
                this.bronField = value;
            }
        }
    }

    /// <remarks/>
    [GeneratedCode("xsd", "4.0.30319.18020")]
    [Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [XmlType(TypeName = "ZAK-kennisgeving-bzlz", Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")]
    public class ZAKkennisgevingbzlz
    {
        private ZaakIdentificatier identificatieField;

        private Omschrijvingr omschrijvingField;

        private Toelichtingr toelichtingField;

        private KenmerkGrp[] kenmerkField;

        private ZaakobjectGrp[] anderZaakObjectField;

        private ResultaatGrp resultaatField;

        private Datumr startdatumField;

        private Datume registratiedatumField;

        private Datume publicatiedatumField;

        private Datumr einddatumGeplandField;

        private Datume uiterlijkeEinddatumField;

        private Datume einddatumField;

        private OpschortingGrp opschortingField;

        private VerlengingGrp verlengingField;

        private BetalingsIndicatiee betalingsIndicatieField;

        private Tijdstipe laatsteBetaaldatumField;

        private Indicatiee archiefnominatieField;

        private Datume datumVernietigingDossierField;

        private ZaakNiveaue zaakniveauField;

        private Indicatiee deelzakenIndicatieField;

        private TijdvakGeldigheid tijdvakGeldigheidField;

        private Tijdstipe tijdstipRegistratieField;

        private ExtraElementenExtraElement[] extraElementenField;

        private ZAKZKTkennisgeving isVanField;

        private ZAKOBJkennisgeving[] heeftBetrekkingOpField;

        private ZAKBTRBLHkennisgeving[] heeftAlsBelanghebbendeField;

        private ZAKBTRGMCkennisgeving[] heeftAlsGemachtigdeField;

        private ZAKBTRINIkennisgevingbzlz heeftAlsInitiatorField;

        private ZAKBTRUTVkennisgeving[] heeftAlsUitvoerendeField;

        private ZAKBTRVRAkennisgeving[] heeftAlsVerantwoordelijkeField;

        private ZAKBTROVRkennisgeving[] heeftAlsOverigBetrokkeneField;

        private ZAKZAKDELkennisgeving[] heeftAlsDeelzaakField;

        private ZAKZAKBTRkennisgeving[] heeftBetrekkingOpAndereField;

        private ZAKSTTkennisgevingbzlz heeftField;

        private ZAKBSLkennisgeving[] leidtTotField;

        private string entiteittypeField;

        private Verwerkingssoort verwerkingssoortField;

        private string sleutelVerzendendField;

        private string sleutelOntvangendField;

        private string sleutelGegevensbeheerField;

        public ZAKkennisgevingbzlz()
        {
            this.entiteittypeField = "ZAK";
        }

        /// <remarks/>
        public ZaakIdentificatier identificatie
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

        /// <remarks/>
        public Omschrijvingr omschrijving
        {
            get
            {
                return this.omschrijvingField;
            }
            set
            {
                this.omschrijvingField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("toelichting", IsNullable = true)]
        public Toelichtingr toelichting
        {
            get
            {
                return this.toelichtingField;
            }
            set
            {
                this.toelichtingField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("kenmerk", IsNullable = true)]
        public KenmerkGrp[] kenmerk
        {
            get
            {
                return this.kenmerkField;
            }
            set
            {
                this.kenmerkField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("anderZaakObject", IsNullable = true)]
        public ZaakobjectGrp[] anderZaakObject
        {
            get
            {
                return this.anderZaakObjectField;
            }
            set
            {
                this.anderZaakObjectField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public ResultaatGrp resultaat
        {
            get
            {
                return this.resultaatField;
            }
            set
            {
                this.resultaatField = value;
            }
        }

        /// <remarks/>
        public Datumr startdatum
        {
            get
            {
                return this.startdatumField;
            }
            set
            {
                this.startdatumField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public Datume registratiedatum
        {
            get
            {
                return this.registratiedatumField;
            }
            set
            {
                this.registratiedatumField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public Datume publicatiedatum
        {
            get
            {
                return this.publicatiedatumField;
            }
            set
            {
                this.publicatiedatumField = value;
            }
        }

        /// <remarks/>
        public Datumr einddatumGepland
        {
            get
            {
                return this.einddatumGeplandField;
            }
            set
            {
                this.einddatumGeplandField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public Datume uiterlijkeEinddatum
        {
            get
            {
                return this.uiterlijkeEinddatumField;
            }
            set
            {
                this.uiterlijkeEinddatumField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public Datume einddatum
        {
            get
            {
                return this.einddatumField;
            }
            set
            {
                this.einddatumField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public OpschortingGrp opschorting
        {
            get
            {
                return this.opschortingField;
            }
            set
            {
                this.opschortingField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public VerlengingGrp verlenging
        {
            get
            {
                return this.verlengingField;
            }
            set
            {
                this.verlengingField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public BetalingsIndicatiee betalingsIndicatie
        {
            get
            {
                return this.betalingsIndicatieField;
            }
            set
            {
                this.betalingsIndicatieField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public Tijdstipe laatsteBetaaldatum
        {
            get
            {
                return this.laatsteBetaaldatumField;
            }
            set
            {
                this.laatsteBetaaldatumField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public Indicatiee archiefnominatie
        {
            get
            {
                return this.archiefnominatieField;
            }
            set
            {
                this.archiefnominatieField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public Datume datumVernietigingDossier
        {
            get
            {
                return this.datumVernietigingDossierField;
            }
            set
            {
                this.datumVernietigingDossierField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public ZaakNiveaue zaakniveau
        {
            get
            {
                return this.zaakniveauField;
            }
            set
            {
                this.zaakniveauField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public Indicatiee deelzakenIndicatie
        {
            get
            {
                return this.deelzakenIndicatieField;
            }
            set
            {
                this.deelzakenIndicatieField = value;
            }
        }

        /// <remarks/>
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

        /// <remarks/>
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

        /// <remarks/>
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

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public ZAKZKTkennisgeving isVan
        {
            get
            {
                return this.isVanField;
            }
            set
            {
                this.isVanField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("heeftBetrekkingOp", IsNullable = true)]
        public ZAKOBJkennisgeving[] heeftBetrekkingOp
        {
            get
            {
                return this.heeftBetrekkingOpField;
            }
            set
            {
                this.heeftBetrekkingOpField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("heeftAlsBelanghebbende", IsNullable = true)]
        public ZAKBTRBLHkennisgeving[] heeftAlsBelanghebbende
        {
            get
            {
                return this.heeftAlsBelanghebbendeField;
            }
            set
            {
                this.heeftAlsBelanghebbendeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("heeftAlsGemachtigde", IsNullable = true)]
        public ZAKBTRGMCkennisgeving[] heeftAlsGemachtigde
        {
            get
            {
                return this.heeftAlsGemachtigdeField;
            }
            set
            {
                this.heeftAlsGemachtigdeField = value;
            }
        }

        /// <remarks/>
        public ZAKBTRINIkennisgevingbzlz heeftAlsInitiator
        {
            get
            {
                return this.heeftAlsInitiatorField;
            }
            set
            {
                this.heeftAlsInitiatorField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("heeftAlsUitvoerende", IsNullable = true)]
        public ZAKBTRUTVkennisgeving[] heeftAlsUitvoerende
        {
            get
            {
                return this.heeftAlsUitvoerendeField;
            }
            set
            {
                this.heeftAlsUitvoerendeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("heeftAlsVerantwoordelijke", IsNullable = true)]
        public ZAKBTRVRAkennisgeving[] heeftAlsVerantwoordelijke
        {
            get
            {
                return this.heeftAlsVerantwoordelijkeField;
            }
            set
            {
                this.heeftAlsVerantwoordelijkeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("heeftAlsOverigBetrokkene", IsNullable = true)]
        public ZAKBTROVRkennisgeving[] heeftAlsOverigBetrokkene
        {
            get
            {
                return this.heeftAlsOverigBetrokkeneField;
            }
            set
            {
                this.heeftAlsOverigBetrokkeneField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("heeftAlsDeelzaak", IsNullable = true)]
        public ZAKZAKDELkennisgeving[] heeftAlsDeelzaak
        {
            get
            {
                return this.heeftAlsDeelzaakField;
            }
            set
            {
                this.heeftAlsDeelzaakField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("heeftBetrekkingOpAndere", IsNullable = true)]
        public ZAKZAKBTRkennisgeving[] heeftBetrekkingOpAndere
        {
            get
            {
                return this.heeftBetrekkingOpAndereField;
            }
            set
            {
                this.heeftBetrekkingOpAndereField = value;
            }
        }

        /// <remarks/>
        public ZAKSTTkennisgevingbzlz heeft
        {
            get
            {
                return this.heeftField;
            }
            set
            {
                this.heeftField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("leidtTot", IsNullable = true)]
        public ZAKBSLkennisgeving[] leidtTot
        {
            get
            {
                return this.leidtTotField;
            }
            set
            {
                this.leidtTotField = value;
            }
        }

        /// <remarks/>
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

        /// <remarks/>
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

        /// <remarks/>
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

        /// <remarks/>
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

        /// <remarks/>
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
    }

    /// <remarks/>
    [GeneratedCode("xsd", "4.0.30319.18020")]
    [Serializable()]
    [XmlType(AnonymousType = true, Namespace = "http://www.egem.nl/StUF/StUF0301")]
    public enum HHDTGOzknkerngegevensKennisgevingScope
    {
        alles,

        /// <remarks/>
        allesZonderMetagegevens,

        /// <remarks/>
        allesMaarKerngegevensGerelateerden,

        /// <remarks/>
        allesZonderMetagegevensMaarKerngegevensGerelateerden,

        /// <remarks/>
        kerngegevens,
    }

    #region 0310 remarks

    /// <remarks/>
    [Serializable]
    [GeneratedCode("xsd", "4.0.30319.18020")]
    [System.Diagnostics.DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://www.egem.nl/StUF/StUF0301")]
    [XmlRoot("extraElementen", Namespace = "http://www.egem.nl/StUF/StUF0301", IsNullable = false)]
    public class ExtraElementen
    {
        private ExtraElementenExtraElement[] extraElementField;

        [XmlElement("extraElement", IsNullable = true)]
        public ExtraElementenExtraElement[] extraElement
        {
            get
            {
                return this.extraElementField;
            }
            set
            {
                this.extraElementField = value;
            }
        }
    }

    /// <remarks/>
    [Serializable]
    [GeneratedCode("xsd", "4.0.30319.18020")]
    [XmlType(Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")]
    public enum RolomschrijvingGeneriek
    {
        Belanghebbende,
        Gemachtigde,
        Initiator,
        Overig,
        Uitvoerder,
        Verantwoordelijke,
    }

    /// <remarks/>
    [Serializable]
    [GeneratedCode("xsd", "4.0.30319.18020")]
    [XmlType(Namespace = "http://www.egem.nl/StUF/sector/bg/0310")]
    public enum Indicatie
    {
        J,
        N,
    }

    /// <remarks/>
    [Serializable]
    [GeneratedCode("xsd", "4.0.30319.18020")]
    [XmlType(Namespace = "http://www.egem.nl/StUF/StUF0301")]
    public enum Berichtcode
    {
        Bv01,
        Bv02,
        Bv03,
        Bv04,
        Di01,
        Di02,
        Du01,
        Du02,
        Fo01,
        Fo02,
        Fo03,
        La01,
        La02,
        La03,
        La04,
        La05,
        La06,
        La07,
        La08,
        La09,
        La10,
        La11,
        La12,
        La13,
        La14,
        Lk01,
        Lk02,
        Lk03,
        Lk04,
        Lk05,
        Lk06,
        Lv01,
        Lv02,
        Lv03,
        Lv04,
        Lv05,
        Lv06,
        Lv07,
        Lv08,
        Lv09,
        Lv10,
        Lv11,
        Lv12,
        Lv13,
        Lv14,
        Sa01,
        Sh01,
        Sa02,
        Sh02,
        Sa03,
        Sh03,
        Sa04,
        Sh04,
        Tr01,
    }

    /// <remarks/>
    [Serializable]
    [GeneratedCode("xsd", "4.0.30319.18020")]
    [XmlType(Namespace = "http://www.egem.nl/StUF/StUF0301")]
    public enum AardAantal
    {
        /// <remarks/>
        exact,

        /// <remarks/>
        minimum,

        /// <remarks/>
        maximum,
    }

    /// <remarks/>
    [Serializable]
    [GeneratedCode("xsd", "4.0.30319.18020")]
    [XmlType(Namespace = "http://www.egem.nl/StUF/StUF0301")]
    public enum IndicatorOvername
    {
        I,

        /// <remarks/>
        V,
    }

    /// <remarks/>
    [Serializable]
    [GeneratedCode("xsd", "4.0.30319.18020")]
    [XmlType(Namespace = "http://www.egem.nl/StUF/sector/bg/0310")]
    public enum Geslachtsaanduiding
    {
        M,

        /// <remarks/>
        V,

        /// <remarks/>
        O,
    }

    /// <remarks/>
    [Serializable]
    [GeneratedCode("xsd", "4.0.30319.18020")]
    [XmlType(Namespace = "http://www.egem.nl/StUF/sector/bg/0310", IncludeInSchema = false)]
    public enum ItemChoiceType
    {
        /// <remarks/>
        [XmlEnum("num.identificatie")]
        numidentificatie,

        /// <remarks/>
        [XmlEnum("oao.identificatie")]
        oaoidentificatie,
    }

    /// <remarks/>
    [Serializable]
    [GeneratedCode("xsd", "4.0.30319.18020")]
    [XmlType(Namespace = "http://www.egem.nl/StUF/sector/bg/0310", IncludeInSchema = false)]
    public enum ItemsChoiceType
    {
        /// <remarks/>
        [XmlEnum("aoa.huisletter")]
        aoahuisletter,

        /// <remarks/>
        [XmlEnum("aoa.huisnummer")]
        aoahuisnummer,

        /// <remarks/>
        [XmlEnum("aoa.huisnummertoevoeging")]
        aoahuisnummertoevoeging,

        /// <remarks/>
        [XmlEnum("aoa.identificatie")]
        aoaidentificatie,

        /// <remarks/>
        authentiek,

        /// <remarks/>
        [XmlEnum("gor.openbareRuimteNaam")]
        goropenbareRuimteNaam,

        /// <remarks/>
        [XmlEnum("gor.straatnaam")]
        gorstraatnaam,

        /// <remarks/>
        [XmlEnum("opr.identificatie")]
        opridentificatie,

        /// <remarks/>
        [XmlEnum("sub.postadresNummer")]
        subpostadresNummer,

        /// <remarks/>
        [XmlEnum("sub.postadresType")]
        subpostadresType,

        /// <remarks/>
        [XmlEnum("wpl.identificatie")]
        wplidentificatie,
    }

    /// <remarks/>
    [Serializable]
    [GeneratedCode("xsd", "4.0.30319.18020")]
    [XmlType(Namespace = "http://www.egem.nl/StUF/sector/bg/0310")]
    public enum PostadresType
    {
        A,

        /// <remarks/>
        P,
    }

    /// <remarks/>
    [Serializable]
    [GeneratedCode("xsd", "4.0.30319.18020")]
    [XmlType(Namespace = "http://www.egem.nl/StUF/StUF0301")]
    public enum NoValue
    {
        nietOndersteund,

        /// <remarks/>
        nietGeautoriseerd,

        /// <remarks/>
        geenWaarde,

        /// <remarks/>
        waardeOnbekend,

        /// <remarks/>
        vastgesteldOnbekend,
    }

    /// <remarks/>
    [Serializable]
    [GeneratedCode("xsd", "4.0.30319.18020")]
    [XmlType(Namespace = "http://www.egem.nl/StUF/StUF0301")]
    public enum IndOnvolledigeDatum
    {
        J,
        M,
        D,
        V,
    }

    /// <remarks/>
    [Serializable]
    [GeneratedCode("xsd", "4.0.30319.18020")]
    [XmlType(Namespace = "http://www.egem.nl/StUF/sector/bg/0310")]
    public enum TypeSpoorbaan
    {
        breedspoor,
        normaalspoor,
        smalspoor,
        spoorbaan,
    }

    /// <remarks/>
    [Serializable]
    [GeneratedCode("xsd", "4.0.30319.18020")]
    [XmlType(Namespace = "http://www.egem.nl/StUF/sector/bg/0310")]
    public enum TypeWater
    {
        beek,
        gracht,
        kanaal,
        kreek,
        meer,
        plas,
        rivier,
        sloot,
        ven,
        vijver,
        waterniveaulijn,
        wiel,
        zee,
    }

    /// <remarks/>
    [Serializable]
    [GeneratedCode("xsd", "4.0.30319.18020")]
    [XmlType(Namespace = "http://www.egem.nl/StUF/sector/bg/0310")]
    public enum TyperingCorAdr
    {
        Postadres,
        Aanschrijvingsadres,
    }

    /// <remarks/>
    [Serializable]
    [GeneratedCode("xsd", "4.0.30319.18020")]
    [System.Diagnostics.DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(TypeName = "Toevoegen.ParametersLk01", Namespace = "http://www.egem.nl/StUF/StUF0301")]
    public class ToevoegenParametersLk01
    {
        private Mutatiesoort mutatiesoortField;

        private IndicatorOvername indicatorOvernameField;

        public ToevoegenParametersLk01()
        {
            this.mutatiesoortField = Mutatiesoort.T;
            this.indicatorOvernameField = IndicatorOvername.V;
        }

        public Mutatiesoort mutatiesoort
        {
            get
            {
                return this.mutatiesoortField;
            }
            set
            {
                this.mutatiesoortField = value;
            }
        }

        public IndicatorOvername indicatorOvername
        {
            get
            {
                return this.indicatorOvernameField;
            }
            set
            {
                this.indicatorOvernameField = value;
            }
        }
    }

    /// <remarks/>
    [Serializable]
    [GeneratedCode("xsd", "4.0.30319.18020")]
    [XmlType(Namespace = "http://www.egem.nl/StUF/StUF0301")]
    public enum Mutatiesoort
    {
        T,
        W,
        V,
        C,
        F
    }
    #endregion
}
