namespace Dorneno.Integrations.StUF.BG.v0310;


/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(TypeName = "InwinningswijzeGeometrie-e", Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
public partial class InwinningswijzeGeometriee {
    
    private NoValue noValueField;
    
    private bool noValueFieldSpecified;
    
    private bool exactField;
    
    private bool exactFieldSpecified;
    
    private InwinningswijzeGeometrie valueField;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool xsiNilSpecified { get; set; }
    
    public InwinningswijzeGeometriee() {
        this.exactField = true;
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, AttributeName="nil", Namespace="http://www.w3.org/2001/XMLSchema-instance")]
    public string xsiNil {
        get {
            return "true";
        }
        set {
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0301")]
    public NoValue noValue {
        get {
            return this.noValueField;
        }
        set {
            this.noValueField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool noValueSpecified {
        get {
            return this.noValueFieldSpecified;
        }
        set {
            this.noValueFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0301")]
    [System.ComponentModel.DefaultValueAttribute(true)]
    public bool exact {
        get {
            return this.exactField;
        }
        set {
            this.exactField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool exactSpecified {
        get {
            return this.exactFieldSpecified;
        }
        set {
            this.exactFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public InwinningswijzeGeometrie Value {
        get {
            return this.valueField;
        }
        set {
            this.valueField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTextAttribute()]
    public string StringValue {
        get {
            if ((this.xsiNilSpecified || this.noValue == NoValue.waardeOnbekend)) {
                return null;
            }
            return this.valueField.ToString();
        }
        set {
            if ((string.IsNullOrEmpty(value) == true)) {
                this.valueField = InwinningswijzeGeometrie.nietbekend;
                return;
            }
            switch (value.ToUpperInvariant()) {
                case "0":
                    this.valueField = InwinningswijzeGeometrie.nietbekend;
                    break;
                case "1":
                    this.valueField = InwinningswijzeGeometrie.terrestrischemeting;
                    break;
                case "2":
                    this.valueField = InwinningswijzeGeometrie.fotogrammetrischemetingstereo;
                    break;
                case "3":
                    this.valueField = InwinningswijzeGeometrie.digitaliseringkaart;
                    break;
                case "4":
                    this.valueField = InwinningswijzeGeometrie.scanningkaart;
                    break;
                case "5":
                    this.valueField = InwinningswijzeGeometrie.fotogrammetrischemetingmono;
                    break;
                case "6":
                    this.valueField = InwinningswijzeGeometrie.ontleendaandebouwplantekening;
                    break;
                case "7":
                    this.valueField = InwinningswijzeGeometrie.ontleendaanhetmatenplan;
                    break;
            }
        }
    }
}
