namespace Dorneno.Integrations.Connect.Entities
{
    using log4net;
    using System.Collections.Generic;
    using System.Text.RegularExpressions;

    /// <summary>
    /// Base class for all Entities
    /// </summary>
    public class BaseEntity
    {
        #region Private fields
        /// <summary>
        /// Contains the ILog object to handle logging
        /// </summary>
        private static readonly ILog Logger;
        #endregion
        #region Constructors
        /// <summary>
        /// Initializes static members of the <see cref="BaseEntity"/> class
        /// </summary>
        static BaseEntity()
        {
            // The logger is assigned before the mappings are initialised, so ConvertToValidZipCode
            // can log even when a derived static constructor calls it first.
            Logger = LogManager.GetLogger(typeof(BaseEntity));
            MapperConfiguration.InitializeMappings();
        }
        #endregion
        #region Getters & setters

        /// <summary>
        /// Gets or sets ItemKey attribute
        /// </summary>
        public string ItemKey
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets ExternalId attribute
        /// </summary>
        public string ExternalId
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets ExternalIdentifierType attribute
        /// </summary>
        public string ExternalIdentifierType
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets IsPublished attribute
        /// </summary>
        public bool? IsPublished
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the url of the entity
        /// </summary>
        public string EntityUrl
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets LastModifiedBy property
        /// </summary>
        public string LastModifiedBy
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets Memo property
        /// </summary>
        public string Memo
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets XmlMessage property
        /// </summary>
        public string XmlMessage
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets XmlDataXsdSchema property
        /// </summary>
        public string XmlDataXsdSchema
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets XmlDataXslFileName property
        /// </summary>
        public string XmlDataXslFileName
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the audit
        /// </summary>
        public string Audit
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets ExtendedProperties
        /// </summary>
        public Dictionary<string, string> ExtendedProperties
        {
            get;
            set;
        }
        #endregion
        #region Methods

        /// <summary>
        /// Converts the Zipcode value to a valid format
        /// </summary>
        /// <param name="zipCode">The zipcode</param>
        /// <returns>Validated and converted zipcode value</returns>
        public static string ConvertToValidZipCode(string zipCode)
        {
            // Null is treated as empty. The value is upper-cased before matching, so "1234ab"
            // passes as "1234AB".
            string ret = (zipCode ?? string.Empty).ToUpper();

            if (string.IsNullOrWhiteSpace(ret))
            {
                Logger.DebugFormat("Provided zipcode value is empty");
            }
            else if (Regex.IsMatch(ret, @"^[1-9][0-9]{3}[ ]{0,1}[A-Z]{0,2}$"))
            {
                Logger.DebugFormat("Provided zipcode value '{0}' is valid", zipCode);
            }
            else
            {
                // An invalid value becomes empty and is logged as an error, not thrown, so callers
                // cannot tell it apart from a blank input.
                ret = string.Empty;
                Logger.ErrorFormat("Provided zipcode value '{0}' is invalid. This value can't be corrected.", zipCode);
            }

            // The space is removed only after validation, so the stored form is always compact,
            // for example "1234 AB" becomes "1234AB".
            ret = ret.Replace(" ", string.Empty);
            Logger.DebugFormat("Converted Value = {0}", ret);

            return ret;
        }

        #endregion
    }
}
