/*
 * Copies each company's Identifier into its SourceKey extended property, then rewrites Identifiers
 * as "V" plus the ChamberOfCommerceSubNumber, but only when the configured StUF version is "0310".
 * Validate and Run both load the configuration and check the version first. Each then calls
 * Initialize, which fills the collection identifier and Connect service that every later step
 * uses. Companies are fetched in batches of recordBatchSize until a query returns none. Progress
 * is accumulated in currentProgress and reported through OnProgressChanged. Errors are reported
 * through OnErrorOccurred rather than thrown. Log messages from CustomInstallLogger are relayed to
 * OnLogEventOccurred from construction until Dispose.
 */
namespace Dorneno.Integrations.ExternalData.Install
{
    using global::VelviVia.Entities;
    using global::VelviVia.Entities.Government;
    using global::VelviVia.Filters;
    using Dorneno.Integration.Admin.Install;
    using Dorneno.Integrations.Configuration;
    using Dorneno.Integrations.VelviVia;
    using log4net;
    using System;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Pre-install step that updates the SourceKey and Identifier of companies.
    /// </summary>
    public class PreInstall_v2_9 : MarshalByRefObject, IPreInstall_v2, IPreInstall, IPreInstallLogEvent, IDisposable
    {
        private const string SOURCEKEY = "SourceKey";
        /// <summary>
        /// Running total for progress events, capped at 100 and kept across Validate and Run on the
        /// same instance.
        /// </summary>
        private int currentProgress;
        /// <summary>
        /// Static, so it is shared by every instance and holds the value from the last Initialize
        /// call.
        /// </summary>
        private static string companyCollectionIdentifier;
        private IConnectEntityService connect;
        private IConfigurationSettingManager configuration;

        public event ProgressHandler OnProgressChanged;
        public event InstallErrorHandler OnErrorOccurred;
        public event LogEventHandler OnLogEventOccurred;

        /// <summary>
        /// Version of the install step.
        /// </summary>
        public Version Version { get; private set; }

        /// <summary>
        /// Parameters of the install step.
        /// </summary>
        public Dictionary<string, string> Params { get; set; }

        /// <summary>
        /// Description of the install step.
        /// </summary>
        public string Description
        {
            get
            {
                return "Update SourceKey and Identifier for company";
            }
        }

        public PreInstall_v2_9()
        {
            Version = new Version("2.9.0");
            // CustomInstallLogger's event is static, so each instance stays subscribed until
            // Dispose and receives messages logged by any code.
            CustomInstallLogger.OnLogEvent += LogEvent;
        }

        /// <summary>
        /// Validates the install step.
        /// </summary>
        /// <param name="parameters">Parameters collection.</param>
        /// <returns>True when validation succeeded.</returns>
        public bool Validate(Dictionary<string, object> parameters)
        {
            CustomInstallLogger.Debug("Validating custom install step...");
            bool isValid = false;

            try
            {
                configuration = InstallHelper.GetCloudConfiguration(parameters);

                if (configuration == null)
                {
                    throw new Exception("Failed to load configuration.");
                }

                // A true result here means the version is not "0310", and validation returns
                // success without touching Connect.
                if (IsExecutionRequired())
                {
                    CustomInstallLogger.Debug("Skipping the validation.");
                    return true;
                }

                // Initialize must come before Validate, because the checks use the Connect service
                // and collection identifier it sets.
                Initialize();
                Validate();
                isValid = true;
            }
            catch (Exception ex)
            {
                // Exceptions are reported as events and the method returns false instead of
                // propagating.
                RaiseEventOnErrorOccured(ex);
            }

            CustomInstallLogger.Debug("Validate custom install step completed successfully.");
            return isValid;
        }

        /// <summary>
        /// Runs the install step.
        /// </summary>
        /// <param name="parameters">Parameters collection.</param>
        /// <returns>True when the run succeeded.</returns>
        public bool Run(Dictionary<string, object> parameters)
        {
            bool isSuccess = false;

            try
            {
                ProgressChanged("Initializing process...", 0);
                configuration = InstallHelper.GetCloudConfiguration(parameters);

                if (configuration == null)
                {
                    throw new Exception("Failed to load configuration.");
                }

                // Returns true for versions other than "0310" and reports 100 percent progress
                // without changing data.
                if (IsExecutionRequired())
                {
                    CustomInstallLogger.Debug("Skipping the excution.");
                    ProgressChanged("Process completed successfully.", 100);
                    return true;
                }

                // Run repeats Initialize so it works without a prior Validate call on this
                // instance.
                Initialize();
                RunConversion();
                isSuccess = true;
            }
            catch (Exception ex)
            {
                RaiseEventOnErrorOccured(ex);
            }

            return isSuccess;
        }

        /// <summary>
        /// Returns true when the StUF version differs from "0310"; callers treat true as "skip the
        /// work".
        /// </summary>
        private bool IsExecutionRequired()
        {
            bool isSkipped = false;
            string stufVersion = configuration.GetStringValue("StUFVersion");

            if (!stufVersion.Equals("0310"))
            {
                CustomInstallLogger.Debug($"Current StUF version is '{stufVersion}'. Modification for SourceKey is not required.");
                isSkipped = true;
            }

            return isSkipped;
        }

        private void Initialize()
        {
            companyCollectionIdentifier = configuration.GetStringValue("CompanyCollectionIdentifier");
            CustomInstallLogger.Debug($"CompanyCollectionIdentifier:'{companyCollectionIdentifier}'");
            connect = InstallHelper.InitializeConnectService(configuration);
        }

        private void Validate()
        {
            ValidateConfiguration(configuration);
            CheckUpdateIdentifierMethodAvailability();
            CheckSourceKeyPropertyAvailability();
        }

        private void ValidateConfiguration(IConfigurationSettingManager configuration)
        {
            // Adds 5 to the cumulative progress value; the later "valid" message adds nothing.
            ProgressChanged("Validating cloud configuration settings..", 5);
            bool isValid = false;

            if (configuration != null)
            {
                // All four Connect settings must be non-empty, or the configuration is rejected.
                if (!string.IsNullOrEmpty(configuration.GetStringValue("ConnectSystemIdentifier"))
                    && !string.IsNullOrEmpty(configuration.GetStringValue("ConnectPassword"))
                    && !string.IsNullOrEmpty(configuration.GetStringValue("ConnectUrl"))
                    && !string.IsNullOrEmpty(configuration.GetStringValue("CompanyCollectionIdentifier")))
                {
                    isValid = true;
                    ProgressChanged("Configuration is valid.", 0);
                }
            }

            if (!isValid)
            {
                throw new Exception("Configuration file is not valid.");
            }
        }

        private void CheckUpdateIdentifierMethodAvailability()
        {
            CustomInstallLogger.Debug("Checking 'UpdateIdentifier' method availability in Connect...");

            // The call uses a dummy company and an empty identifier only to see whether Connect
            // recognizes the method.
            try
            {
                CompanyNHR company = new CompanyNHR
                {
                    Identifier = "Test_12345"
                };
                connect.UpdateIdentifier(company, "");
            }
            catch (Exception ex)
            {
                // Only an inner message containing "invalid or unrecognized." counts as a missing
                // method; every other exception is ignored and the check passes.
                if (ex.InnerException?.Message != null && ex.InnerException.Message.Contains("invalid or unrecognized."))
                {
                    throw new Exception("UpdateIdentifier' method not found. Please upgrade JOIN version. [Expected JOIN version is 6.0.23 and above]");
                }
            }

            CustomInstallLogger.Debug("UpdateIdentifier' method is present.");
        }

        private void CheckSourceKeyPropertyAvailability()
        {
            bool isAvailable = true;
            CustomInstallLogger.Debug("Checking 'SourceKey' extended property availability in company entity configuration...");

            // Requests at most one company, with records 0 to 1, from the configured collection.
            Filter filter = new Filter();
            List<IFilterCondition> conditions = new List<IFilterCondition>();
            FilterConditionSQL condition = new FilterConditionSQL
            {
                PropertyName = "",
                PropertyValue = ""
            };
            conditions.Add(condition);
            filter.FilterConditions = conditions;
            filter.StartRecord = 0;
            filter.EndRecord = 1;

            CompanyNHR company = connect.GetCompanyNHRsFromCollection(companyCollectionIdentifier, filter).FirstOrDefault();

            // An empty collection passes the check; only an existing company without a SourceKey
            // extended property fails it.
            if (company == null)
            {
                CustomInstallLogger.Debug("No companies found.");
            }
            else if (company.ExtendedProperties == null || !company.ExtendedProperties.Any(c => c.Name.Equals(SOURCEKEY)))
            {
                isAvailable = false;
                CustomInstallLogger.Debug("Extended properties does not contain 'SourceKey'.");
            }

            if (!isAvailable)
            {
                throw new Exception("'SourceKey' property is not configured for StUFBG companyNHR collection Identifier. Please update Entity Definition.");
            }

            ProgressChanged("'SourceKey' extended property is available in company entity configuration.", 0);
        }

        /// <summary>
        /// SourceKey is filled before Identifiers change, so each SourceKey receives the Identifier
        /// value as it stood before the "V" rewrite.
        /// </summary>
        private void RunConversion()
        {
            ProgressChanged("Retrieving companies...", 30);
            UpdateSourceKey();
            UpdateIdentifier();
            ProgressChanged("Process completed successfully.", 100);
        }

        private void UpdateSourceKey()
        {
            try
            {
                CustomInstallLogger.Debug("Updating SourceKey.");

                // Selects companies with no SourceKey and a non-empty Identifier.
                Filter filter = new Filter();
                List<IFilterCondition> conditions = new List<IFilterCondition>();
                conditions.Add(new FilterConditionSQL { PropertyName = SOURCEKEY, PropertyValue = "IS NULL" });
                conditions.Add(new FilterConditionSQL { PropertyName = "Identifier", PropertyValue = "IS NOT NULL" });
                conditions.Add(new FilterConditionSQL { PropertyName = "Identifier", PropertyValue = "<> ''" });
                filter.FilterConditions = conditions;
                filter.StartRecord = 0;
                // The window always starts at record 0 and is never advanced, so each pass
                // re-queries the first matching records. The loop ends only when a query returns
                // none.
                filter.EndRecord = recordBatchSize;

                int totalCount = 0;
                int batch = 0;
                bool hasMore = false;

                do
                {
                    CustomInstallLogger.Debug($"Batch  : {++batch}.");
                    List<CompanyNHR> companies = connect.GetCompanyNHRsFromCollection(companyCollectionIdentifier, filter).ToList();

                    if (companies == null || !companies.Any())
                    {
                        ProgressChanged($"No companies found for CompanyCollectionIdentifier: '{companyCollectionIdentifier}'", 0);
                        hasMore = false;
                    }
                    else
                    {
                        UpdateSourceKey(companies);
                        hasMore = true;
                    }

                    // Counts fetched companies per batch, so the total reported below is the
                    // number read, not necessarily the number changed.
                    totalCount += companies.Count;
                    CustomInstallLogger.Debug($"Completed Batch  : {batch}.");
                }
                while (hasMore);

                ProgressChanged($"Total {totalCount} companies updated.", 0);
                // Adds 30 to progress. In a Run after the initial 30, this brings the total to 60.
                ProgressChanged("Finished copying keysender(identifier) to sourcekey property.", 30);
            }
            catch (Exception ex)
            {
                CustomInstallLogger.Error(ex.ToString());
                throw new Exception("Failed to copy keysender(identifier) to sourcekey property.");
            }
        }

        private void UpdateSourceKey(List<CompanyNHR> companyList)
        {
            CustomInstallLogger.Debug($"Total companies = {companyList.Count()}");
            ProgressChanged("Copying keysender(identifier) to sourcekey property...", 0);

            // Keeps only companies whose SourceKey string value is empty. A company without a
            // SourceKey entry would make the cast yield null here.
            List<CompanyNHR> companiesToModify = companyList
                .Where(c => string.IsNullOrEmpty((c.ExtendedProperties.FirstOrDefault(p => p.Name.Equals(SOURCEKEY)) as ExtendedPropertyStringValue).Value))
                .ToList();
            CustomInstallLogger.Debug($"Total companies need to modify: {companiesToModify.Count()}.");

            if (companiesToModify.Any())
            {
                // Sets each SourceKey to the company's current Identifier in memory; nothing is
                // saved until UpdateEntities.
                companiesToModify.ForEach(c =>
                {
                    (c.ExtendedProperties.FirstOrDefault(e => e.Name.Equals(SOURCEKEY)) as ExtendedPropertyStringValue).Value = c.Identifier;
                });

                // Sends updates in chunks of 500. For example, 1200 companies go out as 500, 500
                // and 200; a full batch of 2000 takes four calls.
                for (int index = 0; index < companiesToModify.Count; index += 500)
                {
                    Entity[] entities = companiesToModify.Skip(index).Take(500).ToArray();
                    connect.UpdateEntities(entities);
                }
            }
        }

        private void UpdateIdentifier()
        {
            try
            {
                CustomInstallLogger.Debug("Updating VESnumber to identifier.");

                // Selects companies with a non-empty sub number and a non-empty Identifier that
                // does not start with "V". Rewritten companies therefore drop out of later
                // batches.
                Filter filter = new Filter();
                List<IFilterCondition> conditions = new List<IFilterCondition>();
                conditions.Add(new FilterConditionSQL { PropertyName = "ChamberOfCommerceSubNumber", PropertyValue = "IS NOT NULL" });
                conditions.Add(new FilterConditionSQL { PropertyName = "ChamberOfCommerceSubNumber", PropertyValue = "<> ''" });
                conditions.Add(new FilterConditionSQL { PropertyName = "Identifier", PropertyValue = "V%", Operator = "NOT LIKE" });
                conditions.Add(new FilterConditionSQL { PropertyName = "Identifier", PropertyValue = "IS NOT NULL" });
                conditions.Add(new FilterConditionSQL { PropertyName = "Identifier", PropertyValue = "<> ''" });
                filter.FilterConditions = conditions;
                filter.StartRecord = 0;
                filter.EndRecord = recordBatchSize;

                int totalCount = 0;
                int batch = 0;
                bool hasMore = false;

                do
                {
                    CustomInstallLogger.Debug($"Batch  : {++batch}.");
                    List<CompanyNHR> companies = connect.GetCompanyNHRsFromCollection(companyCollectionIdentifier, filter).ToList();
                    CustomInstallLogger.Debug($"Total companies  : {companies.Count()}.");

                    if (companies == null || !companies.Any())
                    {
                        ProgressChanged($"No companies found for CompanyCollectionIdentifier: '{companyCollectionIdentifier}'", 0);
                        hasMore = false;
                    }
                    else
                    {
                        UpdateIdentifier(companies);
                        hasMore = true;
                    }

                    CustomInstallLogger.Debug($"Completed Batch  : {batch}.");
                    totalCount += companies.Count;
                }
                while (hasMore);

                ProgressChanged($"Total {totalCount} companies updated.", 0);
                ProgressChanged("Finished updating VESnumber to identifier.", 40);
            }
            catch (Exception ex)
            {
                CustomInstallLogger.Error(ex.ToString());
                throw new Exception("Failed to copy VESnumber to Identifier.");
            }
        }

        private void UpdateIdentifier(List<CompanyNHR> companyNHRs)
        {
            ProgressChanged("Copying VESnumber to Identifier...", 0);

            // Repeats the query's exclusions on the client, removing Identifiers that already
            // start with "V" and empty sub numbers.
            companyNHRs.RemoveAll(c => c.Identifier.StartsWith("V") || string.IsNullOrEmpty(c.ChamberOfCommerceSubNumber));
            CustomInstallLogger.Debug($"Total companies need to modify: {companyNHRs.Count()}.");

            if (companyNHRs.Any())
            {
                companyNHRs.ForEach(c =>
                {
                    // For example, a sub number of "12345" gives the identifier "V12345".
                    string newIdentifier = "V" + c.ChamberOfCommerceSubNumber;

                    // The first false result aborts the whole batch with an exception, which the
                    // caller replaces with a generic failure.
                    if (!connect.UpdateIdentifier(c, newIdentifier))
                    {
                        throw new Exception("Failed to update identifier. ExistingIdentifier='" + c.Identifier + "' DornenoUniqueId='" + c.DornenoUniqueID + "' NewIdentifier='" + newIdentifier + "'");
                    }
                });

                CustomInstallLogger.Debug($"Total companies modified: {companyNHRs.Count()}.");
            }
        }

        /// <summary>
        /// Adds to a running total rather than setting it. In a Run alone: 0, then 30, 30 and 40
        /// bring it to 100, and the final +100 is capped to 100. After a Validate on the same
        /// instance, it starts at 5.
        /// </summary>
        private void ProgressChanged(string status, int addProgress)
        {
            currentProgress += addProgress;

            if (currentProgress > 100)
            {
                currentProgress = 100;
            }

            CustomInstallLogger.Debug(status);

            if (OnProgressChanged != null)
            {
                ProgressEventArgs args = new ProgressEventArgs(status, currentProgress);
                OnProgressChanged?.Invoke(args);
            }
        }

        private void RaiseEventOnErrorOccured(Exception ex)
        {
            CustomInstallLogger.Error(ex.ToString());
            string message = ex.Message;

            // Errors with an empty message are logged but not raised as events.
            if (!string.IsNullOrEmpty(message))
            {
                // The sender is passed as null, and the step version is included so handlers can
                // tell which step failed.
                InstallErrorEventArgs args = new InstallErrorEventArgs(message, null, Version.ToString(), null);
                OnErrorOccurred?.Invoke(null, args);
            }
        }

        /// <summary>
        /// Forwards CustomInstallLogger messages to this step's own log event subscribers.
        /// </summary>
        private void LogEvent(string message, LogLevel logLevel)
        {
            OnLogEventOccurred?.Invoke(message, logLevel);
        }

        public void Dispose()
        {
            // Detaches from the static logger event so the instance no longer receives or relays
            // messages.
            CustomInstallLogger.OnLogEvent -= LogEvent;
        }

        /// <summary>
        /// Upper record bound for each batch query; each batch starts at 0 and so holds at most
        /// 2000 companies.
        /// </summary>
        private static int recordBatchSize = 2000;
    }
}
