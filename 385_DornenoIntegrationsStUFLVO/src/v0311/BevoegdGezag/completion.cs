using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Xml.Serialization;
using System.ComponentModel;

namespace Dorneno.Integrations.StUF.LVO.v0311.BevoegdGezag {

	/// <summary>
	///		ZAKZAKBTR-LVO-kennisgeving
	/// </summary>
	[Serializable]
	[GeneratedCode("wsdl", "4.0.30319.17929")]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	[XmlType(TypeName = "ZAKZAKBTR-LVO-kennisgeving", Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")]
	public class ZAKZAKBTRLVOkennisgeving : ZAKZAKBTRbasis
	{
	}
	/// <summary>
	///		ZAKZAKBTR-kennisgeving
	/// </summary>
	[Serializable]
	[GeneratedCode("wsdl", "4.0.30319.17929")]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	[XmlType(TypeName = "ZAKZAKBTR-kennisgeving", Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")]
	public class ZAKZAKBTRkennisgeving : ZAKZAKBTRbasis
	{
	}
	/// <summary>
	///		ZAKZAKBTR-kerngegevens
	/// </summary>
	[Serializable]
	[GeneratedCode("wsdl", "4.0.30319.17929")]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	[XmlType(TypeName = "ZAKZAKBTR-kerngegevens", Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")]
	public class ZAKZAKBTRkerngegevens : ZAKZAKBTRbasis
	{
	}
	/// <summary>
	///		ZAKSTT-basis
	/// </summary>
	[Serializable]
	[GeneratedCode("wsdl", "4.0.30319.17929")]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	[XmlInclude(typeof(ZAKSTTkerngegevensKennisgeving))]
	[XmlInclude(typeof(ZAKSTTkennisgeving))]
	[XmlInclude(typeof(ZAKSTTkerngegevens))]
	[XmlType(TypeName = "ZAKSTT-basis", Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")]
	public class ZAKSTTbasis
	{
		private STTbasis gerelateerdeField;

		private Toelichtinge toelichtingField;

		private Tijdstipe datumStatusGezetField;

		private Indicatiee indicatieLaatsteStatusField;

		private TijdvakRelatie tijdvakRelatieField;

		private TijdvakGeldigheid tijdvakGeldigheidField;

		private Tijdstipe tijdstipRegistratieField;

		private ExtraElementenExtraElement[] extraElementenField;

		private ZAKSTTbasis[] historieMaterieelField;

		private ZAKSTTbasis historieFormeelField;

		private ZAKSTTBTRbasis isGezetDoorField;

		private ZAKSTTEDCbasis[] heeftRelevantField;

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

		public ZAKSTTbasis()
		{
			this.entiteittypeField = "ZAKSTT";
		}

		public STTbasis gerelateerde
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

		[XmlElement(IsNullable = true)]
		public Toelichtinge toelichting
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

		[XmlElement(IsNullable = true)]
		public Tijdstipe datumStatusGezet
		{
			get
			{
				return this.datumStatusGezetField;
			}
			set
			{
				this.datumStatusGezetField = value;
			}
		}

		[XmlElement(IsNullable = true)]
		public Indicatiee indicatieLaatsteStatus
		{
			get
			{
				return this.indicatieLaatsteStatusField;
			}
			set
			{
				this.indicatieLaatsteStatusField = value;
			}
		}

		[XmlElement(Namespace = "http://www.egem.nl/StUF/StUF0301")]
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

		[XmlElement(Namespace = "http://www.egem.nl/StUF/StUF0301")]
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

		[XmlElement(Namespace = "http://www.egem.nl/StUF/StUF0301", IsNullable = true)]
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

		[XmlArray(Namespace = "http://www.egem.nl/StUF/StUF0301")]
		[XmlArrayItem("extraElement")]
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

		[XmlElement("historieMaterieel")]
		public ZAKSTTbasis[] historieMaterieel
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

		public ZAKSTTbasis historieFormeel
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

		[XmlElement(IsNullable = true)]
		public ZAKSTTBTRbasis isGezetDoor
		{
			get
			{
				return this.isGezetDoorField;
			}
			set
			{
				this.isGezetDoorField = value;
			}
		}

		[XmlElement("heeftRelevant", IsNullable = true)]
		public ZAKSTTEDCbasis[] heeftRelevant
		{
			get
			{
				return this.heeftRelevantField;
			}
			set
			{
				this.heeftRelevantField = value;
			}
		}

		[XmlAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.egem.nl/StUF/StUF0301")]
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

		[XmlAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.egem.nl/StUF/StUF0301")]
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

		[XmlAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.egem.nl/StUF/StUF0301")]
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

		[XmlAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.egem.nl/StUF/StUF0301")]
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

		[XmlAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.egem.nl/StUF/StUF0301")]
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

		[XmlIgnore]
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

		[XmlAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.egem.nl/StUF/StUF0301")]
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

		[XmlIgnore]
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

		[XmlAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.egem.nl/StUF/StUF0301")]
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

		[XmlIgnore]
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
	/// <summary>
	///		ZAKSTTBTR-basis
	/// </summary>
	[Serializable]
	[GeneratedCode("wsdl", "4.0.30319.17929")]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	[XmlInclude(typeof(ZAKSTTBTRkennisgeving))]
	[XmlInclude(typeof(ZAKSTTBTRkerngegevens))]
	[XmlType(TypeName = "ZAKSTTBTR-basis", Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")]
	public class ZAKSTTBTRbasis
	{
		private BTRsubtypeMDWOEHbasis gerelateerdeField;

		private Omschrijvinge rolOmschrijvingField;

		private RolomschrijvingGenerieke rolomschrijvingGeneriekField;

		private TijdvakRelatie tijdvakRelatieField;

		private Tijdstipe tijdstipRegistratieField;

		private ExtraElementenExtraElement[] extraElementenField;

		private ZAKSTTBTRbasis historieFormeelField;

		private ZAKSTTBTRbasis historieFormeelRelatieField;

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

		public ZAKSTTBTRbasis()
		{
			this.entiteittypeField = "ZAKSTTBTR";
		}

		[XmlElement(IsNullable = true)]
		public BTRsubtypeMDWOEHbasis gerelateerde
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

		[XmlElement(IsNullable = true)]
		public Omschrijvinge rolOmschrijving
		{
			get
			{
				return this.rolOmschrijvingField;
			}
			set
			{
				this.rolOmschrijvingField = value;
			}
		}

		[XmlElement(IsNullable = true)]
		public RolomschrijvingGenerieke rolomschrijvingGeneriek
		{
			get
			{
				return this.rolomschrijvingGeneriekField;
			}
			set
			{
				this.rolomschrijvingGeneriekField = value;
			}
		}

		[XmlElement(Namespace = "http://www.egem.nl/StUF/StUF0301")]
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

		[XmlElement(Namespace = "http://www.egem.nl/StUF/StUF0301", IsNullable = true)]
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

		[XmlArray(Namespace = "http://www.egem.nl/StUF/StUF0301")]
		[XmlArrayItem("extraElement")]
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

		public ZAKSTTBTRbasis historieFormeel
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

		public ZAKSTTBTRbasis historieFormeelRelatie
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

		[XmlAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.egem.nl/StUF/StUF0301")]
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

		[XmlAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.egem.nl/StUF/StUF0301")]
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

		[XmlAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.egem.nl/StUF/StUF0301")]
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

		[XmlAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.egem.nl/StUF/StUF0301")]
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

		[XmlAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.egem.nl/StUF/StUF0301")]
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

		[XmlIgnore]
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

		[XmlAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.egem.nl/StUF/StUF0301")]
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

		[XmlIgnore]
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

		[XmlAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.egem.nl/StUF/StUF0301")]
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

		[XmlIgnore]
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
	/// <summary>
	///		ZAKSTTBTR-kennisgeving
	/// </summary>
	[Serializable]
	[GeneratedCode("wsdl", "4.0.30319.17929")]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	[XmlType(TypeName = "ZAKSTTBTR-kennisgeving", Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")]
	public class ZAKSTTBTRkennisgeving : ZAKSTTBTRbasis
	{
	}
	/// <summary>
	///		ZAKSTTBTR-kerngegevens
	/// </summary>
	[Serializable]
	[GeneratedCode("wsdl", "4.0.30319.17929")]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	[XmlType(TypeName = "ZAKSTTBTR-kerngegevens", Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")]
	public class ZAKSTTBTRkerngegevens : ZAKSTTBTRbasis
	{
	}
	/// <summary>
	///		ZAKSTTEDC-basis
	/// </summary>
	[Serializable]
	[GeneratedCode("wsdl", "4.0.30319.17929")]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	[XmlInclude(typeof(ZAKSTTEDCkerngegevens))]
	[XmlType(TypeName = "ZAKSTTEDC-basis", Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")]
	public class ZAKSTTEDCbasis
	{
		private EDCbasis gerelateerdeField;

		private ExtraElementenExtraElement[] extraElementenField;

		private string entiteittypeField;

		private string aantalVoorkomensField;

		private AardAantal aardAantalField;

		private bool aardAantalFieldSpecified;

		public ZAKSTTEDCbasis()
		{
			this.entiteittypeField = "ZAKSTTEDC";
		}

		[XmlElement(IsNullable = true)]
		public EDCbasis gerelateerde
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

		[XmlArray(Namespace = "http://www.egem.nl/StUF/StUF0301")]
		[XmlArrayItem("extraElement")]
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

		[XmlAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.egem.nl/StUF/StUF0301")]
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

		[XmlAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.egem.nl/StUF/StUF0301", DataType = "nonNegativeInteger")]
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

		[XmlAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.egem.nl/StUF/StUF0301")]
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

		[XmlIgnore]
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
	/// <summary>
	///		ZAKSTTEDC-kerngegevens
	/// </summary>
	[Serializable]
	[GeneratedCode("wsdl", "4.0.30319.17929")]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	[XmlType(TypeName = "ZAKSTTEDC-kerngegevens", Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")]
	public class ZAKSTTEDCkerngegevens : ZAKSTTEDCbasis
	{
	}
	/// <summary>
	///		ZAKSTT-kerngegevensKennisgeving
	/// </summary>
	[Serializable]
	[GeneratedCode("wsdl", "4.0.30319.17929")]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	[XmlType(TypeName = "ZAKSTT-kerngegevensKennisgeving", Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")]
	public class ZAKSTTkerngegevensKennisgeving : ZAKSTTbasis
	{
	}
	/// <summary>
	///		ZAKSTT-kennisgeving
	/// </summary>
	[Serializable]
	[GeneratedCode("wsdl", "4.0.30319.17929")]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	[XmlType(TypeName = "ZAKSTT-kennisgeving", Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")]
	public class ZAKSTTkennisgeving : ZAKSTTbasis
	{
	}
	/// <summary>
	///		ZAKSTT-kerngegevens
	/// </summary>
	[Serializable]
	[GeneratedCode("wsdl", "4.0.30319.17929")]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	[XmlType(TypeName = "ZAKSTT-kerngegevens", Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")]
	public class ZAKSTTkerngegevens : ZAKSTTbasis
	{
	}
	/// <summary>
	///		ZAKEDC-basis
	/// </summary>
	[Serializable]
	[GeneratedCode("wsdl", "4.0.30319.17929")]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	[XmlInclude(typeof(ZAKEDCkerngegevens))]
	[XmlType(TypeName = "ZAKEDC-basis", Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")]
	public class ZAKEDCbasis
	{
		private EDCbasis gerelateerdeField;

		private DocumentTitele titelField;

		private Toelichtinge beschrijvingField;

		private Datume registratiedatumField;

		private Volgnummere sttvolgnummerField;

		private Omschrijvinge sttomschrijvingField;

		private Volgnummere stadatumStatusGezetField;

		private TijdvakRelatie tijdvakRelatieField;

		private TijdvakGeldigheid tijdvakGeldigheidField;

		private Tijdstipe tijdstipRegistratieField;

		private ExtraElementenExtraElement[] extraElementenField;

		private ZAKEDCbasis[] historieMaterieelField;

		private ZAKEDCbasis historieFormeelField;

		private ZAKEDCbasis historieFormeelRelatieField;

		private string entiteittypeField;

		private string aantalVoorkomensField;

		private AardAantal aardAantalField;

		private bool aardAantalFieldSpecified;

		public ZAKEDCbasis()
		{
			this.entiteittypeField = "ZAKEDC";
		}

		[XmlElement(IsNullable = true)]
		public EDCbasis gerelateerde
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

		[XmlElement(IsNullable = true)]
		public DocumentTitele titel
		{
			get
			{
				return this.titelField;
			}
			set
			{
				this.titelField = value;
			}
		}

		[XmlElement(IsNullable = true)]
		public Toelichtinge beschrijving
		{
			get
			{
				return this.beschrijvingField;
			}
			set
			{
				this.beschrijvingField = value;
			}
		}

		[XmlElement(IsNullable = true)]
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

		[XmlElement("stt.volgnummer", IsNullable = true)]
		public Volgnummere sttvolgnummer
		{
			get
			{
				return this.sttvolgnummerField;
			}
			set
			{
				this.sttvolgnummerField = value;
			}
		}

		[XmlElement("stt.omschrijving", IsNullable = true)]
		public Omschrijvinge sttomschrijving
		{
			get
			{
				return this.sttomschrijvingField;
			}
			set
			{
				this.sttomschrijvingField = value;
			}
		}

		[XmlElement("sta.datumStatusGezet", IsNullable = true)]
		public Volgnummere stadatumStatusGezet
		{
			get
			{
				return this.stadatumStatusGezetField;
			}
			set
			{
				this.stadatumStatusGezetField = value;
			}
		}

		[XmlElement(Namespace = "http://www.egem.nl/StUF/StUF0301")]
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

		[XmlElement(Namespace = "http://www.egem.nl/StUF/StUF0301")]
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

		[XmlElement(Namespace = "http://www.egem.nl/StUF/StUF0301", IsNullable = true)]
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

		[XmlArray(Namespace = "http://www.egem.nl/StUF/StUF0301")]
		[XmlArrayItem("extraElement")]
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

		[XmlElement("historieMaterieel")]
		public ZAKEDCbasis[] historieMaterieel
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

		public ZAKEDCbasis historieFormeel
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

		public ZAKEDCbasis historieFormeelRelatie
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

		[XmlAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.egem.nl/StUF/StUF0301")]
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

		[XmlAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.egem.nl/StUF/StUF0301", DataType = "nonNegativeInteger")]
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

		[XmlAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.egem.nl/StUF/StUF0301")]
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

		[XmlIgnore]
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
	/// <summary>
	///		ZAKEDC-kerngegevens
	/// </summary>
	[Serializable]
	[GeneratedCode("wsdl", "4.0.30319.17929")]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	[XmlType(TypeName = "ZAKEDC-kerngegevens", Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")]
	public class ZAKEDCkerngegevens : ZAKEDCbasis
	{
	}
}
