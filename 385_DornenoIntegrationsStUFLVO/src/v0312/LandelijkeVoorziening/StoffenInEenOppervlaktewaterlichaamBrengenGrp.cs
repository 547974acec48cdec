using System.Xml.Serialization;

namespace Dorneno.Integrations.StUF.LVO.v0312.LandelijkeVoorziening
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.egem.nl/StUF/sector/lvo/0312")]
    public partial class StoffenInEenOppervlaktewaterlichaamBrengenGrp
    {

        private SIEOBAlgemeen sIEOBAlgemeenField;

        private SIEOBPreventieVeiligheidRiolering sIEOBPreventieVeiligheidRioleringField;

        private SIEOBBedrijfsomstandighedenenmeting sIEOBBedrijfsomstandighedenenmetingField;

        private SIEOBMaatregelenenonderzoeken sIEOBMaatregelenenonderzoekenField;

        private SIEOBOntwikkelen sIEOBOntwikkelenField;

        private SIEOBOverzichtafvalwaterstromen[] sIEOBOverzichtafvalwaterstromenField;

        private SIEOBOverzichtinstallaties[] sIEOBOverzichtinstallatiesField;

        private SIEOBOverzichtverontreinigendestoffeninhettelozenafvalwater[] sIEOBOverzichtverontreinigendestoffeninhettelozenafvalwaterField;

        private SIEOBOverzichtzuiveringtechnischevoorzieningen[] sIEOBOverzichtzuiveringtechnischevoorzieningenField;

        /// <remarks/>
        public SIEOBAlgemeen SIEOBAlgemeen
        {
            get
            {
                return this.sIEOBAlgemeenField;
            }
            set
            {
                this.sIEOBAlgemeenField = value;
            }
        }

        /// <remarks/>
        public SIEOBPreventieVeiligheidRiolering SIEOBPreventieVeiligheidRiolering
        {
            get
            {
                return this.sIEOBPreventieVeiligheidRioleringField;
            }
            set
            {
                this.sIEOBPreventieVeiligheidRioleringField = value;
            }
        }

        /// <remarks/>
        public SIEOBBedrijfsomstandighedenenmeting SIEOBBedrijfsomstandighedenenmeting
        {
            get
            {
                return this.sIEOBBedrijfsomstandighedenenmetingField;
            }
            set
            {
                this.sIEOBBedrijfsomstandighedenenmetingField = value;
            }
        }

        /// <remarks/>
        public SIEOBMaatregelenenonderzoeken SIEOBMaatregelenenonderzoeken
        {
            get
            {
                return this.sIEOBMaatregelenenonderzoekenField;
            }
            set
            {
                this.sIEOBMaatregelenenonderzoekenField = value;
            }
        }

        /// <remarks/>
        public SIEOBOntwikkelen SIEOBOntwikkelen
        {
            get
            {
                return this.sIEOBOntwikkelenField;
            }
            set
            {
                this.sIEOBOntwikkelenField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("SIEOBOverzichtafvalwaterstromen")]
        public SIEOBOverzichtafvalwaterstromen[] SIEOBOverzichtafvalwaterstromen
        {
            get
            {
                return this.sIEOBOverzichtafvalwaterstromenField;
            }
            set
            {
                this.sIEOBOverzichtafvalwaterstromenField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("SIEOBOverzichtinstallaties")]
        public SIEOBOverzichtinstallaties[] SIEOBOverzichtinstallaties
        {
            get
            {
                return this.sIEOBOverzichtinstallatiesField;
            }
            set
            {
                this.sIEOBOverzichtinstallatiesField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("SIEOBOverzichtverontreinigendestoffeninhettelozenafvalwater")]
        public SIEOBOverzichtverontreinigendestoffeninhettelozenafvalwater[] SIEOBOverzichtverontreinigendestoffeninhettelozenafvalwater
        {
            get
            {
                return this.sIEOBOverzichtverontreinigendestoffeninhettelozenafvalwaterField;
            }
            set
            {
                this.sIEOBOverzichtverontreinigendestoffeninhettelozenafvalwaterField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("SIEOBOverzichtzuiveringtechnischevoorzieningen")]
        public SIEOBOverzichtzuiveringtechnischevoorzieningen[] SIEOBOverzichtzuiveringtechnischevoorzieningen
        {
            get
            {
                return this.sIEOBOverzichtzuiveringtechnischevoorzieningenField;
            }
            set
            {
                this.sIEOBOverzichtzuiveringtechnischevoorzieningenField = value;
            }
        }
    }
}
