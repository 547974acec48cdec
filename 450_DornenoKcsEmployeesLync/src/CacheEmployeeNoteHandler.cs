/*
 * Builds a cache of employee notes on a repeating schedule. Each CacheEmployeeNoteRequest loads
 * every employee email address from the OData Employees feed and asks _lyncNote for each address's
 * note. The results go out on the bus as CacheEmployeeResponse messages of at most 100 entries.
 * Whatever happens, the handler defers a fresh request to itself, so a single request keeps the
 * cycle running. A request flagged as coming from startup also triggers a picture caching run.
 */
using log4net;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Rebus.Bus;
using System.Collections.Generic;
using System.Threading.Tasks;
using Dorneno.Kcs.Core.Global;
using System.Linq;
using Rebus.Handlers;
using System;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Employees.Messages;
using Dorneno.Kcs.Employees.Dtos;
using Dorneno.Kcs.Configuration;

namespace Dorneno.Kcs.Employees.Lync
{
    public class CacheEmployeeNoteHandler : IHandleMessages<CacheEmployeeNoteRequest>
    {
        readonly IBus _bus;
        private ILog _logger;
        /// <summary>
        /// Built lazily in Handle from HandlerSettings. With the transient handler registration in
        /// RebusHost, each message gets a new handler instance and so a new _lyncNote.
        /// </summary>
        private ILyncNote _lyncNote;

        public CacheEmployeeNoteHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(CacheEmployeeNoteHandler));
        }

        public IBus Bus
        {
            get { return _bus; }
        }

        public async Task Handle(CacheEmployeeNoteRequest message)
        {
            try
            {
                if (_lyncNote == null)
                {
                    _lyncNote = new LyncNote(HandlerSettings.Useruri,
                                             HandlerSettings.Serverfqdn,
                                             HandlerSettings.UserName,
                                             HandlerSettings.Password,
                                             HandlerSettings.UserDomain);
                }

                // An empty feed reply gives an empty list, so no batches are sent, but the finally
                // block still reschedules.
                List<string> employeeEmailList = GetAllEmployees();

                if (employeeEmailList.Any())
                {
                    List<EmployeeDto> employeeList = new List<EmployeeDto>();
                    // Counts every address attempted, including ones whose note lookup fails, so
                    // it can be compared with the list size to spot the last address.
                    int counter = 0;
                    foreach (var employeeEmail in employeeEmailList)
                    {
                        try
                        {
                            counter++;
                            var employeeNote = _lyncNote.GetNotes(employeeEmail);
                            employeeList.Add(new EmployeeDto
                            {
                                EmailAddress = employeeEmail,
                                Note = employeeNote
                            });
                            // Sends a full batch, or the remainder at the final address. With 250
                            // addresses, batches of 100, 100 and 50 go out at counts 100, 200 and
                            // 250; the list is cleared after each send so the next batch starts
                            // empty.
                            if (employeeList.Count == 100 || counter == employeeEmailList.Count)
                            {
                                await AldevikBus.Send(Bus, new CacheEmployeeResponse
                                {
                                    Employees = employeeList,
                                    CacheEmployeeDataType = CacheEmployeeDataType.LyncPhoneNumbersAndNotes,
                                });
                                employeeList.Clear();
                            }
                        }
                        catch (Exception ex)
                        {
                            _logger.Error("Error while fetching notes against employee " + employeeEmail);
                            _logger.Error(ex);
                            // A failing address is logged and skipped so the remaining employees
                            // are still processed.
                            continue;
                        }

                    }
                }

                _logger.DebugFormat("Defer CacheEmployeeNoteRequest message on {0} minute(s)", HandlerSettings.UpdateTimeInterval);
            }
            catch (Exception exc)
            {
                _logger.Error(exc);
            }
            finally
            {
                // Placed in finally so it runs even after failures. Only a startup request chains
                // to the picture handler, and the deferred request below is built without setting
                // CalledFromStartup.
                if (message.CalledFromStartup)
                {
                    _logger.Debug("Sending CacheEmployeePictureRequest");
                    await AldevikBus.Send(Bus, new CacheEmployeePictureRequest());
                }

                // Schedules the next run on this endpoint's own queue UpdateTimeInterval minutes
                // from now; this self-deferral is what makes the handler periodic.
                await Bus.DeferLocal(TimeSpan.FromMinutes(HandlerSettings.UpdateTimeInterval), new CacheEmployeeNoteRequest());
            }
        }

        private List<string> GetAllEmployees()
        {
            List<string> employeeEmailList = new List<string>();
            using (var client = new KcsWebClient())
            {
                // $select limits the reply to the email column, and callback=? makes the reply
                // JSONP-wrapped, which is unwrapped below.
                string url = ApplicationSettings.EnvironmentVariable.ODataBaseURL + "Employees?$select=EMAILADDRESS&callback=?";
                _logger.Debug("Url from GetAllEmployees " + url);
                var jsonString = client.DownloadString(url);

                if (!string.IsNullOrEmpty(jsonString))
                {
                    // Strips the JSONP wrapper, so a reply like ?([{"EMAILADDRESS":"a@b"}]);
                    // becomes [{"EMAILADDRESS":"a@b"}] before parsing.
                    JArray allEmployees = JsonConvert.DeserializeObject<JArray>(jsonString.TrimStart(new[] { '?', '(' }).TrimEnd(new[] { ')', ';' }));

                    if (allEmployees == null)
                    {
                        return employeeEmailList;
                    }

                    foreach (var emp in allEmployees)
                    {
                        var employeeJson = (JObject)emp;
                        // Records without an EMAILADDRESS property are left out.
                        if (employeeJson != null && employeeJson.Property("EMAILADDRESS") != null)
                        {
                            employeeEmailList.Add(employeeJson["EMAILADDRESS"].ToString());
                        }
                    }
                }
            }

            return employeeEmailList;
        }
    }
}
