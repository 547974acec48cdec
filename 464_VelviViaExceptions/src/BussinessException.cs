namespace VelviVia.Exceptions
{
    using System;
    using System.Linq;

    /// <summary>
    /// to have the common exception which could be used across all DORNENO Connect interfaces. 
    /// Provides the language specific messages as well as code associated with it.
    /// </summary>
    public class BussinessException : System.Exception
    {
        private BussinessExceptionType m_BEType;
        public BussinessException(BussinessExceptionType oBEType, string sLanguage) : this(oBEType, sLanguage, string.Empty)
        {
        }
        private string m_sCode = string.Empty;
        private string m_sMessage = string.Empty;
        private string m_sLanguage = string.Empty;

        /// <summary>
        /// Initializes a new instance of <code>BussinessException</code>
        /// specifying the message string of the exception.
        /// <br/>
        /// Note : Inheritor exception class could have property like customer
        /// with these features:
        /// <br/>
        ///	 if custormer is not set, base message will be returned
        /// <br/>
        ///	 once set, we could map the exception to some language/country
        /// specified type
        /// </summary>
        public BussinessException(BussinessExceptionType oBEType, string
        sLanguage, string sMessage)
        {
            this.m_BEType = oBEType;
            // Zero-padded to five digits, e.g. FileNotFound (17) gives "00017"; this string is
            // matched against the ID attribute in the embedded table, so reordering enum members
            // changes every code.
            this.m_sCode = ((int)oBEType).ToString("00000");
            // Upper-cased because the table's language attributes are matched case-sensitively by
            // XPath, e.g. "de" becomes "DE". A null language throws here.
            this.m_sLanguage = sLanguage.ToUpper();
            this.m_sMessage = sMessage;
        }
        private string Language
        {
            get
            {
                // An empty language is replaced lazily, so the stored value becomes "EN" on first
                // read.
                if (string.IsNullOrEmpty(this.m_sLanguage))
                {
                    // default the language to English
                    this.m_sLanguage = "EN";
                }
                return this.m_sLanguage;
            }
        }
        /// <summary>
        /// Gets the type of the exception.
        /// </summary>
        /// <value>The type of the exception.</value>
        public BussinessExceptionType ExceptionType
        {
            get { return this.m_BEType; }
        }
        /// <summary>
        /// Gets the code of this exception.
        /// </summary>
        public string Code
        {
            get { return this.m_sCode; }
        }
        /// <summary>
        /// Gets the message of the exception.
        /// This message will be in the language of the exception was created.
        /// By default it would be taken as English.
        /// </summary>
        /// <value>The message.</value>
        public override string Message
        {
            get
            {
                // An explicit message always wins; otherwise the lookup runs once and its result
                // is cached, unless it comes back empty.
                if (string.IsNullOrEmpty(this.m_sMessage))
                {
                    this.m_sMessage = this.GetMessage(string.Empty);
                }
                return this.m_sMessage;
            }
        }
        /// <summary>
        /// Gets the message in the language of the exception.
        /// </summary>
        /// <param name="sMessage">The message returned when none is found.</param>
        private string GetMessage(string sMessage)
        {
            try
            {
                System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
                // The table is reloaded from the assembly on every uncached lookup; the resource
                // name must match the project's default namespace and folder.
                using (System.IO.Stream oStream = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("VelviVia.Exceptions.Strings.xml"))
                {
                    xmlDoc.Load(oStream);
                }
                //
                System.Xml.XmlNode oNode = xmlDoc.DocumentElement.SelectSingleNode("string[@ID='" + this.Code + "']/@" + this.Language);
                //
                if (oNode == null || oNode.Value.Length == 0)
                {
                    // Do not redirect, when the asked Language is EN, bcoz there is no message
                    // and you cant find the messages from the resource string
                    if (string.Compare(this.Language, "EN", true) != 0)
                    {
                        // if selected language is not special than english, then get the english message
                        oNode = xmlDoc.DocumentElement.SelectSingleNode("string[@ID='" + this.Code + "']/@EN");
                    }
                }
                //
                if (oNode != null)
                {
                    // If neither language has text, the empty string passed in is returned.
                    sMessage = oNode.Value;
                }
            }
            catch (System.Exception oException)
            {
                // Any failure, such as a missing resource or malformed XML, is only traced, so
                // Message yields an empty string instead of throwing.
                System.Diagnostics.Trace.WriteLine(oException);
            }
            return sMessage;
        }
    }
}
