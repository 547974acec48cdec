namespace Dorneno.Integrations.StUFZKN.StUFValidator
{
    using System.Linq;
    using Dorneno.Integrations.Configuration;
    using log4net;
    using Dorneno.Integrations.StUFZKN.Common;
    using Dorneno.Integrations.StUFZKN.Common.db;
    using Dorneno.Integrations.StUF.Extention;
    using Dorneno.Integrations.Base.Dtos;

    /// <summary>
    /// Generic class for Request validator for inconming request
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public abstract class RequestValidator<T>
    {
        /// <summary>
        /// static log
        /// </summary>
        private static readonly ILog Logger = LogManager.GetLogger(typeof(RequestValidator<T>));

        public T requestObject;

        private IConfigurationSettingManager configurationSettingManager;

        private IStufValidator stufValidator;

        private IDBUtility dbUtility;

        /// <summary>
        /// Initialize instance <see cref="RequestValidator{T}"/> class.
        /// </summary>
        /// <param name="request">instance of the generic type</param>
        public RequestValidator(T request)
        {
            this.requestObject = request;
        }

        /// <summary>
        /// Gets or sets instance of configuration setting manager.
        /// </summary>
        public IConfigurationSettingManager ConfigurationSettingManager
        {
            get
            {
                // The first read falls back to the shared BootStraper instance and keeps it. A
                // value set earlier is never replaced by that fallback.
                return configurationSettingManager ?? (configurationSettingManager = BootStraper.configurationSettingManager);
            }

            set
            {
                configurationSettingManager = value;
            }
        }

        /// <summary>
        /// Gets or sets instance of StUF validator.
        /// </summary>
        public IStufValidator StufValidator
        {
            get
            {
                // A default StufValidator is created lazily on first use. Setting the property
                // beforehand lets a test or caller supply another implementation.
                return stufValidator ?? (stufValidator = new StufValidator());
            }

            set
            {
                stufValidator = value;
            }
        }

        /// <summary>
        /// Gets or sets instance of DB Utilty.
        /// </summary>
        public IDBUtility DbUtility
        {
            get
            {
                // The database helper is created only when first requested, so validators that
                // never touch the database open no connection.
                return dbUtility ?? (dbUtility = new DBUtility(SQLDBFactory.GetInstance()));
            }

            set
            {
                dbUtility = value;
            }
        }

        /// <summary>
        /// Determines whether [is send registered] [the specified send].
        /// </summary>
        /// <param name="senderApplication">The application.</param>
        /// <returns>
        ///   <c>true</c> if [is send registered] [the specified send]; otherwise, <c>false</c>.
        /// </returns>
        public bool IsSendRegistered(string senderApplication)
        {
            Logger.Debug("IsSendRegistered: Start");
            var vendors = ConfigurationSettingManager.GetVendors();
            Logger.Debug("IsSendRegistered: End");
            // Application names are compared ignoring case. A null senderApplication will throw
            // once a vendor list exists, and a null vendor list returns false.
            return vendors != null && vendors.Any(x => x.Application.ToUpperInvariant() == senderApplication.ToUpperInvariant());
        }

        /// <summary>
        /// Request validation.
        /// </summary>
        public abstract void ValidateRequest();

    }
}
