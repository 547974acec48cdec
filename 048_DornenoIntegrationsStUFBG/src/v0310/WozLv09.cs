namespace Dorneno.Integrations.StUF.BG.v0310
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.egem.nl/StUF/sector/bg/0310")]
    public partial class wozLv09
    {

        private WOZStuurgegevensLv09 stuurgegevensField;

        private WOZparametersVraagSynchroon parametersField;

        private WOZvraagSelectie gelijkField;

        private WOZvraagSelectie vanafField;

        private WOZvraagSelectie totEnMetField;

        private wozLv01Scope scopeField;

        private wozLv01Start startField;

        /// <remarks/>
        public WOZStuurgegevensLv09 stuurgegevens
        {
            get
            {
                return this.stuurgegevensField;
            }
            set
            {
                this.stuurgegevensField = value;
            }
        }

        /// <remarks/>
        public WOZparametersVraagSynchroon parameters
        {
            get
            {
                return this.parametersField;
            }
            set
            {
                this.parametersField = value;
            }
        }

        /// <remarks/>
        public WOZvraagSelectie gelijk
        {
            get
            {
                return this.gelijkField;
            }
            set
            {
                this.gelijkField = value;
            }
        }

        /// <remarks/>
        public WOZvraagSelectie vanaf
        {
            get
            {
                return this.vanafField;
            }
            set
            {
                this.vanafField = value;
            }
        }

        /// <remarks/>
        public WOZvraagSelectie totEnMet
        {
            get
            {
                return this.totEnMetField;
            }
            set
            {
                this.totEnMetField = value;
            }
        }

        /// <remarks/>
        public wozLv01Scope scope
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

        /// <remarks/>
        public wozLv01Start start
        {
            get
            {
                return this.startField;
            }
            set
            {
                this.startField = value;
            }
        }
    }
}
