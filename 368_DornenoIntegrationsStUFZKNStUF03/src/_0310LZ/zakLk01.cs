using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace Dorneno.Integrations.StUFZKN.StUF0310._0310LZ
{
    /// <remarks/>
    [SerializableAttribute()]
    [GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")]
    [XmlRootAttribute(Namespace = "http://www.egem.nl/StUF/sector/zkn/0310", IsNullable = false)]
    public class zakLk01
    {

        private ZAKStuurgegevensLk01 stuurgegevensField;

        private ToevoegenParametersLk01 parametersField;

        private ZAKkennisgevingbzlz objectField;

        /// <remarks/>
        public ZAKStuurgegevensLk01 stuurgegevens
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
        public ToevoegenParametersLk01 parameters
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
        public ZAKkennisgevingbzlz @object
        {
            get
            {
                return this.objectField;
            }
            set
            {
                this.objectField = value;
            }
        }
    }
}
