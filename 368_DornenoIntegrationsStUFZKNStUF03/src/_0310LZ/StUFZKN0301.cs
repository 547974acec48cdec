using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace Dorneno.Integrations.StUFZKN.StUF0310._0310LZ
{
    #region Lk01

    /// <remarks/>
    [SerializableAttribute()]
    [GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "http://www.egem.nl/StUF/StUF0301")]
    public class Systeem
    {

        private string organisatieField;

        private string applicatieField;

        private string administratieField;

        private string gebruikerField;

        /// <remarks/>
        public string organisatie
        {
            get
            {
                return this.organisatieField;
            }
            set
            {
                this.organisatieField = value;
            }
        }

        /// <remarks/>
        public string applicatie
        {
            get
            {
                return this.applicatieField;
            }
            set
            {
                this.applicatieField = value;
            }
        }

        /// <remarks/>
        public string administratie
        {
            get
            {
                return this.administratieField;
            }
            set
            {
                this.administratieField = value;
            }
        }

        /// <remarks/>
        public string gebruiker
        {
            get
            {
                return this.gebruikerField;
            }
            set
            {
                this.gebruikerField = value;
            }
        }
    }

    /// <remarks/>
    [SerializableAttribute()]
    [GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(TypeName = "ZAK-StuurgegevensLk01", Namespace = "http://www.egem.nl/StUF/StUF0301")]
    public class ZAKStuurgegevensLk01
    {

        private Berichtcode berichtcodeField;

        private Systeem zenderField;

        private Systeem ontvangerField;

        private string referentienummerField;

        private string tijdstipBerichtField;

        private string entiteittypeField;

        public ZAKStuurgegevensLk01()
        {
            this.berichtcodeField = Berichtcode.Lk01;
            this.entiteittypeField = "ZAK";
        }

        /// <remarks/>
        public Berichtcode berichtcode
        {
            get
            {
                return this.berichtcodeField;
            }
            set
            {
                this.berichtcodeField = value;
            }
        }

        /// <remarks/>
        public Systeem zender
        {
            get
            {
                return this.zenderField;
            }
            set
            {
                this.zenderField = value;
            }
        }

        /// <remarks/>
        public Systeem ontvanger
        {
            get
            {
                return this.ontvangerField;
            }
            set
            {
                this.ontvangerField = value;
            }
        }

        /// <remarks/>
        public string referentienummer
        {
            get
            {
                return this.referentienummerField;
            }
            set
            {
                this.referentienummerField = value;
            }
        }

        /// <remarks/>
        public string tijdstipBericht
        {
            get
            {
                return this.tijdstipBerichtField;
            }
            set
            {
                this.tijdstipBerichtField = value;
            }
        }

        /// <remarks/>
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
    }

    #endregion Lk01
}
