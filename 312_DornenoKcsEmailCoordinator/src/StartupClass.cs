/*
 * After the bus has started, Start downloads every employee's email address from the OData
 * Employees feed and passes the list to an AddEmailBasketAddressHandler as an
 * AddEmailBasketAddressRequest. The download runs synchronously inside Start, while the handler's
 * task is not awaited. Any error from the download or the JSON parsing is logged and swallowed, so
 * startup goes on without the addresses.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Email.Messages;
using Dorneno.Kcs.SupportClasses.AllHandlers;
using log4net;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using RebusHost;
using Rebus.Bus;

namespace Dorneno.Kcs.Email.Coordinator
{
    /// <summary>
    /// Startup class
    /// </summary>
    public class StartupClass: IWantToRunAfterStartingTheBus
    {
        #region Member Variable

        private readonly IBus _bus;

        /// <summary>
        /// Logger instance
        /// </summary>
        private ILog _logger;
        #endregion

        /// <summary>
        /// Startup class constructor
        /// </summary>
        /// <param name="bus">IBus</param>
        public StartupClass(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(StartupClass));
        }

        #region IWantToRunAfterStartingTheBus Members
        
        /// <summary>
        /// Start method
        /// </summary>
        public void Start()
        {
            AddEmailAddressListRequest();
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Adds email address list request
        /// </summary>
        private void AddEmailAddressListRequest()
        {
            try
            {
                IEnumerable<string> addressList = GetAllEmployeesEmails();
                // GetAllEmployeesEmails returns a list on every path, so this check passes even
                // when the list is empty, and the handler is still called.
                if (addressList != null)
                {
                    // The handler is created and called directly rather than through the bus.
                    AddEmailBasketAddressHandler emailBasketAddressHandler = new AddEmailBasketAddressHandler(_bus);
                    // Handle is not awaited. Errors it raises after its first await are logged
                    // by the continuation, not the catch below.
                    emailBasketAddressHandler.Handle(new AddEmailBasketAddressRequest { EmailAddressList = addressList.ToList() })
                        .ContinueWith(t => _logger.Error(t.Exception), TaskContinuationOptions.OnlyOnFaulted);
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
        }

        /// <summary>
        /// Gets all the email addresses of emplyees from CDR
        /// </summary>
        /// <returns></returns>
        private IEnumerable<string> GetAllEmployeesEmails()
        {
            IList<string> allEmployeesEmailList = new List<string>();

            using (Dorneno.Kcs.SupportClasses.AllHandlers.KcsWebClient webClient = new Dorneno.Kcs.SupportClasses.AllHandlers.KcsWebClient())
            {

                // $select=EMAILADDRESS asks the feed for that one field, and callback=? requests a
                // JSONP-wrapped reply.
                string request = Dorneno.Kcs.Configuration.ApplicationSettings.EnvironmentVariable.ODataBaseURL + "Employees?$select=EMAILADDRESS&callback=?"; 

                string response = webClient.DownloadString(request);

                if (!string.IsNullOrEmpty(response))
                {

                    // Trimming strips the JSONP wrapper: a reply like ?([{"EMAILADDRESS":"x"}]);
                    // becomes [{"EMAILADDRESS":"x"}], which then parses as a JArray.
                    JArray jArray = JsonConvert.DeserializeObject<JArray>(response.TrimStart('?','(').TrimEnd(')',';'));
                    if (jArray == null)
                        return allEmployeesEmailList;
                    foreach (JToken jToken in jArray)
                    {
                        // An element that is not a JSON object makes this cast throw, which aborts
                        // the whole list and is logged by the caller's catch.
                        JObject item = (JObject)jToken;
                        if ((item == null))
                            continue;
                        // Entries without an EMAILADDRESS property are skipped rather than added
                        // as empty strings.
                        if (item.Property("EMAILADDRESS") != null)
                            allEmployeesEmailList.Add(item["EMAILADDRESS"].ToString());
                    }

                }
            }

            return allEmployeesEmailList;
        }

        #endregion
    }
}
