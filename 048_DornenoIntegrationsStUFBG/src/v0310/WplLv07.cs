namespace Dorneno.Integrations.StUF.BG.v0310
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.egem.nl/StUF/sector/bg/0310")]
    public partial class wplLv07
    {

        private WPLStuurgegevensLv07 stuurgegevensField;

        private WPLparametersVraagSynchroon parametersField;

        private WPLvraag gelijkField;

        private WPLvraag vanafField;

        private WPLvraag totEnMetField;

        private wplLv01Scope scopeField;

        private wplLv01Start startField;

        /// <remarks/>
        public WPLStuurgegevensLv07 stuurgegevens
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
        public WPLparametersVraagSynchroon parameters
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
        public WPLvraag gelijk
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
        public WPLvraag vanaf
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
        public WPLvraag totEnMet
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
        public wplLv01Scope scope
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
        public wplLv01Start start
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
