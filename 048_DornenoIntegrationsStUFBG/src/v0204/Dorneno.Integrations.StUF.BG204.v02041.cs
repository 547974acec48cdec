namespace Dorneno.Integrations.StUF.BG.v0204
{
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.Xml.Schema;
    using System.ComponentModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.egem.nl/StUF/StUF0204")]
    public partial class stuurgegevens {
        
        private string berichtsoortField;
        
        private string entiteittypeField;
        
        private string sectormodelField;
        
        private string versieStUFField;
        
        private string versieSectormodelField;
        
        private Systeem zenderField;
        
        private Systeem ontvangerField;
        
        private string referentienummerField;
        
        private string tijdstipBerichtField;
        
        private object itemField;
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/StUF0204")]
        public string berichtsoort {
            get {
                return this.berichtsoortField;
            }
            set {
                this.berichtsoortField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/StUF0204")]
        public string entiteittype {
            get {
                return this.entiteittypeField;
            }
            set {
                this.entiteittypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/StUF0204")]
        public string sectormodel {
            get {
                return this.sectormodelField;
            }
            set {
                this.sectormodelField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/StUF0204")]
        public string versieStUF {
            get {
                return this.versieStUFField;
            }
            set {
                this.versieStUFField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/StUF0204")]
        public string versieSectormodel {
            get {
                return this.versieSectormodelField;
            }
            set {
                this.versieSectormodelField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/StUF0204")]
        public Systeem zender {
            get {
                return this.zenderField;
            }
            set {
                this.zenderField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/StUF0204")]
        public Systeem ontvanger {
            get {
                return this.ontvangerField;
            }
            set {
                this.ontvangerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/StUF0204")]
        public string referentienummer {
            get {
                return this.referentienummerField;
            }
            set {
                this.referentienummerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/StUF0204")]
        public string tijdstipBericht {
            get {
                return this.tijdstipBerichtField;
            }
            set {
                this.tijdstipBerichtField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("antwoord", typeof(stuurgegevensAntwoord), Namespace="http://www.egem.nl/StUF/StUF0204")]
        [System.Xml.Serialization.XmlElementAttribute("bevestiging", typeof(stuurgegevensBevestiging), Namespace="http://www.egem.nl/StUF/StUF0204")]
        [System.Xml.Serialization.XmlElementAttribute("fout", typeof(stuurgegevensFout), Namespace="http://www.egem.nl/StUF/StUF0204")]
        [System.Xml.Serialization.XmlElementAttribute("kennisgeving", typeof(stuurgegevensKennisgeving), Namespace="http://www.egem.nl/StUF/StUF0204")]
        [System.Xml.Serialization.XmlElementAttribute("vraag", typeof(stuurgegevensVraag), Namespace="http://www.egem.nl/StUF/StUF0204")]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/StUF0204")]
    public partial class Systeem {
        
        private string organisatieField;
        
        private string applicatieField;
        
        private string administratieField;
        
        private string gebruikerField;
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/StUF0204")]
        public string organisatie {
            get {
                return this.organisatieField;
            }
            set {
                this.organisatieField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/StUF0204")]
        public string applicatie {
            get {
                return this.applicatieField;
            }
            set {
                this.applicatieField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/StUF0204")]
        public string administratie {
            get {
                return this.administratieField;
            }
            set {
                this.administratieField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/StUF0204")]
        public string gebruiker {
            get {
                return this.gebruikerField;
            }
            set {
                this.gebruikerField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/bg/0204", TypeName="WOS-tabel")]
    public partial class WOStabel {
        
        private WOStabelCode codeField;
        
        private WOStabelOmschrijving omschrijvingField;
        
        private DatumMetIndicatorKerngegeven ingangsdatumField;
        
        private DatumMetIndicatorKerngegeven einddatumField;
        
        private ExtraElementen extraElementenField;
        
        private string soortEntiteitField;
        
        private Verwerkingssoort verwerkingssoortField;
        
        private bool verwerkingssoortFieldSpecified;
        
        private NoValue noValueField;
        
        private bool noValueFieldSpecified;
        
        public WOStabel() {
            this.soortEntiteitField = "T";
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/sector/bg/0204", IsNullable=false)]
        public WOStabelCode code {
            get {
                return this.codeField;
            }
            set {
                this.codeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/sector/bg/0204", IsNullable=false)]
        public WOStabelOmschrijving omschrijving {
            get {
                return this.omschrijvingField;
            }
            set {
                this.omschrijvingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/sector/bg/0204", IsNullable=false)]
        public DatumMetIndicatorKerngegeven ingangsdatum {
            get {
                return this.ingangsdatumField;
            }
            set {
                this.ingangsdatumField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/sector/bg/0204", IsNullable=false)]
        public DatumMetIndicatorKerngegeven einddatum {
            get {
                return this.einddatumField;
            }
            set {
                this.einddatumField = value;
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/bg/0204", TypeName="Geboortedatum-e")]
    public partial class Geboortedatume : DatumMetIndicator {
        
        private bool kerngegevenField;

		private bool kerngegevenFieldSpecified;
        
        public Geboortedatume() {
            this.kerngegevenField = true;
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
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/StUF0204")]
    public partial class ExtraElementen {
        
        private extraElement[] extraElementField;
        
        [System.Xml.Serialization.XmlElementAttribute("extraElement", IsNullable=false)]
        public extraElement[] extraElement {
            get {
                return this.extraElementField;
            }
            set {
                this.extraElementField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.egem.nl/StUF/StUF0204")]
    public partial class extraElement {
        
        private NoValue noValueField;

        private bool noValueFieldSpecified;
		
        private bool exactField;

        private bool exactFieldSpecified;
        
        private string naamField;
        
        private string valueField;
        
        public extraElement() {
            this.exactField = true;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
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
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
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
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string naam {
            get {
                return this.naamField;
            }
            set {
                this.naamField = value;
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

        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="nil", Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.w3.org/2001/XMLSchema-instance")]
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
    }
}
