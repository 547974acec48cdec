/*
 * Fetches free/busy data for a list of email addresses from a GroupWise SOAP binding and turns it
 * into per-employee lists of 15-minute availability slots. GetAvailability logs in through
 * GroupwiseInitConnection, copies the session string onto the shared binding, and hands addresses
 * in batches of up to 50 to GetAvailabilityData. GetAvailabilityData opens a free/busy session,
 * reads the result once, converts each user's blocks through GetAvaibilityDtoCollection and then
 * closes the session. When a batch is rejected with problem code 53505, CheckStatus strips the
 * rejected address from the batch and queues the rest in _remainingEmailAddressList.
 * GetAvailability retries that queue once after all batches have been sent.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Dorneno.Kcs.Availability.Dtos;
using Dorneno.Kcs.Core.Global;
using log4net;

namespace Dorneno.Kcs.Availability.GroupWise
{
    public class GroupWiseHelper : IDisposable
    {
        /// <summary>
        /// Static, so every helper instance shares one binding and the session string set on it.
        /// This includes the throwaway instance GroupwiseInitConnection creates for login.
        /// </summary>
        private static GroupWiseBinding _binding;
        /// <summary>
        /// Static, but reassigned by each constructor call, so all instances log through the same
        /// logger.
        /// </summary>
        private static ILog _logger;

        /// <summary>
        /// Step in minutes between slot starts. Each slot's end is added separately as a literal
        /// 15.
        /// </summary>
        private const int TIME_INTERVAL = 15;

        // Hold the emails of the ignored invalid email address.
        private List<string> _failedEmailAddressList = new List<string>();

        // Hold the emails of the remaining valid email address.
        private List<string> _remainingEmailAddressList = new List<string>();
        public GroupWiseHelper()
        {
            _logger = LogManager.GetLogger(typeof(GroupWiseHelper));
        }
        /// <summary>
        /// Gets the binding used to send requests to Groupwise 
        /// </summary>
        public GroupWiseBinding Binding
        {
            get
            {
                // Built lazily on first access with the configured URL and never rebuilt, so a
                // later change to the URL setting does not reach an existing binding.
                if (_binding == null)
                {
                    _binding = new GroupWiseBinding
                    {
                        Url = HandlerSettings.Url,
                    };
                }

                return _binding;
            }
        }

        /// <summary>
        /// Gets the avaibility of the given employee regarding the start and end date
        /// </summary>
        /// <param name="employeeEmailList"></param>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        /// <returns>The availability of the given employee in GroupWise</returns>
        public List<EmployeeAvailabilityDto> GetAvailability(List<string> employeeEmailList, DateTime startDate, DateTime endDate)
        {
            List<EmployeeAvailabilityDto> employeeAvailabilityDtoList = new List<EmployeeAvailabilityDto>();
            List<EmployeeAvailabilityDto> tempEmployeeAvailabilityDtoList = new List<EmployeeAvailabilityDto>();
            // Cleared at the start so addresses queued by an earlier call on this instance are not
            // retried again. _failedEmailAddressList is not cleared here and keeps every rejected
            // address across calls.
            _remainingEmailAddressList.Clear();
            GroupwiseInitConnection groupwiseInitConnection = new GroupwiseInitConnection();
            // GroupwiseInitConnection caches the login response statically, so after the first
            // successful call this returns the same session without logging in again.
            var currentResponse = groupwiseInitConnection.AuthenticationLoginConnection(HandlerSettings.LogOnName,
                HandlerSettings.Password);

            // When login gives no response, nothing is requested and an empty list is returned.
            if (currentResponse != null)
            {
                _logger.Debug("login response from group wise");
                // The session is attached only when the login status lists no problems. Otherwise
                // the batches below still run with whatever session the binding already holds.
                if (CheckStatus(currentResponse.status, "Login"))
                {
                    Binding.session = new @string();
                    Binding.session.Text = new string[1];
                    Binding.session.Text[0] = currentResponse.session;
                }
                // Set the required maximum number of email address to fetch the availability from the group wise.
                List<string> tempEmailAddressList = new List<string>();
                _logger.Debug("No. of Employees Availability needs to be fetched " + employeeEmailList.Count);

                foreach (var employeeEmailAddress in employeeEmailList)
                {
                    tempEmailAddressList.Add(employeeEmailAddress);

                    // A batch is sent when it reaches 50 addresses or when the current address
                    // equals the last one in the list. Example: 120 addresses give batches of 50,
                    // 50 and 20. Because the test compares values, an earlier duplicate of the
                    // last address also sends the batch at that point.
                    if (tempEmailAddressList.Count == 50 || (employeeEmailList[employeeEmailList.Count - 1] == employeeEmailAddress))
                    {
                        _logger.Debug("No. of Employee whose availability needs to be fetched " + tempEmailAddressList.Count);
                        // CheckStatus may remove a rejected address from tempEmailAddressList
                        // during this call. The foreach walks employeeEmailList, so that change
                        // does not disturb the loop.
                        tempEmployeeAvailabilityDtoList = GetAvailabilityData(tempEmailAddressList, startDate, endDate);
                        if (tempEmployeeAvailabilityDtoList != null && tempEmployeeAvailabilityDtoList.Count > 0)
                        {
                            _logger.Debug("Response came successfully for employee list count " + tempEmployeeAvailabilityDtoList.Count);
                            employeeAvailabilityDtoList.AddRange(tempEmployeeAvailabilityDtoList);
                        }
                        else
                        {
                            _logger.Debug("Null response for employees availalbility ");
                        }
                        // Cleared in place after each send so the next batch starts empty.
                        // CheckStatus has already copied any retry addresses into
                        // _remainingEmailAddressList.
                        tempEmailAddressList.Clear();
                    }
                }
                // Addresses that shared a batch with a rejected address are retried once, all in a
                // single request. That request is not split, so it can hold more than 50
                // addresses.
                if (_remainingEmailAddressList != null && _remainingEmailAddressList.Count > 0)
                {
                    _logger.Debug("Searching for remaining availablity for " + _remainingEmailAddressList.Count + " Email addresses");
                    // The queue is copied and cleared before the retry. If the retry is rejected
                    // again, CheckStatus refills a fresh queue instead of adding to the list being
                    // sent, and that refilled queue is not retried.
                    List<string> retryEmailAddressList = new List<string>(_remainingEmailAddressList);
                    _remainingEmailAddressList.Clear();
                    tempEmployeeAvailabilityDtoList = GetAvailabilityData(retryEmailAddressList, startDate, endDate);
                    if (tempEmployeeAvailabilityDtoList != null && tempEmployeeAvailabilityDtoList != null)
                    {
                        _logger.Debug("Response came successfully for employee list count " + tempEmployeeAvailabilityDtoList.Count);
                        employeeAvailabilityDtoList.AddRange(tempEmployeeAvailabilityDtoList);
                    }
                }
            }
            _logger.Debug("Returning Final Count of Employees Availability " + employeeAvailabilityDtoList.Count);
            return employeeAvailabilityDtoList;
        }

        /// <summary>
        /// Sends one free/busy session request covering whole days, from midnight of startDate to
        /// 23:59:59 of endDate, then fetches and converts the result. Returns an empty list when
        /// any step gives no response or reports a problem status.
        /// </summary>
        public List<EmployeeAvailabilityDto> GetAvailabilityData(List<string> employeeEmailList, DateTime startDate, DateTime endDate)
        {
            List<EmployeeAvailabilityDto> employeeAvailabilityDtoList = new List<EmployeeAvailabilityDto>();
            // Example: 10:30 on 3 March and 09:00 on 4 March become 3 March 00:00:00 and 4 March
            // 23:59:59. The rebuilt values have Unspecified kind.
            startDate = new DateTime(startDate.Year, startDate.Month, startDate.Day, 0, 0, 0);
            endDate = new DateTime(endDate.Year, endDate.Month, endDate.Day, 23, 59, 59);

            var startRequest = new startFreeBusySessionRequest();
            startRequest.startDate = startDate;
            startRequest.endDate = endDate;
            // The array is sized for every address, but only non-empty addresses are written,
            // packed from index 0. Each empty address leaves one null entry at the end.
            startRequest.users = new NameAndEmail[employeeEmailList.Count];
            int i = 0;
            foreach (var employeeEmailAddress in employeeEmailList)
            {
                if (!string.IsNullOrEmpty(employeeEmailAddress))
                {
                    startRequest.users[i] = new NameAndEmail();
                    startRequest.users[i].email = employeeEmailAddress;
                    _logger.Debug("email address is " + employeeEmailAddress + " " + startRequest.users[i].email);
                    i++;
                }
                else
                {
                    _logger.Debug("null email address for employee email : " + employeeEmailAddress);
                }

                _logger.Debug("Final No. of emails available " + i);
            }

            var startResponse = Binding.startFreeBusySessionRequest(startRequest);

            if (startResponse == null)
                return employeeAvailabilityDtoList;

            // Passing the batch lets CheckStatus remove rejected addresses from it and queue the
            // others for retry. Any problem at all makes this batch return an empty list.
            if (CheckStatus(startResponse.status, "StartFreeBusySessionRequest", employeeEmailList))
            {
                var sessionId = startResponse.freeBusySessionId;
                var u = new getFreeBusyRequest();
                // The session id is an int in the start response but is sent as an
                // invariant-culture string in the get request.
                u.freeBusySessionId = sessionId.ToString(CultureInfo.InvariantCulture);

                // A single get is issued. The outstanding count in freeBusyStats is only logged,
                // and the result is used as returned, without waiting for pending users.
                var getResponse = Binding.getFreeBusyRequest(u);

                if (getResponse != null && CheckStatus(getResponse.status, "GetFreeBusyRequest"))
                {
                    if (getResponse.freeBusyStats != null)
                    {
                        _logger.Debug("Freebusy stats: outstanding [" + getResponse.freeBusyStats.outstanding + "] - responded [" + getResponse.freeBusyStats.responded +
                            "] - total [" + getResponse.freeBusyStats.total + "]");
                    }
                    if (getResponse.freeBusyInfo != null && getResponse.freeBusyInfo.Length > 0)
                    {
                        for (int index = 0; index < getResponse.freeBusyInfo.Length; index++)
                        {
                            _logger.Debug("Found free busy info for " + getResponse.freeBusyInfo[index].displayName + " (" + getResponse.freeBusyInfo[index].email + ")");

                            // Users without blocks get no entry at all, rather than an
                            // all-available one.
                            if (getResponse.freeBusyInfo[index].blocks != null)
                            {
                                List<AvailabilityDto> availabilityDtoCollection = GetAvaibilityDtoCollection(getResponse.freeBusyInfo[index], startDate, endDate);
                                _logger.Debug("employee email address from free response " + getResponse.freeBusyInfo[index].email);
                                if (!string.IsNullOrEmpty(getResponse.freeBusyInfo[index].email))
                                {
                                    // Entries whose email is not in the batch are dropped. The
                                    // string comparison is exact and case-sensitive.
                                    if (!employeeEmailList.Contains(getResponse.freeBusyInfo[index].email))
                                    {
                                        continue;
                                    }
                                    _logger.Debug("Recored availibility for " + getResponse.freeBusyInfo[index].email);
                                    // Id and EmployeeId are both set to the email address. The
                                    // availability type is read from configuration for each user.
                                    var employeeAvailabilityDto = new EmployeeAvailabilityDto
                                    {
                                        Id = getResponse.freeBusyInfo[index].email,
                                        EmployeeId = getResponse.freeBusyInfo[index].email,
                                        ObjectSource = "Dorneno.Kcs.Availability.GroupWise",
                                        AvailabilityCollection = new List<AvailabilityCollectionDto>
                                        {
                                            new AvailabilityCollectionDto
                                            {
                                                AvailabilityType = HandlerSettings.AvailabilityType,
                                                Availability = availabilityDtoCollection,
                                                ObjectSource = "Dorneno.Kcs.Availability.GroupWise"
                                            }
                                        }
                                    };
                                    _logger.Debug("Groupwise employees " + employeeAvailabilityDto.ObjectSource);
                                    employeeAvailabilityDtoList.Add(employeeAvailabilityDto);
                                }
                                
                            }
                        }
                    }
                    else
                    {
                        _logger.Warn("getResponse is empty, returning empty availability");
                    }

                }

                // The session is closed whether or not the get request succeeded.
                CloseFreeBusySession(sessionId, startResponse.status);
            }
            else
            {
                _logger.Debug("startResponse is empty ..... Got Empty Availability");
            }

            return employeeAvailabilityDtoList;
        }

        

        /// <summary>
        /// The close outcome is only logged and never reported to the caller.
        /// </summary>
        private void CloseFreeBusySession(int sessionId, Status status)
        {
            var closeRequest = new closeFreeBusySessionRequest();
            closeRequest.freeBusySessionId = sessionId;

            var closeResponse = Binding.closeFreeBusySessionRequest(closeRequest);

            if (closeResponse != null)
            {
                // This checks the close response's status.
                if (CheckStatus(closeResponse.status, "CloseFreeBusySessionRequest"))
                {
                    _logger.Debug("Fetching availability succesful");
                }
            }
            else
            {
                _logger.Warn("closeResponse is empty, session might remain open on the server");
            }
        }

        /// <summary>
        /// Maps each GroupWise block to a slot in local time, Available only for AcceptLevel.open
        /// and Busy for every other level, then resamples onto the 15-minute grid. The
        /// all-available fallback below runs only when the grid comes back empty.
        /// </summary>
        private List<AvailabilityDto> GetAvaibilityDtoCollection(FreeBusyInfo freeBusyInfo, DateTime startDate, DateTime endDate)
        {
            List<AvailabilityDto> availabilityDtoCollection = new List<AvailabilityDto>();

            foreach (FreeBusyBlock freeBusyBlock in freeBusyInfo.blocks)
            {
                var availabilityDto = new AvailabilityDto();

                // ToLocalTime treats a value of Unspecified kind as UTC.
                availabilityDto.StartDate = freeBusyBlock.startDate.ToLocalTime();

                availabilityDto.EndDate = freeBusyBlock.endDate.ToLocalTime();
                if (freeBusyBlock.acceptLevel == AcceptLevel.open)
                {
                    availabilityDto.FreeBusyStatus = FreeBusyStatus.Available;
                }
                else
                {
                    availabilityDto.FreeBusyStatus = FreeBusyStatus.Busy;
                }


                availabilityDtoCollection.Add(availabilityDto);
            }

            availabilityDtoCollection = ConvertInto15MinuteBlocks(startDate, endDate, availabilityDtoCollection);
            if (availabilityDtoCollection == null || availabilityDtoCollection.Count == 0)
            {
                _logger.Debug("List is null or empty, generating available list");
                // When both dates fall on the same day, the end moves one day later so the
                // fallback spans one day instead of zero. Example: 3 March to 3 March 23:59:59
                // becomes 3 March to 4 March, giving 96 slots.
                if (DateTime.Compare(startDate.Date, endDate.Date) == 0)
                {
                    endDate = endDate.AddDays(1);
                }
                availabilityDtoCollection = GetAvailabilityDtoList(startDate.Date, endDate.Date);
            }
            return availabilityDtoCollection;
        }

        /// <summary>
        /// Returns true only when the status lists no problems; any problem, of any code, returns
        /// false. For code 53505 it moves the problem element from the given list into
        /// _failedEmailAddressList. It then appends every address still in the list to
        /// _remainingEmailAddressList for retry.
        /// </summary>
        private bool CheckStatus(Status status, string operation, List<string> employeeEmailContentList = null)
        {
            bool isSpecificProblemPresent = false;
            _logger.Debug("Status code for operation " + operation + ": " + status.code + " - Description: " + status.description + " - Info: " + status.info);

            if (status.problems != null && status.problems.Length > 0)
            {
                _logger.Debug("Status problems in operation " + operation);

                foreach (var problem in status.problems)
                {
                    if (problem != null)
                    {
                        // Only this code triggers removal and the retry queue. Problems with other
                        // codes are just logged.
                        if (problem.code == 53505)
                        {
                            isSpecificProblemPresent = true;
                            // Remove the invalid email content from the email address list.
                            if (employeeEmailContentList != null && employeeEmailContentList.Count > 0)
                            {
                                // Only an exact match is removed, and Remove deletes only the
                                // first occurrence of a duplicated address.
                                if (employeeEmailContentList.Contains(problem.element))
                                {
                                    employeeEmailContentList.Remove(problem.element);
                                    //Adding the removed element in a seperate collection so that qworkers do not break
                                    _failedEmailAddressList.Add(problem.element);
                                }
                            }
                        }
                        _logger.Debug("Problem code: [" + problem.code + "] - Description [" + problem.description + "] - Element [" + problem.element + "]");
                    }
                }
                if (isSpecificProblemPresent)
                {
                    employeeEmailContentList.ForEach(s => { _remainingEmailAddressList.Add(s); });
                }
                return false;
            }

            return true;
        }

        /// <summary>
        /// Builds a fixed grid of consecutive 15-minute slots from startDate and sets each slot's
        /// status from the GroupWise blocks. Each day gives 96 slots. The day count is the span's
        /// whole days plus one, or one when the span is under a day. Example: 3 March 00:00:00 to 4
        /// March 23:59:59 spans one whole day, so days is 2 and 192 slots run up to 5 March 00:00.
        /// </summary>
        private List<AvailabilityDto> ConvertInto15MinuteBlocks(DateTime startDate, DateTime endDate, List<AvailabilityDto> blocksFromGroupwise)
        {
            // Only the Kind changes to Local; the clock values are kept, not converted. Slots
            // built by adding to these values inherit Local kind.
            startDate = new DateTime(startDate.Year, startDate.Month, startDate.Day, startDate.Hour, startDate.Minute, startDate.Second, startDate.Millisecond, DateTimeKind.Local);
            endDate = new DateTime(endDate.Year, endDate.Month, endDate.Day, endDate.Hour, endDate.Minute, endDate.Second, endDate.Millisecond, DateTimeKind.Local);
            
            _logger.Debug("ConvertInto15MinuteBlocks - startdate[" + startDate + "] enddate [" + endDate + "]");
            
            List<AvailabilityDto> availabilityDtoCollection = new List<AvailabilityDto>();
            AvailabilityDto availabilityDto;

            int days = (endDate-startDate).Days;
            if (days == 0) days = 1;
            else
                days += 1;
            int numberOfBlocks = 4 * (24 * days);

            for (int n = 0; n < numberOfBlocks; n++)
            {
                availabilityDto = new AvailabilityDto();
                availabilityDto.StartDate = startDate.Add(TimeSpan.FromMinutes(n * TIME_INTERVAL));
                availabilityDto.EndDate = availabilityDto.StartDate.Value.AddMinutes(15);

                SetAvailabilityAndStatus(blocksFromGroupwise, availabilityDto);

                availabilityDtoCollection.Add(availabilityDto);
            }

            if (availabilityDtoCollection != null)
                _logger.Debug("ConvertInto15MinuteBlocks - returning [" + availabilityDtoCollection.Count + "] slots");
            return availabilityDtoCollection;
        }

        /// <summary>
        /// A slot that is even partly covered by a busy block is Busy. Otherwise it takes the
        /// status of the first block that fully covers it, and stays Available when none does.
        /// </summary>
        private void SetAvailabilityAndStatus(List<AvailabilityDto> blocksFromGroupwise, AvailabilityDto dtoToSet)
        {
            //because we don't know the upperlevel yet.
            dtoToSet.FreeBusyStatus = FreeBusyStatus.Available;

            foreach (var busySlot in blocksFromGroupwise)
            {
                // The overlap test is strict at both ends, so a busy block that only touches a
                // slot boundary does not mark the slot. Example: a busy block from 09:00 to 09:30
                // marks the 09:00 and 09:15 slots but not 08:45 or 09:30.
                if (busySlot.FreeBusyStatus == FreeBusyStatus.Busy && busySlot.StartDate < dtoToSet.EndDate && busySlot.EndDate > dtoToSet.StartDate)
                {
                    dtoToSet.FreeBusyStatus = FreeBusyStatus.Busy;

                    return;
                }
            }

            foreach (var avaiSlot in blocksFromGroupwise)
            {
                if (avaiSlot.StartDate <= dtoToSet.StartDate && avaiSlot.EndDate >= dtoToSet.EndDate)
                {
                    dtoToSet.FreeBusyStatus = avaiSlot.FreeBusyStatus;

                    return;
                }
            }
        }

        /// <summary>
        /// Builds an all-Available grid from midnight of startDate with 96 slots per whole day
        /// between the dates. When both dates are the same day the count is zero and the list is
        /// empty, which is why the caller first moves the end a day ahead.
        /// </summary>
        private List<AvailabilityDto> GetAvailabilityDtoList(DateTime startDate, DateTime endDate)
        {
            List<AvailabilityDto> availabilityDtoList = new List<AvailabilityDto>();
            int days = (endDate - startDate).Days;
            int numberOfBlocks = 4 * (24 * days);
            startDate = startDate.Date;
            for (int n = 0; n < numberOfBlocks; n++)
            {
                AvailabilityDto availabilityDto = new AvailabilityDto();

                availabilityDto.StartDate = startDate.Add(TimeSpan.FromMinutes(n * TIME_INTERVAL));
                availabilityDto.EndDate = availabilityDto.StartDate.Value.AddMinutes(15);

                availabilityDto.FreeBusyStatus = FreeBusyStatus.Available;

                availabilityDtoList.Add(availabilityDto);
            }
            return availabilityDtoList;
        }

        /// <summary>
        /// Releases nothing. The static binding and the cached login stay in place for later
        /// instances.
        /// </summary>
        public void Dispose()
        {
            GC.SuppressFinalize(this);
        }
    }

}
