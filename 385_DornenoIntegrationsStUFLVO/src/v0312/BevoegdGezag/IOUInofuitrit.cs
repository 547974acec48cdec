namespace Dorneno.Integrations.StUF.LVO.v0312.BevoegdGezag {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    public class IOUInofuitrit {
        
        private XXXOmschrijving50e inUitritwerkzaamhedenField;
        
        private XXXOmschrijving750e toelichtingAndereInUitritWerkzaamheidField;
        
        private XXXOmschrijving750e toelichtingInUitritWerkzaamhedenField;
        
        private XXXOmschrijving20e inUitritwerkzaamhedenWelkErfUitritField;
        
        private XXXOmschrijving150e straatInUitritField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        public XXXOmschrijving50e InUitritwerkzaamheden {
            get {
                return this.inUitritwerkzaamhedenField;
            }
            set {
                this.inUitritwerkzaamhedenField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving750e ToelichtingAndereInUitritWerkzaamheid {
            get {
                return this.toelichtingAndereInUitritWerkzaamheidField;
            }
            set {
                this.toelichtingAndereInUitritWerkzaamheidField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving750e ToelichtingInUitritWerkzaamheden {
            get {
                return this.toelichtingInUitritWerkzaamhedenField;
            }
            set {
                this.toelichtingInUitritWerkzaamhedenField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving20e InUitritwerkzaamhedenWelkErfUitrit {
            get {
                return this.inUitritwerkzaamhedenWelkErfUitritField;
            }
            set {
                this.inUitritwerkzaamhedenWelkErfUitritField = value;
            }
        }
        
        public XXXOmschrijving150e StraatInUitrit {
            get {
                return this.straatInUitritField;
            }
            set {
                this.straatInUitritField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Namespace="http://www.egem.nl/StUF/StUF0301")]
        [System.Xml.Serialization.XmlArrayItemAttribute("extraElement")]
        public ExtraElementenExtraElement[] extraElementen {
            get {
                return this.extraElementenField;
            }
            set {
                this.extraElementenField = value;
            }
        }
    }
}
