/*
 * Sets the Subscribed flag to true on citizen and company records that have no feedback, as a
 * 2.5.0 pre-install step. Run loads the cloud configuration and connect service, then processes
 * citizens and after them companies. Both passes use the filter from GetFilter, fetch up to
 * recordBatchSize records, keep those whose Feedback extended property is an empty string and
 * whose flag is false, and send them back in chunks of 500. Status goes out through
 * ProgressChanged, and CustomInstallLogger messages are relayed through OnLogEventOccurred until
 * Dispose detaches the handler.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VelviVia.Entities;
using VelviVia.Entities.Government;
using VelviVia.Filters;
using Dorneno.Integration.Admin.Install;
using Dorneno.Integrations.Configuration;
using Dorneno.Integrations.VelviVia;



namespace Dorneno.Integrations.ExternalData.Install
{
    public class PreInstall_v2_5 : MarshalByRefObject, IPreInstall, IPreInstallLogEvent, IDisposable
    {
        private static readonly log4net.ILog Logger = log4net.LogManager.GetLogger(typeof(PreInstall_v2_5));
        /// <summary>
        /// Upper bound of records requested per fetch; it is written to EndRecord once per update
        /// method and is not advanced between passes.
        /// </summary>
        private static int recordBatchSize = 2000; // Addedd Batch for performance optimisation


        /// <summary>
        /// Null until Run assigns it; UpdateCitizens and UpdateCompanies read their collection
        /// identifiers from it, so they must only run after Run has set it.
        /// </summary>
        private IConfigurationSettingManager configuration;
        /// <summary>
        /// Built by Run from the configuration; every fetch and update in both update methods goes
        /// through it.
        /// </summary>
        private IConnectEntityService Connect;
             

        public Version Version { get; private set; }

        public Dictionary<string, string> Params { get; set; }

        public string Description { get { return "Correct 'subscribed' field status"; } }

        public event ProgressHandler OnProgressChanged;
        public event LogEventHandler OnLogEventOccurred;


        /// <summary>
        /// Subscribing to the static CustomInstallLogger event keeps this instance referenced by
        /// that event until Dispose removes the handler.
        /// </summary>
        public PreInstall_v2_5()
        {
            
            Version = new Version("2.5.0");
            CustomInstallLogger.OnLogEvent += LogEvent;
        }



        /// <summary>
        /// Returns true only when both passes finish without throwing. Any exception stops the run
        /// where it occurs, so a failure while updating citizens means companies are not touched.
        /// Only the exception message and its direct inner message are logged.
        /// </summary>
        public bool Run(Dictionary<string, object> parameters)
        {
            bool result = false;
            try
            {
                
                ProgressChanged("Initiating process..");

                configuration = InstallHelper.GetCloudConfiguration(parameters);
                Connect = InstallHelper.InitializeConnectService(configuration);

                ProgressChanged("Updating subscribed flag...");
                UpdateCitizens();
                UpdateCompanies();
                ProgressChanged("Finished updating subscribed flag.");
                result = true;
            }
            catch (Exception ex)
            {
                CustomInstallLogger.Error(ex.Message);
                if (ex.InnerException != null)
                {
                    CustomInstallLogger.Error(ex.InnerException.Message);
                }
            }            

            return result;
        }

        /// <summary>
        /// Builds a new filter on each call, so each update method can set its own record range on
        /// it. The conditions ask for records that are not deleted, have a null Feedback, and have
        /// a non-null, non-empty Identifier.
        /// </summary>
        private Filter GetFilter()
        {
            Filter filter = new Filter
            {
                FilterConditions = new List<IFilterCondition>()
            };

            CustomInstallLogger.Debug("Creating filters...");
            filter.FilterConditions.Add(new FilterConditionSQL
            {
                PropertyName = "Deleted",
                PropertyValue = "false"
            });

            filter.FilterConditions.Add(new FilterConditionSQL
            {
                PropertyName = "Feedback",
                PropertyValue = "IS NULL"
            });
           
            filter.FilterConditions.Add(new FilterConditionSQL
            {
                PropertyName = "Identifier",
                PropertyValue = "IS NOT NULL"
            });

            filter.FilterConditions.Add(new FilterConditionSQL //Empty identifier is not allowed
            {
                PropertyName = "Identifier",
                PropertyValue = "<> ''"
            });

            // StartBracket here and EndBracket on the next condition group the two Subscribed
            // tests, joined by OR, so a record with either a null or a 0 value matches.
            filter.FilterConditions.Add(new FilterConditionSQL 
            {
                StartBracket = true,
                PropertyName = "Subscribed",
                PropertyValue = "IS NULL",
                NextOperator = "OR",
                EndBracket = false
            });

            filter.FilterConditions.Add(new FilterConditionSQL
            {
                StartBracket = false,
                PropertyName = "Subscribed",
                PropertyValue = "0",
                EndBracket = true
            });
            return filter;
        }

        /// <summary>
        /// Runs fetch-and-update passes over the same record range until a pass finds nothing or
        /// changes nothing, and logs the running total when done.
        /// </summary>
        private void UpdateCitizens()
        {
            CustomInstallLogger.Debug("Updating subscribed flag for citizen...");

            Filter filter = GetFilter();
            List<Citizen> citizens = new List<Citizen>();

            ProgressChanged("Retrieving citizens...");
            int totalCitizens = 0;
            int batchCounter = 0;
            bool bContinue = false;
            filter.StartRecord = 0;
            filter.EndRecord = recordBatchSize;
            string citizenCollectionIdentifier = configuration.GetStringValue("CitizenCollectionIdentifier");
            CustomInstallLogger.Debug($"CitizenCollectionIdentifier:'{citizenCollectionIdentifier}'");

            do
            {
                // The list is shared across passes and cleared here, so each pass counts and
                // updates only the records it changed itself.
                citizens.Clear();
                CustomInstallLogger.Debug($"Batch  : {++batchCounter}.");
                Citizen[] citizenVelviVia = Connect.GetCitizensFromCollection(citizenCollectionIdentifier, filter);
                
                

                // The loop ends when a fetch returns null or no records, or when no record in it is changed.
                if (citizenVelviVia == null || citizenVelviVia.Length == 0)
                {
                    CustomInstallLogger.Debug("No more citizen found for given filter criateria.");
                    bContinue = false;
                }
                else
                {
                    CustomInstallLogger.Debug($"found {citizenVelviVia.Length} citizens for given filter");

                    foreach (Citizen citizen in citizenVelviVia)
                    {
                        // Rechecks the identifier in code; identifiers made only of whitespace are
                        // skipped along with null or empty ones.
                        if (!string.IsNullOrWhiteSpace(citizen.Identifier))
                        {
                            // The flag is rechecked here, and a record whose Feedback property is
                            // missing or not a string fails IsFeedBackEmpty and is left unchanged,
                            // even though the filter already returned it.
                            if (IsFeedBackEmpty(citizen.ExtendedProperties) && !citizen.Subscribed)
                            {
                                citizen.Subscribed = true;
                                citizens.Add(citizen);
                            }
                        }
                    }

                    if(citizens.Count > 0)
                    {
                        CustomInstallLogger.Debug($"{citizens.Count} Citizens need to modify.");
                        ProgressChanged($"updating citizens....");
                        // Sends the changed records in chunks of 500; for 1200 changed records i
                        // takes 0, 500 and 1000, giving calls with 500, 500 and 200 entities.
                        for (int i = 0; i < citizens.Count; i += 500)
                        {
                            Entity[] entityArray = citizens.Skip(i).Take(500).ToArray();
                            Connect.UpdateEntities(entityArray);
                        }
                        CustomInstallLogger.Debug("Successfully updated records.");
                    }
                    else
                    {
                        CustomInstallLogger.Debug("All the citizens are up to date.");
                    }
                    bContinue = citizens.Count > 0;
                }

                // A pass that ends the loop adds 0, so the total is the sum of records changed
                // over all passes.
                totalCitizens += citizens.Count;
                CustomInstallLogger.Debug($"Completed Batch  : {batchCounter}.");
            } while (bContinue);

            ProgressChanged($"Total {totalCitizens} citizens updated.");
            ProgressChanged("Finished updating citizens.");
        }

        /// <summary>
        /// Same pass structure as UpdateCitizens, applied to the company collection named in the
        /// configuration.
        /// </summary>
        private void UpdateCompanies()
        {
            CustomInstallLogger.Debug("Updating subscribed flag for company...");
            Filter filter = GetFilter();
            ProgressChanged("Retrieving companies...");
            int totalCompanies = 0;
            int batchCounter = 0;
            filter.StartRecord = 0;
            filter.EndRecord = recordBatchSize;
            bool bContinue;
            string companyCollectionIdentifier = configuration.GetStringValue("CompanyCollectionIdentifier");
            CustomInstallLogger.Debug($"CompanyCollectionIdentifier:'{companyCollectionIdentifier}'");

            do
            {
                // A new list each pass, where UpdateCitizens clears a shared one; the per-pass
                // count comes out the same.
                List<CompanyNHR> companies = new List<CompanyNHR>();
                CustomInstallLogger.Debug($"Batch  : {++batchCounter}.");
                CompanyNHR[] companyVelviVia = Connect.GetCompanyNHRsFromCollection(companyCollectionIdentifier, filter);
                

                if (companyVelviVia == null || companyVelviVia.Length == 0)
                {
                    CustomInstallLogger.Debug("No more companies found for given filter criateria.");
                    bContinue = false;                  
                }
                else
                {
                    CustomInstallLogger.Debug($"found {companyVelviVia.Length} companies for given filter");
                    foreach (CompanyNHR company in companyVelviVia)
                    {
                        if (!string.IsNullOrWhiteSpace(company.Identifier))
                        {
                            if (IsFeedBackEmpty(company.ExtendedProperties) && !company.Subscribed)
                            {
                                company.Subscribed = true;
                                companies.Add(company);
                            }
                        }
                    }

                    if (companies.Count > 0)
                    {
                        CustomInstallLogger.Debug($"{companies.Count} Companies need to modify.");
                        ProgressChanged($"updating companies....");
                        // Same 500-entity chunking as for citizens.
                        for (int i = 0; i < companies.Count; i += 500)
                        {
                            Entity[] entityArray = companies.Skip(i).Take(500).ToArray();
                            Connect.UpdateEntities(entityArray);
                        }
                        CustomInstallLogger.Debug("Successfully updated records.");
                    }
                    // A fetch that changes any record leads to another fetch of the same first page.
                    bContinue = companies.Count > 0;
                }

                totalCompanies += companies.Count;
                CustomInstallLogger.Debug($"Completed Batch  : {batchCounter}.");
            } while (bContinue);

            ProgressChanged($"Total {totalCompanies} companies updated.");
            ProgressChanged("Finished updating companies.");
        }

        /// <summary>
        /// Returns true only when the list holds an entry named Feedback that is a string value and
        /// whose value is null or empty. A null or empty list, no Feedback entry, or a Feedback
        /// entry of another value type all give false, which keeps the record out of the update.
        /// </summary>
        private bool IsFeedBackEmpty(List<ExtendedPropertyValue> extendedPropertyValues)
        {
            bool result = false;
            if (extendedPropertyValues != null && extendedPropertyValues.Any())
            {
                // Only the first entry named Feedback is checked; any later duplicates are
                // ignored.
                var item = extendedPropertyValues.FirstOrDefault(i => i.Name == "Feedback");

                if (item != null)
                {                    
                    if (item is ExtendedPropertyStringValue stringValue)
                    {
                        result = string.IsNullOrEmpty(stringValue.Value);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Sends the same status to the log4net logger, the install log and any OnProgressChanged
        /// subscriber, always with a progress value of 0.
        /// </summary>
        private void ProgressChanged(string status)
        {
            Logger.InfoFormat(status);
            CustomInstallLogger.Debug(status);
            ProgressEventArgs e = new ProgressEventArgs(status, 0);
            OnProgressChanged?.Invoke(e);
        }

        /// <summary>
        /// Forwards each install log message with its level; nothing is raised when no handler is
        /// attached.
        /// </summary>
        private void LogEvent(string message, LogLevel logLevel)
        {
            OnLogEventOccurred?.Invoke(message, logLevel);
        }


        /// <summary>
        /// Removes the handler added in the constructor; without it the static event would keep
        /// calling LogEvent on this instance.
        /// </summary>
        public void Dispose()
        {
            CustomInstallLogger.OnLogEvent -= LogEvent;
        }
    }
}
