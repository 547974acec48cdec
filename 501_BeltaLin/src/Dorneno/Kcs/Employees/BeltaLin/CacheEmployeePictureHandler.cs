/*
 * Rebuilds a cache of employee pictures on a repeating schedule. Each run deletes the previously
 * cached "_D5" files and fetches the employee list from an OData endpoint as a callback-wrapped
 * JSON string. It then has PictureDownloader save each employee's picture under a new file name
 * and sends file names with email addresses over the bus in messages of at most 25 entries. The
 * finally block defers a new request to this same handler, so after StartupClass sends the first
 * request the job keeps repeating. Exceptions inside the run are logged and not rethrown, so a
 * failed run waits for the next scheduled one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using log4net;
using Newtonsoft.Json;
using Rebus.Bus;
using Rebus.Handlers;
using Dorneno.Kcs.Employees.Dtos;
using Dorneno.Kcs.Employees.Messages;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Configuration;
using System.IO;
using Dorneno.Kcs.Core.Messages;

namespace Dorneno.Kcs.Employees.BeltaLin
{
    public sealed class CacheEmployeePictureHandler : IHandleMessages<CacheEmployeePictureRequest>
    {
        private readonly IBus _bus;
        private ILog _logger;

        public IBus Bus
        {
            get { return _bus; }
        }
        public CacheEmployeePictureHandler(IBus bus)
        {
            this._bus = bus;
            _logger = LogManager.GetLogger(typeof(CacheEmployeePictureHandler));                        
        }

        public async Task Handle(CacheEmployeePictureRequest message)
        {
            try
            {
                // The old files are removed before any download, so only this run's pictures
                // remain; new files get fresh GUID names and cannot clash with the ones being
                // deleted.
                RemoveCachedEmployeesPictures();
                List<EmployeeDto> employeeList = new List<EmployeeDto>();
                IList<EmployeeDto> employeesList = GetAllEmployees();

                if (employeesList != null && employeesList.Any())
                {
                    _logger.Debug($"Fetching picture for {employeesList.Count} employees");
                    foreach (var employee in employeesList)
                    {
                        // Yields an empty string when the employee has no logon name, the download
                        // is empty or anything fails, so those employees are simply left out of
                        // the response.
                        string employeePictureFileName = PictureDownloader.GetEmployeePictureDownloadTicketId(employee);
                        _logger.Debug(string.Format("download ticket id for user is {0}", employeePictureFileName));
                        if (!string.IsNullOrEmpty(employeePictureFileName))
                        {
                            // PictureData carries the cache file name, not image bytes; only the
                            // email address and file name travel on the bus.
                            employeeList.Add(new EmployeeDto { PictureData = employeePictureFileName, EmailAddress = employee.EmailAddress });
                        }
                    }

                    if (employeeList.Any())
                    {
                        SendResponseInChunks(employeeList);
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
            finally
            {
                // Placed in finally so the next run is scheduled even after an exception; without
                // it a single failure would end the repeating cycle.
                await Bus.DeferLocal(AppConfigManager.GetScheduleTime(HandlerSettings.ScheduleTime), new CacheEmployeePictureRequest());
            }
        }

        private IList<EmployeeDto> GetAllEmployees()
        {
            IList<EmployeeDto> employees = null;
            using (var kcsWebClient = new KcsWebClient())
            {
                string url = ApplicationSettings.EnvironmentVariable.ODataBaseURL + "Employees?callback=?";
                _logger.Debug("Url from GetAllEmployees " + url);
                string response = kcsWebClient.DownloadString(url);
                if (!string.IsNullOrEmpty(response))
                {
                    // The "callback=?" query makes the service wrap the array, e.g. "?([...]);";
                    // trimming leading '?' and '(' and trailing ')' and ';' leaves "[...]" for
                    // JSON parsing. An empty response leaves the result null, which the caller
                    // checks.
                    employees = JsonConvert.DeserializeObject<EmployeeDto[]>(response.TrimStart(new char[] { '?', '(' })
                                         .TrimEnd(new char[] { ')', ';' }));
                }
            }
            return employees;
        }

        private void SendResponseInChunks(List<EmployeeDto> employeeList)
        {
            _logger.Debug($"Total employees found: {employeeList.Count} which have photo");
            int index = 0;
            if (employeeList.Count > 0)
            {
                int chunkSize = 25;
                int totalCount = employeeList.Count;
                if (totalCount > chunkSize)
                {
                    while (index != totalCount)
                    {
                        // Example with 60 entries: chunks of 25 and 25, then 50+25 > 60 gives
                        // 60-50 = 10; index then equals totalCount and the loop stops.
                        List<EmployeeDto> partialList = index + chunkSize > totalCount ? GetPartialList(index, totalCount - index, employeeList) : GetPartialList(index, chunkSize, employeeList);
                        index = index + partialList.Count;
                        SendResponseMessage(partialList);
                    }
                }
                else
                {
                    SendResponseMessage(employeeList);
                }
            }
        }

        /// <summary>
        /// Copies count entries starting at index; index + count must not exceed the source size or
        /// the indexer throws.
        /// </summary>
        public static List<EmployeeDto> GetPartialList(int index, int count, List<EmployeeDto> sourceEmployeeDtoList)
        {
            List<EmployeeDto> partialEmployeeDtoList = new List<EmployeeDto>();
            for (int i = index; i < index + count; i++)
                partialEmployeeDtoList.Add(sourceEmployeeDtoList[i]);
            return partialEmployeeDtoList;
        }

        private void SendResponseMessage(List<EmployeeDto> employeeList)
        {
            AldevikBus.Send(Bus, new CacheEmployeeResponse { Employees = employeeList, CacheEmployeeDataType = CacheEmployeeDataType.PictureData });
        }

        private void RemoveCachedEmployeesPictures()
        {
            try
            {
                // Delete all the picture from cache
                var filePath = ApplicationSettings.EnvironmentVariable.EmployeePictureCachePath;
                if (!string.IsNullOrEmpty(filePath) && Directory.Exists(filePath))
                {
                    // The pattern matches the GUID + "_D5.jpg" names PictureDownloader creates, so
                    // other files in the folder are kept; errors are logged and swallowed so a
                    // failed cleanup does not stop the refresh.
                    var listFiles = Directory.GetFiles(filePath, "*_D5.*");
                    if (listFiles.Any())
                    {
                        foreach (var fileName in listFiles)
                        {
                            File.Delete(fileName);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
        }
    }
}
