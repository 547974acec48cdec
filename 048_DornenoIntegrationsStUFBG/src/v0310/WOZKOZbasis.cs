/*
 * Holds one WOZKOZ entry for StUF bg 0310 XML: a related KOZbasis, two Maateenheid elements, an
 * inOnderzoek status, validity and registration times, extra elements and nested history entries.
 * Its seven subtypes add no members and only rename the XML type. XmlInclude lets XmlSerializer
 * write or read any of them where a WOZKOZbasis is declared, marking the choice with xsi:type.
 * Nullable elements are optional through null, and aardAantal through aardAantalSpecified.
 */
namespace Dorneno.Integrations.StUF.BG.v0310
{
    [System.Serializable, System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929"), System.Diagnostics.DebuggerStepThroughAttribute(), System.ComponentModel.DesignerCategoryAttribute("code"), System.Xml.Serialization.XmlIncludeAttribute(typeof(WOZKOZvraagSelectie)), System.Xml.Serialization.XmlIncludeAttribute(typeof(WOZKOZvraagScope)), System.Xml.Serialization.XmlIncludeAttribute(typeof(WOZKOZhistorieMaterieel)), System.Xml.Serialization.XmlIncludeAttribute(typeof(WOZKOZhistorieFormeelRelatie)), System.Xml.Serialization.XmlIncludeAttribute(typeof(WOZKOZhistorieFormeel)), System.Xml.Serialization.XmlIncludeAttribute(typeof(WOZKOZantwoord)), System.Xml.Serialization.XmlIncludeAttribute(typeof(WOZKOZkerngegevens)), System.Xml.Serialization.XmlTypeAttribute(TypeName = "WOZKOZ-basis", Namespace = "http://www.egem.nl/StUF/sector/bg/0310")]
    public class WOZKOZbasis
    {
        private KOZbasis gerelateerdeField;

        private Maateenheid112nege toegekendeOppervlakteField;

        private Maateenheid11e meegetaxeerdeOppervlakteField;

        private StatusMetagegevenNoValue inOnderzoekField;

        private TijdvakRelatie tijdvakRelatieField;

        private TijdvakGeldigheid tijdvakGeldigheidField;

        private Tijdstipe tijdstipRegistratieField;

        private ExtraElementenExtraElement[] extraElementenField;

        private WOZKOZbasis[] historieMaterieelField;

        private WOZKOZbasis historieFormeelField;

        private WOZKOZbasis historieFormeelRelatieField;

        private string entiteittypeField;

        private string aantalVoorkomensField;

        private AardAantal aardAantalField;

        private bool aardAantalFieldSpecified;

        /// <summary>
        /// Presets the entiteittype attribute to "WOZKOZ". None of the shown subtypes declares a
        /// constructor, so every instance of them carries this value unless a caller overwrites it.
        /// Because the attribute has no Specified flag, it is written whenever the value is not
        /// null.
        /// </summary>
        public WOZKOZbasis()
        {
            this.entiteittypeField = "WOZKOZ";
        }

        /// <summary>
        /// IsNullable = true makes a null gerelateerde appear as an empty element with
        /// xsi:nil="true" instead of being left out. The two Maateenheid elements below follow the
        /// same rule.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public KOZbasis gerelateerde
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
        public Maateenheid112nege toegekendeOppervlakte
        {
            get
            {
                return this.toegekendeOppervlakteField;
            }
            set
            {
                this.toegekendeOppervlakteField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public Maateenheid11e meegetaxeerdeOppervlakte
        {
            get
            {
                return this.meegetaxeerdeOppervlakteField;
            }
            set
            {
                this.meegetaxeerdeOppervlakteField = value;
            }
        }

        /// <summary>
        /// IsNullable = false, so a null inOnderzoek is omitted entirely. A null
        /// tijdstipRegistratie is omitted in the same way.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = false)]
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

        /// <summary>
        /// This element and the next two are written in the StUF0301 namespace rather than the bg
        /// 0310 namespace of the type itself.
        /// </summary>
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

        [System.Xml.Serialization.XmlElementAttribute(Namespace = "http://www.egem.nl/StUF/StUF0301", IsNullable = false)]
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

        /// <summary>
        /// Serialized as a wrapper element, extraElementen, that holds one extraElement child per
        /// array item. A null array writes no wrapper.
        /// </summary>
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

        /// <summary>
        /// Each item becomes its own historieMaterieel element directly inside this one, with no
        /// wrapper. For example, two items give two sibling elements. Items are typed as the base,
        /// so each can be an instance of any included subtype and carry its own nested history.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("historieMaterieel")]
        public WOZKOZbasis[] historieMaterieel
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

        /// <summary>
        /// A single nested entry of the base type, omitted when null. historieFormeelRelatie below
        /// follows the same rule.
        /// </summary>
        public WOZKOZbasis historieFormeel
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

        public WOZKOZbasis historieFormeelRelatie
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

        /// <summary>
        /// Kept as a string rather than a numeric type, with DataType mapping it to
        /// xs:nonNegativeInteger. A null value leaves the attribute out.
        /// </summary>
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

        /// <summary>
        /// Must be true for aardAantal to be written, because AardAantal is a value type and always
        /// holds some member. After reading, it shows whether the attribute was present.
        /// </summary>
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
}
