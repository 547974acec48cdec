/*
 * Lazily builds and caches one instance of each message converter, all behind one shared lock so
 * concurrent callers get the same object. CustomerConverter is assembled from a small graph: a
 * single AddressConverter shared by the person and company converters, plus role, employee and
 * organisational-unit converters. The document and case converters take a configuration manager to
 * build an IdentificationProvider. Only the first call's configuration is used, except that
 * CaseConverter is rebuilt on every call while UnderTest is set.
 */
using log4net;
using System.Diagnostics.CodeAnalysis;

namespace Dorneno.Integrations.StUFZKN.StUFMessageManager
{
    using Configuration;
    using Identification;
    using Interfaces;

    /// <summary>
    /// Holds a Padlock and the converter instances. Since
    /// those only need to be set up once we will just keep those in memory.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public static class ConverterFactory
    {
        /// <summary>
        /// Use this object as the synchronization object in Synchronized requests
        /// </summary>
        private static readonly object Padlock = new object();

        /// <summary>
        /// Cached instances; each stays null until its accessor first runs and is then reused for
        /// as long as the static class lives.
        /// </summary>
        private static CustomerConverter _customerConverter;
        private static DocumentConverter _documentConverter;
        private static CaseConverter _caseConverter;

        private static BAGConverter bagConverter;

        /// <summary>
        /// When true, CaseConverter builds a fresh instance on every call, built from the
        /// configuration passed in that call; the other converters ignore this flag.
        /// </summary>
        public static bool UnderTest { get; set; }

        /// <summary>
        /// Property containing the CustomerConverter config
        /// </summary>
        public static CustomerConverter CustomerConverter
        {
            get
            {
                lock (Padlock)
                {
                    if (_customerConverter == null)
                    {
                        // The same AddressConverter instance is handed to both the person and the
                        // company converter.
                        var addressConverter = new AddressConverter(LogManager.GetLogger(typeof(AddressConverter)));
                        var personConverter = new PersonConverter(LogManager.GetLogger(typeof(PersonConverter)), addressConverter);
                        var companyConverter = new CompanyConverter(LogManager.GetLogger(typeof(CompanyConverter)), addressConverter);
                        var roleConverter = new RoleConverter(LogManager.GetLogger(typeof(RoleConverter)));
                        var employeeConverter = new EmployeeConverter(LogManager.GetLogger(typeof(EmployeeConverter)));
                        var organisationConverter = new OrganisationalUnitConverter(LogManager.GetLogger(typeof(OrganisationalUnitConverter)));

                        _customerConverter = new CustomerConverter(LogManager.GetLogger(typeof(CustomerConverter)), personConverter, companyConverter, roleConverter, employeeConverter, organisationConverter);
                    }
                    return _customerConverter;
                }
            }
        }

        /// <summary>
        /// Property containing the DocumentConverter config
        /// </summary>
        public static DocumentConverter DocumentConverter(IConfigurationSettingManager configurationManager)
        {
            lock (Padlock)
            {
                // Later calls return the cached instance and ignore their configurationManager
                // argument, so a different configuration passed after the first call has no effect
                // here.
                if (_documentConverter == null)
                {
                    var identificationProvider = new IdentificationProvider(new IdentificationServiceSettings(configurationManager));
                    _documentConverter = new DocumentConverter(LogManager.GetLogger(typeof(DocumentConverter)), identificationProvider);
                }
                return _documentConverter;
            }
        }

        /// <summary>
        /// Property containing the CaseConverter config
        /// </summary>
        public static CaseConverter CaseConverter(IConfigurationSettingManager configurationManager)
        {
            lock (Padlock)
            {
                // With UnderTest set this replaces the cached instance each time, so a caller
                // holding an earlier CaseConverter keeps the old one.
                if (_caseConverter == null || UnderTest)
                {
                    var identificationProvider = new IdentificationProvider(new IdentificationServiceSettings(configurationManager));
                    _caseConverter = new CaseConverter(LogManager.GetLogger(typeof(CaseConverter)), configurationManager, identificationProvider);
                }
                return _caseConverter;
            }
        }

        public static BAGConverter BAGConverter
        {
            get
            {
                lock (Padlock)
                {
                    if (bagConverter == null)
                    {
                        bagConverter = new BAGConverter(LogManager.GetLogger(typeof(BAGConverter)));
                    }
                    return bagConverter;
                }
            }
        }


    }
}
