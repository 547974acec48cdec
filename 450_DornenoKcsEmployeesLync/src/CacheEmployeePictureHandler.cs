/*
 * Rebuilds a folder of cached employee pictures on a schedule when HandlerSettings.EmployeePicture
 * is on. Each run deletes the previous *_LYNC.* files, loads all employees from the OData feed and
 * asks _lyncPicture for each email's photo URI. It then downloads each image and saves it under a
 * new GUID-based file name. The resulting entries go out on the bus in CacheEmployeeResponse
 * messages of up to 50. The finally block defers a new request to this endpoint, so the cycle
 * repeats whether or not the run succeeded; the note handler also sends this request after a
 * startup run.
 */
using Rebus.Bus;
using System.Threading.Tasks;
using Dorneno.Kcs.Core.Global;
using System.IO;
using System.Linq;
using Rebus.Handlers;
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Dorneno.Kcs.Core.Interfaces;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Employees.Messages;
using Dorneno.Kcs.Employees.Dtos;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.SupportClasses.AllHandlers;

namespace Dorneno.Kcs.Employees.Lync
{
    public class CacheEmployeePictureHandler : IHandleMessages<CacheEmployeePictureRequest>
    {
        readonly IBus _bus;
        /// <summary>
        /// Built lazily inside Handle. Because handlers are registered transient, each message gets
        /// a new instance and so a new _lyncPicture.
        /// </summary>
        ILyncPicture _lyncPicture;
        /// <summary>
        /// Created on the first download and reused for every later picture within the same handler
        /// instance.
        /// </summary>
        private IWebClient _webClient;
        private log4net.ILog _logger;


        public CacheEmployeePictureHandler(IBus bus)
        {
            _bus = bus;
            _logger = log4net.LogManager.GetLogger(typeof(CacheEmployeePictureHandler));
        }

        public IBus Bus
        {
            get { return _bus; }
        }

        public async Task Handle(CacheEmployeePictureRequest message)
        {
            try
            {
                if (HandlerSettings.EmployeePicture)
                {
                    // Runs before any download, so files saved in this run are kept; the pattern
                    // matches the names produced by GetEmployeePictureDownloadTicketId.
                    RemoveCachedEmployeesPictures();

                    List<EmployeeDto> employeeList = new List<EmployeeDto>();
                    if (_lyncPicture == null)
                    {
                        _lyncPicture = new LyncPicture(HandlerSettings.Useruri,
                                                       HandlerSettings.Serverfqdn,
                                                       HandlerSettings.UserName,
                                                       HandlerSettings.Password,
                                                       HandlerSettings.UserDomain);
                    }
                    var allEmployees = GetAllEmployees();

                    if (allEmployees.Any())
                    {
                        foreach (var employee in allEmployees)
                        {
                            try
                            {
                                var photouri = _lyncPicture.GetPicture(employee.EmailAddress);

                                _logger.Debug(string.Format("photo uri for user {0} is {1}", employee, photouri));

                                // Employees without a photo URI are left out of the response.
                                if (!string.IsNullOrEmpty(photouri))
                                {
                                    // The part before '@' is only checked for being non-empty and
                                    // used in logging. An address with no '@' yields the whole
                                    // address.
                                    string userName = employee.EmailAddress.Split('@')[0];
                                    _logger.Debug(string.Format("Downloading picture for user {0} and photo url is {1}", userName, photouri));
                                    // This call also stores the downloaded bytes in
                                    // employee.ImageContent, which is why ImageContent is read
                                    // from employee only after it. If the download fails, the
                                    // ticket is an empty string and the entry is still added.
                                    var ticketId = GetEmployeePictureDownloadTicketId(userName, photouri, employee);
                                    _logger.Debug(string.Format("download ticket id for user {0} is {1}", userName, ticketId));
                                    employeeList.Add(new EmployeeDto
                                    {
                                        PictureData = ticketId,
                                        ImageContent = employee.ImageContent,
                                        EmailAddress = employee.EmailAddress
                                    });
                                }
                            }
                            catch (Exception ex)
                            {
                                if (employee != null)
                                {
                                    _logger.Error("Error while processing pictures for employee mail " + employee.EmailAddress + " Error Details " + ex.Message);
                                }
                                continue;
                            }
                        }

                        // Nothing is sent when no employee had a photo URI.
                        if (employeeList.Any())
                            SendResponseInChunks(employeeList);
                    }
                }
                else
                {
                    _logger.Debug("Employee picture cache setting is OFF");
                }
            }
            catch (Exception exc)
            {
                _logger.Error(exc);
            }
            finally
            {
                // The next run time comes from AppConfigManager.GetScheduleTime applied to the
                // ScheduleTime setting, not from a fixed minute interval as in the note handler.
                await Bus.DeferLocal(AppConfigManager.GetScheduleTime(HandlerSettings.ScheduleTime), new CacheEmployeePictureRequest());
            }
        }

        private void RemoveCachedEmployeesPictures()
        {
            try
            {
                // An empty path setting or a missing folder skips deletion. Deletion errors are
                // logged and do not stop the caching run.
                var photoPath = ApplicationSettings.EnvironmentVariable.EmployeePictureCachePath;

                if (!string.IsNullOrEmpty(photoPath))
                {
                    if (Directory.Exists(photoPath))
                    {
                        // Only files whose name ends in _LYNC, with any extension, are removed;
                        // other files in the folder stay.
                        string[] files = Directory.GetFiles(photoPath, "*_LYNC.*");
                        foreach (string file in files)
                        {
                            File.Delete(file);
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                _logger.Error(exception);
            }
        }

        private void SendResponseInChunks(List<EmployeeDto> employeeList)
        {
            _logger.Debug(string.Format("Total employees found: {0} which have photo url", employeeList.Count));

            int processed = 0;

            if (employeeList.Count > 0)
            {
                int Total = employeeList.Count;
                while (processed != Total)
                {
                    // Takes 50 entries at a time, or the remainder when fewer are left, so 120
                    // entries go out as 50, 50 and 20. processed grows by each chunk's size until
                    // it equals Total, so the loop ends exactly at the end of the list.
                    List<EmployeeDto> chunckEmployee = (processed + 50 > Total) ? CacheEmployeePictureHandler.GetPartialList(processed, Total - processed, employeeList) : CacheEmployeePictureHandler.GetPartialList(processed, 50, employeeList);
                    processed += chunckEmployee.Count;
                    SendResponseMessage(chunckEmployee);
                }
            }
        }

        /// <summary>
        /// Returns the sublist from List<EmployeeDto>
        /// </summary>
        /// <param name="index">start index</param>
        /// <param name="count">number of entries to be added</param>
        /// <param name="sourceEmployeeDtoList">original list</param>
        /// <returns>List<EmployeeDto></returns>
        public static List<EmployeeDto> GetPartialList(int index, int count, List<EmployeeDto> sourceEmployeeDtoList)
        {
            // Copies entries from index through index + count - 1 in order. A range past the end
            // of the source throws ArgumentOutOfRangeException, which SendResponseInChunks avoids
            // by capping count at the remainder.
            List<EmployeeDto> targetSublistEmployeeDtoList = new List<EmployeeDto>();
            for (int i = index; i < index + count; i++)
            {
                targetSublistEmployeeDtoList.Add(sourceEmployeeDtoList[i]);
            }

            return targetSublistEmployeeDtoList;
        }

        private void SendResponseMessage(List<EmployeeDto> employeeList)
        {
            // The send is completed before returning, so batches go out in order; AldevikBus logs
            // a failed send.
            AldevikBus.Send(Bus, new CacheEmployeeResponse
            {
                Employees = employeeList,
                CacheEmployeeDataType = CacheEmployeeDataType.LyncPicture,
            }).GetAwaiter().GetResult();
        }

        private string GetEmployeePictureDownloadTicketId(string userName, string photoUri, EmployeeDto employee)
        {
            string downloadTicket = string.Empty;

            try
            {
                // Needs a non-empty user name and an absolute URI; otherwise nothing is downloaded
                // and an empty ticket is returned.
                if (!string.IsNullOrEmpty(userName) && Uri.TryCreate(photoUri, UriKind.Absolute, out Uri photoFQDN))
                {
                    Console.WriteLine("downloadUrlString - {0}", photoUri);
                    _logger.Debug(string.Format("downloadUrlString - {0}", photoUri));

                    if (_webClient == null)
                        _webClient = new Dorneno.Kcs.SupportClasses.AllHandlers.KcsWebClient();

                    byte[] fileAsByteArray = _webClient.DownloadData(photoUri);

                    if (fileAsByteArray != null)
                    {
                        if (employee != null)
                        {
                            employee.ImageContent = fileAsByteArray;
                            _logger.Debug("added the image content in imagecontent");
                        }

                        // A fresh GUID gives each picture its own file name, and the _LYNC suffix
                        // lets the next run's cleanup find it in the same cache folder it is saved
                        // to.
                        downloadTicket = Guid.NewGuid().ToString() + "_LYNC.jpg";
                        DownloadTicket.SaveFile(fileAsByteArray, downloadTicket, ApplicationSettings.EnvironmentVariable.EmployeePictureCachePath);
                    }
                }
            }
            catch (Exception ex)
            {
                // A download or save error is logged and becomes an empty ticket, so the employee
                // loop continues.
                _logger.Error(ex);
                downloadTicket = "";
            }

            _logger.Debug("Employee picture download ticket id generated : " + downloadTicket);
            return downloadTicket;
        }

        private IList<EmployeeDto> GetAllEmployees()
        {
            IList<EmployeeDto> employeeList = null;
            using (var client = new Dorneno.Kcs.Core.Global.KcsWebClient())
            {
                // There is no $select here: whole employee records are deserialized straight into
                // EmployeeDto after the same JSONP unwrapping.
                string url = ApplicationSettings.EnvironmentVariable.ODataBaseURL + "Employees?callback=?";
                _logger.Debug("Url from GetAllEmployees " + url);
                var jsonString = client.DownloadString(url);

                if (!string.IsNullOrEmpty(jsonString))
                {
                    employeeList = JsonConvert.DeserializeObject<EmployeeDto[]>(jsonString.TrimStart(new[] { '?', '(' }).TrimEnd(new[] { ')', ';' }));
                }
            }
            // Stays null when the reply is empty.
            return employeeList;
        }
    }
}
