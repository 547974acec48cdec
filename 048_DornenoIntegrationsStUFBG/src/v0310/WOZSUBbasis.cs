/*
 * Holds one WOZSUB entry for StUF bg 0310 XML: a related SUBRPSbasis, the
 * AanduidingEigenaarGebruikere and StatusBelange wrappers, an inOnderzoek status, time elements,
 * extra elements and nested history entries. The seven included subtypes declare no members, so
 * they differ only in XML type name. XmlSerializer picks one through xsi:type wherever a
 * WOZSUBbasis is declared. Optional parts are controlled by null for elements and by
 * aardAantalSpecified for aardAantal.
 */
namespace Dorneno.Integrations.StUF.BG.v0310
{
    [System.Serializable, System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929"), System.Diagnostics.DebuggerStepThroughAttribute(), System.ComponentModel.DesignerCategoryAttribute("code"), System.Xml.Serialization.XmlIncludeAttribute(typeof(WOZSUBvraagSelectie)), System.Xml.Serialization.XmlIncludeAttribute(typeof(WOZSUBvraagScope)), System.Xml.Serialization.XmlIncludeAttribute(typeof(WOZSUBhistorieMaterieel)), System.Xml.Serialization.XmlIncludeAttribute(typeof(WOZSUBhistorieFormeelRelatie)), System.Xml.Serialization.XmlIncludeAttribute(typeof(WOZSUBhistorieFormeel)), System.Xml.Serialization.XmlIncludeAttribute(typeof(WOZSUBantwoord)), System.Xml.Serialization.XmlIncludeAttribute(typeof(WOZSUBkerngegevens)), System.Xml.Serialization.XmlTypeAttribute(TypeName = "WOZSUB-basis", Namespace = "http://www.egem.nl/StUF/sector/bg/0310")]
    public class WOZSUBbasis
    {
        private SUBRPSbasis gerelateerdeField;

        private AanduidingEigenaarGebruikere aanduidingEigenaarGebruikerField;

        private StatusBelange statusBelangField;

        private StatusMetagegevenNoValue inOnderzoekField;

        private TijdvakRelatie tijdvakRelatieField;

        private TijdvakGeldigheid tijdvakGeldigheidField;

        private Tijdstipe tijdstipRegistratieField;

        private ExtraElementenExtraElement[] extraElementenField;

        private WOZSUBbasis[] historieMaterieelField;

        private WOZSUBbasis historieFormeelField;

        private WOZSUBbasis historieFormeelRelatieField;

        private string entiteittypeField;

        private string aantalVoorkomensField;

        private AardAantal aardAantalField;

        private bool aardAantalFieldSpecified;

        /// <summary>
        /// Sets entiteittype to "WOZSUB" for this type and for every shown subtype, since none of
        /// them declares its own constructor. The attribute has no Specified flag, so it is emitted
        /// unless a caller sets it to null.
        /// </summary>
        public WOZSUBbasis()
        {
            this.entiteittypeField = "WOZSUB";
        }

        /// <summary>
        /// With IsNullable = true, a null gerelateerde is written as an element with xsi:nil="true"
        /// rather than being dropped.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public SUBRPSbasis gerelateerde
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

        /// <summary>
        /// There are two ways to produce a nil element here. A null reference writes xsi:nil
        /// through IsNullable. A non-null wrapper can instead carry xsi:nil or noValue through its
        /// own Specified flags, while still holding exact.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public AanduidingEigenaarGebruikere aanduidingEigenaarGebruiker
        {
            get
            {
                return this.aanduidingEigenaarGebruikerField;
            }
            set
            {
                this.aanduidingEigenaarGebruikerField = value;
            }
        }

        /// <summary>
        /// Follows the same two nil paths as the element above. When a StatusBelange has
        /// xsiNilSpecified or noValueSpecified set, its ShouldSerializeValue also drops the enum
        /// text.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public StatusBelange statusBelang
        {
            get
            {
                return this.statusBelangField;
            }
            set
            {
                this.statusBelangField = value;
            }
        }

        /// <summary>
        /// IsNullable = false, so a null inOnderzoek produces no element at all.
        /// tijdstipRegistratie behaves the same way.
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
        /// This element and the two after it belong to the StUF0301 namespace, not the bg 0310
        /// namespace of the type.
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
        /// Written as one extraElementen wrapper with an extraElement child per item. When the
        /// array is null, nothing is written.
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
        /// Unwrapped repetition: each array item is a separate historieMaterieel child of this
        /// element. Because items are typed as the base, any included subtype may appear, each with
        /// further nested history.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("historieMaterieel")]
        public WOZSUBbasis[] historieMaterieel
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
        /// A single nested entry of the base type, left out when null. historieFormeelRelatie below
        /// behaves the same way.
        /// </summary>
        public WOZSUBbasis historieFormeel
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

        public WOZSUBbasis historieFormeelRelatie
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
        /// Carried as a string, with DataType mapping it to xs:nonNegativeInteger. The attribute is
        /// omitted when the value is null.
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
        /// Must be set to true for aardAantal to be emitted, since that enum always holds some
        /// value. After reading, it reports whether the attribute was present.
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
