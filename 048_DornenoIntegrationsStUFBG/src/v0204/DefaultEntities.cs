using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;
using System.CodeDom.Compiler;
using System.Web.Services;

namespace Dorneno.Integrations.StUF.BG.v0204
{
	#region Complex Types
	[Serializable]
	[GeneratedCode("wsdl", "4.0.30319.1"), DebuggerStepThrough, DesignerCategory("code")]
	[XmlType(TypeName="VoorvoegselGeslachtsnaam-e", Namespace="http://www.egem.nl/StUF/sector/bg/0204")]
	public class VoorvoegselGeslachtsnaame
	{


		private bool kerngegevenField;

		private bool kerngegevenFieldSpecified;

		private string gegevengroepField;

		private NoValue noValueField;

		private bool noValueFieldSpecified;

		private bool exactField;

		private bool exactFieldSpecified;

		private string valueField;
		public VoorvoegselGeslachtsnaame() {
			this.kerngegevenField = true;
			this.gegevengroepField = "PRS1";
			this.exactField = true;
		}

		[XmlAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, AttributeName="nil", Namespace="http://www.w3.org/2001/XMLSchema-instance")]
		public string xsiNil {
			get {
				if ((this.noValueSpecified == true)) {
					return "true";
				}
				else {
					return null;
				}
			}
			set {
			}
		}

		[XmlAttribute()]
		public bool kerngegeven {
			get {
				return this.kerngegevenField;
			}
			set {
				this.kerngegevenField = value;
			}
		}

		[XmlIgnore()]
		public bool kerngegevenSpecified {
			get {
				return this.kerngegevenFieldSpecified;
			}
			set {
				this.kerngegevenFieldSpecified = value;
			}
		}

		[XmlAttribute()]
		public string gegevengroep {
			get {
				return this.gegevengroepField;
			}
			set {
				this.gegevengroepField = value;
			}
		}

		[XmlAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0204")]
		public NoValue noValue {
			get {
				return this.noValueField;
			}
			set {
				this.noValueField = value;
			}
		}

		[XmlIgnore()]
		public bool noValueSpecified {
			get {
				return this.noValueFieldSpecified;
			}
			set {
				this.noValueFieldSpecified = value;
			}
		}

		[XmlAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0204")]
		[System.ComponentModel.DefaultValueAttribute(true)]
		public bool exact {
			get {
				return this.exactField;
			}
			set {
				this.exactField = value;
			}
		}

		[XmlIgnore()]
		public bool exactSpecified {
			get {
				return this.exactFieldSpecified;
			}
			set {
				this.exactFieldSpecified = value;
			}
		}

		[XmlText()]
		public string Value {
			get {
				return this.valueField;
			}
			set {
				this.valueField = value;
			}
		}
	}
	[Serializable]
	[GeneratedCode("wsdl", "4.0.30319.1"), DebuggerStepThrough, DesignerCategory("code")]
	[XmlType(TypeName="Geslachtsnaam-e", Namespace="http://www.egem.nl/StUF/sector/bg/0204")]
	public class Geslachtsnaame
	{


		private bool kerngegevenField;

		private bool kerngegevenFieldSpecified;

		private string gegevengroepField;

		private NoValue noValueField;

		private bool noValueFieldSpecified;

		private bool exactField;

		private bool exactFieldSpecified;

		private string valueField;
		public Geslachtsnaame() {
			this.kerngegevenField = true;
			this.gegevengroepField = "PRS1";
			this.exactField = true;
		}

		[XmlAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, AttributeName="nil", Namespace="http://www.w3.org/2001/XMLSchema-instance")]
		public string xsiNil {
			get {
				if ((this.noValueSpecified == true)) {
					return "true";
				}
				else {
					return null;
				}
			}
			set {
			}
		}

		[XmlAttribute()]
		public bool kerngegeven {
			get {
				return this.kerngegevenField;
			}
			set {
				this.kerngegevenField = value;
			}
		}

		[XmlIgnore()]
		public bool kerngegevenSpecified {
			get {
				return this.kerngegevenFieldSpecified;
			}
			set {
				this.kerngegevenFieldSpecified = value;
			}
		}

		[XmlAttribute()]
		public string gegevengroep {
			get {
				return this.gegevengroepField;
			}
			set {
				this.gegevengroepField = value;
			}
		}

		[XmlAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0204")]
		public NoValue noValue {
			get {
				return this.noValueField;
			}
			set {
				this.noValueField = value;
			}
		}

		[XmlIgnore()]
		public bool noValueSpecified {
			get {
				return this.noValueFieldSpecified;
			}
			set {
				this.noValueFieldSpecified = value;
			}
		}

		[XmlAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0204")]
		[System.ComponentModel.DefaultValueAttribute(true)]
		public bool exact {
			get {
				return this.exactField;
			}
			set {
				this.exactField = value;
			}
		}

		[XmlIgnore()]
		public bool exactSpecified {
			get {
				return this.exactFieldSpecified;
			}
			set {
				this.exactFieldSpecified = value;
			}
		}

		[XmlText()]
		public string Value {
			get {
				return this.valueField;
			}
			set {
				this.valueField = value;
			}
		}
	}
	[Serializable]
	[GeneratedCode("wsdl", "4.0.30319.1"), DebuggerStepThrough, DesignerCategory("code")]
	[XmlType(TypeName="Geboorteplaats-e", Namespace="http://www.egem.nl/StUF/sector/bg/0204")]
	public class Geboorteplaatse
	{


		private string gegevengroepField;

		private NoValue noValueField;

		private bool noValueFieldSpecified;

		private bool exactField;

		private bool exactFieldSpecified;

		private string valueField;
		public Geboorteplaatse() {
			this.gegevengroepField = "PRS3";
			this.exactField = true;
		}

		[XmlAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, AttributeName="nil", Namespace="http://www.w3.org/2001/XMLSchema-instance")]
		public string xsiNil {
			get {
				if ((this.noValueSpecified == true)) {
					return "true";
				}
				else {
					return null;
				}
			}
			set {
			}
		}

		[XmlAttribute()]
		public string gegevengroep {
			get {
				return this.gegevengroepField;
			}
			set {
				this.gegevengroepField = value;
			}
		}

		[XmlAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0204")]
		public NoValue noValue {
			get {
				return this.noValueField;
			}
			set {
				this.noValueField = value;
			}
		}

		[XmlIgnore()]
		public bool noValueSpecified {
			get {
				return this.noValueFieldSpecified;
			}
			set {
				this.noValueFieldSpecified = value;
			}
		}

		[XmlAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0204")]
		[System.ComponentModel.DefaultValueAttribute(true)]
		public bool exact {
			get {
				return this.exactField;
			}
			set {
				this.exactField = value;
			}
		}

		[XmlIgnore()]
		public bool exactSpecified {
			get {
				return this.exactFieldSpecified;
			}
			set {
				this.exactFieldSpecified = value;
			}
		}

		[XmlText()]
		public string Value {
			get {
				return this.valueField;
			}
			set {
				this.valueField = value;
			}
		}
	}
	[Serializable]
	[GeneratedCode("wsdl", "4.0.30319.1"), DebuggerStepThrough, DesignerCategory("code")]
	[XmlType(TypeName="CodeGeboorteland-e", Namespace="http://www.egem.nl/StUF/sector/bg/0204")]
	public class CodeGeboortelande
	{


		private string gegevengroepField;

		private NoValue noValueField;

		private bool noValueFieldSpecified;

		private bool exactField;

		private bool exactFieldSpecified;

		private string valueField;
		public CodeGeboortelande() {
			this.gegevengroepField = "PRS3";
			this.exactField = true;
		}

		[XmlAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, AttributeName="nil", Namespace="http://www.w3.org/2001/XMLSchema-instance")]
		public string xsiNil {
			get {
				if ((this.noValueSpecified == true)) {
					return "true";
				}
				else {
					return null;
				}
			}
			set {
			}
		}

		[XmlAttribute()]
		public string gegevengroep {
			get {
				return this.gegevengroepField;
			}
			set {
				this.gegevengroepField = value;
			}
		}

		[XmlAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0204")]
		public NoValue noValue {
			get {
				return this.noValueField;
			}
			set {
				this.noValueField = value;
			}
		}

		[XmlIgnore()]
		public bool noValueSpecified {
			get {
				return this.noValueFieldSpecified;
			}
			set {
				this.noValueFieldSpecified = value;
			}
		}

		[XmlAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0204")]
		[System.ComponentModel.DefaultValueAttribute(true)]
		public bool exact {
			get {
				return this.exactField;
			}
			set {
				this.exactField = value;
			}
		}

		[XmlIgnore()]
		public bool exactSpecified {
			get {
				return this.exactFieldSpecified;
			}
			set {
				this.exactFieldSpecified = value;
			}
		}

		[XmlText(DataType="nonNegativeInteger")]
		public string Value {
			get {
				return this.valueField;
			}
			set {
				this.valueField = value;
			}
		}
	}
	[Serializable]
	[GeneratedCode("wsdl", "4.0.30319.1"), DebuggerStepThrough, DesignerCategory("code")]
	[XmlType(TypeName="Geslachtsaanduiding-e", Namespace="http://www.egem.nl/StUF/sector/bg/0204")]
	public class Geslachtsaanduidinge
	{


		private bool kerngegevenField;

		private bool kerngegevenFieldSpecified;

		private NoValue noValueField;

		private bool noValueFieldSpecified;

		private bool exactField;

		private bool exactFieldSpecified;

		private Geslachtsaanduiding valueField;
		public Geslachtsaanduidinge() {
			this.kerngegevenField = true;
			this.exactField = true;
		}

		[XmlAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, AttributeName="nil", Namespace="http://www.w3.org/2001/XMLSchema-instance")]
		public string xsiNil {
			get {
				if ((this.noValueSpecified == true)) {
					return "true";
				}
				else {
					return null;
				}
			}
			set {
			}
		}

		[XmlAttribute()]
		public bool kerngegeven {
			get {
				return this.kerngegevenField;
			}
			set {
				this.kerngegevenField = value;
			}
		}

		[XmlIgnore()]
		public bool kerngegevenSpecified {
			get {
				return this.kerngegevenFieldSpecified;
			}
			set {
				this.kerngegevenFieldSpecified = value;
			}
		}

		[XmlAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0204")]
		public NoValue noValue {
			get {
				return this.noValueField;
			}
			set {
				this.noValueField = value;
			}
		}

		[XmlIgnore()]
		public bool noValueSpecified {
			get {
				return this.noValueFieldSpecified;
			}
			set {
				this.noValueFieldSpecified = value;
			}
		}

		[XmlAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0204")]
		[System.ComponentModel.DefaultValueAttribute(true)]
		public bool exact {
			get {
				return this.exactField;
			}
			set {
				this.exactField = value;
			}
		}

		[XmlIgnore()]
		public bool exactSpecified {
			get {
				return this.exactFieldSpecified;
			}
			set {
				this.exactFieldSpecified = value;
			}
		}

		[XmlIgnore()]
		public Geslachtsaanduiding Value {
			get {
				return this.valueField;
			}
			set {
				this.valueField = value;
			}
		}

		[XmlText()]
		public string StringValue {
			get {
				if ((this.noValue == NoValue.geenWaarde)) {
					return null;
				}
				return this.valueField.ToString();
			}
			set {
				if (string.IsNullOrEmpty(value)) {
					this.valueField = Geslachtsaanduiding.O;
					return;
				}
				switch (value.ToUpperInvariant()) {
					case "M":
						this.valueField = Geslachtsaanduiding.M;
						break;
						case "V":
							this.valueField = Geslachtsaanduiding.V;
							break;
							case "O":
								this.valueField = Geslachtsaanduiding.O;
								break;
								default:
									break;
							}
							}
							}
						}
						[Serializable()]
						[GeneratedCode("wsdl", "4.0.30319.1")]
						[DebuggerStepThrough()]
						[DesignerCategory("code")]
						[XmlType(AnonymousType=true, Namespace="http://www.egem.nl/StUF/sector/bg/0204")]
						public class PRSfundPlaatsOverlijden {

							private string gegevengroepField;

							private NoValue noValueField;

							private bool noValueFieldSpecified;

							private bool exactField;

							private bool exactFieldSpecified;

							private string valueField;

							public PRSfundPlaatsOverlijden() {
								this.gegevengroepField = "PRS4";
								this.exactField = true;
							}

							[XmlAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, AttributeName="nil", Namespace="http://www.w3.org/2001/XMLSchema-instance")]
							public string xsiNil {
								get {
									if ((this.noValueSpecified == true)) {
										return "true";
									}
									else {
										return null;
									}
								}
								set {
								}
							}

							[XmlAttribute()]
							public string gegevengroep {
								get {
									return this.gegevengroepField;
								}
								set {
									this.gegevengroepField = value;
								}
							}

							[XmlAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0204")]
							public NoValue noValue {
								get {
									return this.noValueField;
								}
								set {
									this.noValueField = value;
								}
							}

							[XmlIgnore()]
							public bool noValueSpecified {
								get {
									return this.noValueFieldSpecified;
								}
								set {
									this.noValueFieldSpecified = value;
								}
							}

							[XmlAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0204")]
							[System.ComponentModel.DefaultValueAttribute(true)]
							public bool exact {
								get {
									return this.exactField;
								}
								set {
									this.exactField = value;
								}
							}

							[XmlIgnore()]
							public bool exactSpecified {
								get {
									return this.exactFieldSpecified;
								}
								set {
									this.exactFieldSpecified = value;
								}
							}

							[XmlText()]
							public string Value {
								get {
									return this.valueField;
								}
								set {
									this.valueField = value;
								}
							}
						}

						[Serializable()]
						[GeneratedCode("wsdl", "4.0.30319.1")]
						[DebuggerStepThrough()]
						[DesignerCategory("code")]
						[XmlType(AnonymousType=true, Namespace="http://www.egem.nl/StUF/sector/bg/0204")]
						public class PRSfundCodeLandOverlijden {

							private string gegevengroepField;

							private NoValue noValueField;

							private bool noValueFieldSpecified;

							private bool exactField;

							private bool exactFieldSpecified;

							private string valueField;

							public PRSfundCodeLandOverlijden() {
								this.gegevengroepField = "PRS4";
								this.exactField = true;
							}

							[XmlAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, AttributeName="nil", Namespace="http://www.w3.org/2001/XMLSchema-instance")]
							public string xsiNil {
								get {
									if ((this.noValueSpecified == true)) {
										return "true";
									}
									else {
										return null;
									}
								}
								set {
								}
							}

							[XmlAttribute()]
							public string gegevengroep {
								get {
									return this.gegevengroepField;
								}
								set {
									this.gegevengroepField = value;
								}
							}

							[XmlAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0204")]
							public NoValue noValue {
								get {
									return this.noValueField;
								}
								set {
									this.noValueField = value;
								}
							}

							[XmlIgnore()]
							public bool noValueSpecified {
								get {
									return this.noValueFieldSpecified;
								}
								set {
									this.noValueFieldSpecified = value;
								}
							}

							[XmlAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0204")]
							[System.ComponentModel.DefaultValueAttribute(true)]
							public bool exact {
								get {
									return this.exactField;
								}
								set {
									this.exactField = value;
								}
							}

							[XmlIgnore()]
							public bool exactSpecified {
								get {
									return this.exactFieldSpecified;
								}
								set {
									this.exactFieldSpecified = value;
								}
							}

							[XmlText(DataType="nonNegativeInteger")]
							public string Value {
								get {
									return this.valueField;
								}
								set {
									this.valueField = value;
								}
							}
						}

						[Serializable()]
						[GeneratedCode("wsdl", "4.0.30319.1")]
						[DebuggerStepThrough()]
						[DesignerCategory("code")]
						[XmlType(AnonymousType=true, Namespace="http://www.egem.nl/StUF/sector/bg/0204")]
						public class PRSfundIndicatieGeheim {

							private NoValue noValueField;

							private bool noValueFieldSpecified;

							private bool exactField;

							private bool exactFieldSpecified;

							private string valueField;

							public PRSfundIndicatieGeheim() {
								this.exactField = true;
							}

							[XmlAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, AttributeName="nil", Namespace="http://www.w3.org/2001/XMLSchema-instance")]
							public string xsiNil {
								get {
									if ((this.noValueSpecified == true)) {
										return "true";
									}
									else {
										return null;
									}
								}
								set {
								}
							}

							[XmlAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0204")]
							public NoValue noValue {
								get {
									return this.noValueField;
								}
								set {
									this.noValueField = value;
								}
							}

							[XmlIgnore()]
							public bool noValueSpecified {
								get {
									return this.noValueFieldSpecified;
								}
								set {
									this.noValueFieldSpecified = value;
								}
							}

							[XmlAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0204")]
							[System.ComponentModel.DefaultValueAttribute(true)]
							public bool exact {
								get {
									return this.exactField;
								}
								set {
									this.exactField = value;
								}
							}

							[XmlIgnore()]
							public bool exactSpecified {
								get {
									return this.exactFieldSpecified;
								}
								set {
									this.exactFieldSpecified = value;
								}
							}

							[XmlText(DataType="nonNegativeInteger")]
							public string Value {
								get {
									return this.valueField;
								}
								set {
									this.valueField = value;
								}
							}
						}

						[Serializable()]
						[GeneratedCode("wsdl", "4.0.30319.1")]
						[DebuggerStepThrough()]
						[DesignerCategory("code")]
						[XmlType(AnonymousType=true, Namespace="http://www.egem.nl/StUF/sector/bg/0204")]
						public class PRSfundAcademischeTitel {

							private NoValue noValueField;

							private bool noValueFieldSpecified;

							private bool exactField;

							private bool exactFieldSpecified;

							private string valueField;

							public PRSfundAcademischeTitel() {
								this.exactField = true;
							}

							[XmlAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, AttributeName="nil", Namespace="http://www.w3.org/2001/XMLSchema-instance")]
							public string xsiNil {
								get {
									if ((this.noValueSpecified == true)) {
										return "true";
									}
									else {
										return null;
									}
								}
								set {
								}
							}

							[XmlAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0204")]
							public NoValue noValue {
								get {
									return this.noValueField;
								}
								set {
									this.noValueField = value;
								}
							}

							[XmlIgnore()]
							public bool noValueSpecified {
								get {
									return this.noValueFieldSpecified;
								}
								set {
									this.noValueFieldSpecified = value;
								}
							}

							[XmlAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0204")]
							[System.ComponentModel.DefaultValueAttribute(true)]
							public bool exact {
								get {
									return this.exactField;
								}
								set {
									this.exactField = value;
								}
							}

							[XmlIgnore()]
							public bool exactSpecified {
								get {
									return this.exactFieldSpecified;
								}
								set {
									this.exactFieldSpecified = value;
								}
							}

							[XmlText()]
							public string Value {
								get {
									return this.valueField;
								}
								set {
									this.valueField = value;
								}
							}
						}

						[Serializable()]
						[GeneratedCode("wsdl", "4.0.30319.1")]
						[DebuggerStepThrough()]
						[DesignerCategory("code")]
						[XmlType(TypeName="AdellijkeTitelPredikaat-e", Namespace="http://www.egem.nl/StUF/sector/bg/0204")]
						public class AdellijkeTitelPredikaate {

							private NoValue noValueField;

							private bool noValueFieldSpecified;

							private bool exactField;

							private bool exactFieldSpecified;

							private string valueField;

							public AdellijkeTitelPredikaate() {
								this.exactField = true;
							}

							[XmlAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, AttributeName="nil", Namespace="http://www.w3.org/2001/XMLSchema-instance")]
							public string xsiNil {
								get {
									if ((this.noValueSpecified == true)) {
										return "true";
									}
									else {
										return null;
									}
								}
								set {
								}
							}

							[XmlAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0204")]
							public NoValue noValue {
								get {
									return this.noValueField;
								}
								set {
									this.noValueField = value;
								}
							}

							[XmlIgnore()]
							public bool noValueSpecified {
								get {
									return this.noValueFieldSpecified;
								}
								set {
									this.noValueFieldSpecified = value;
								}
							}

							[XmlAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0204")]
							[System.ComponentModel.DefaultValueAttribute(true)]
							public bool exact {
								get {
									return this.exactField;
								}
								set {
									this.exactField = value;
								}
							}

							[XmlIgnore()]
							public bool exactSpecified {
								get {
									return this.exactFieldSpecified;
								}
								set {
									this.exactFieldSpecified = value;
								}
							}

							[XmlText()]
							public string Value {
								get {
									return this.valueField;
								}
								set {
									this.valueField = value;
								}
							}
						}

						[Serializable()]
						[GeneratedCode("wsdl", "4.0.30319.1")]
						[DebuggerStepThrough()]
						[DesignerCategory("code")]
						[XmlType(AnonymousType=true, Namespace="http://www.egem.nl/StUF/sector/bg/0204")]
						public class PRSfundCodeGemeenteVanInschrijving {

							private NoValue noValueField;

							private bool noValueFieldSpecified;

							private bool exactField;

							private bool exactFieldSpecified;

							private string valueField;

							public PRSfundCodeGemeenteVanInschrijving() {
								this.exactField = true;
							}

							[XmlAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, AttributeName="nil", Namespace="http://www.w3.org/2001/XMLSchema-instance")]
							public string xsiNil {
								get {
									if ((this.noValueSpecified == true)) {
										return "true";
									}
									else {
										return null;
									}
								}
								set {
								}
							}

							[XmlAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0204")]
							public NoValue noValue {
								get {
									return this.noValueField;
								}
								set {
									this.noValueField = value;
								}
							}

							[XmlIgnore()]
							public bool noValueSpecified {
								get {
									return this.noValueFieldSpecified;
								}
								set {
									this.noValueFieldSpecified = value;
								}
							}

							[XmlAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0204")]
							[System.ComponentModel.DefaultValueAttribute(true)]
							public bool exact {
								get {
									return this.exactField;
								}
								set {
									this.exactField = value;
								}
							}

							[XmlIgnore()]
							public bool exactSpecified {
								get {
									return this.exactFieldSpecified;
								}
								set {
									this.exactFieldSpecified = value;
								}
							}

							[XmlText(DataType="nonNegativeInteger")]
							public string Value {
								get {
									return this.valueField;
								}
								set {
									this.valueField = value;
								}
							}
						}

						[Serializable()]
						[GeneratedCode("wsdl", "4.0.30319.1")]
						[DebuggerStepThrough()]
						[DesignerCategory("code")]
						[XmlType(AnonymousType=true, Namespace="http://www.egem.nl/StUF/sector/bg/0204")]
						public class PRSfundOmschrijvingRedenOpschortingBijhouding {

							private NoValue noValueField;

							private bool noValueFieldSpecified;

							private bool exactField;

							private bool exactFieldSpecified;

							private OmschrijvingRedenOpschortingBijhouding valueField;

							public PRSfundOmschrijvingRedenOpschortingBijhouding() {
								this.exactField = true;
							}

							[XmlAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0204")]
							public NoValue noValue {
								get {
									return this.noValueField;
								}
								set {
									this.noValueField = value;
								}
							}

							[XmlIgnore()]
							public bool noValueSpecified {
								get {
									return this.noValueFieldSpecified;
								}
								set {
									this.noValueFieldSpecified = value;
								}
							}

							[XmlAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0204")]
							[System.ComponentModel.DefaultValueAttribute(true)]
							public bool exact {
								get {
									return this.exactField;
								}
								set {
									this.exactField = value;
								}
							}

							[XmlIgnore()]
							public bool exactSpecified {
								get {
									return this.exactFieldSpecified;
								}
								set {
									this.exactFieldSpecified = value;
								}
							}

							[XmlText()]
							public OmschrijvingRedenOpschortingBijhouding Value {
								get {
									return this.valueField;
								}
								set {
									this.valueField = value;
								}
							}
						}

						[Serializable()]
						[GeneratedCode("wsdl", "4.0.30319.1")]
						[DebuggerStepThrough()]
						[DesignerCategory("code")]
						[XmlType(AnonymousType=true, Namespace="http://www.egem.nl/StUF/sector/bg/0204")]
						public class PRSfundCodeLandEmigratie {

							private NoValue noValueField;

							private bool noValueFieldSpecified;

							private bool exactField;

							private bool exactFieldSpecified;

							private string valueField;

							public PRSfundCodeLandEmigratie() {
								this.exactField = true;
							}

							[XmlAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, AttributeName="nil", Namespace="http://www.w3.org/2001/XMLSchema-instance")]
							public string xsiNil {
								get {
									if ((this.noValueSpecified == true)) {
										return "true";
									}
									else {
										return null;
									}
								}
								set {
								}
							}

							[XmlAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0204")]
							public NoValue noValue {
								get {
									return this.noValueField;
								}
								set {
									this.noValueField = value;
								}
							}

							[XmlIgnore()]
							public bool noValueSpecified {
								get {
									return this.noValueFieldSpecified;
								}
								set {
									this.noValueFieldSpecified = value;
								}
							}

							[XmlAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0204")]
							[System.ComponentModel.DefaultValueAttribute(true)]
							public bool exact {
								get {
									return this.exactField;
								}
								set {
									this.exactField = value;
								}
							}

							[XmlIgnore()]
							public bool exactSpecified {
								get {
									return this.exactFieldSpecified;
								}
								set {
									this.exactFieldSpecified = value;
								}
							}

							[XmlText(DataType="nonNegativeInteger")]
							public string Value {
								get {
									return this.valueField;
								}
								set {
									this.valueField = value;
								}
							}
						}
						#endregion
					}
