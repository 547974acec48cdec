/*
 * Builds per-employee availability timelines of 15-minute slots from clock bookings held in a SQL
 * database. GetAvailability resolves the connection and the date window. GetPresence runs one
 * query for bookings inside the window and a second for the latest booking of employees who had
 * none. GetAvailabilityList turns matching rows into a time-to-code dictionary, and
 * GetAvailabilityDtoList walks the slots, mapping codes to free/busy statuses and carrying each
 * status forward until the next booking. The connection is kept in a field, created on first use
 * when none was passed, and closed again after each GetPresence call.
 */
using log4net;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using Dorneno.Kcs.Availability.Dtos;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Exceptions;

namespace Dorneno.Kcs.Availability.Norrevia
{
    /// <summary>
    /// Provides the methods to fetch availability information
    /// </summary>
    class NorreviaAvailabilityHelper
    {
        #region Private variables
        private IDbConnection _connection;
        private ILog _logger;
        private const string
Presencequery = "SELECT T.BOEKSOORT, T.STARTTIJDSTIP, S.EMAILADRES FROM KPOTBOEK T, STAMGEGEVENS S WHERE S.SLEUTEL=T.SLEUTEL AND S.EMAILADRES IN ('@EMAIL') AND REGSOORT='T' AND STARTTIJDSTIP >= @STARTDATE AND STARTTIJDSTIP < @ENDDATE ORDER BY STARTTIJDSTIP";

        /// <summary>
        /// Returns, per email, the booking rows at that employee's latest STARTTIJDSTIP regardless
        /// of date, giving the last known state for employees with no booking in the requested
        /// window; it has no date placeholders.
        /// </summary>
        private const string NotFoundPresencequery = "SELECT T.BOEKSOORT, T.STARTTIJDSTIP, S.EMAILADRES FROM KPOTBOEK T, STAMGEGEVENS S,(SELECT MAX(T.STARTTIJDSTIP) as STARTDATE, S.EMAILADRES  FROM KPOTBOEK T, STAMGEGEVENS S WHERE S.SLEUTEL=T.SLEUTEL AND S.EMAILADRES IN ('@EMAIL') AND T.REGSOORT='T' GROUP BY S.EMAILADRES)AS R WHERE R.STARTDATE = T.STARTTIJDSTIP AND R.EMAILADRES = S.EMAILADRES";

        /// <summary>
        /// GetAvailabilityDtoList matches booking codes against these lists case-sensitively:
        /// clock-in codes map to WorkingElsewhere, clock-out codes to Free, the sick code to
        /// OutOfOffice and the work-visit code to AwayFromWork, and any other code falls back to
        /// WorkingElsewhere.
        /// </summary>
        private readonly List<string> _clockedInStyleList = new List<string> { "k", "kp", "kl", "kv" };
        private readonly List<string> _clockedOutStyleList = new List<string> { "MV", "VK", "Gp", "SV", "MS", "AB", "OU", "RD", "CO", "BV", "Gv", "Gl", "G", "Dk" };
        private readonly List<string> _sickStyleList = new List<string> { "ZK" };
        private readonly List<string> _workVisitStyleList = new List<string> { "Dg" };

        #endregion
        #region Constructors
        public NorreviaAvailabilityHelper()
        {
            _logger = LogManager.GetLogger(typeof(NorreviaAvailabilityHelper));
        }

        /// <summary>
        /// A connection passed here is used as is; with null, GetAvailability creates a
        /// SqlConnection on its first call.
        /// </summary>
        public NorreviaAvailabilityHelper(IDbConnection connection)
        {
            _connection = connection;
            _logger = LogManager.GetLogger(typeof(NorreviaAvailabilityHelper));
        }
        #endregion

        #region Public methods
        /// <summary>
        /// Fetches the current day availability of a specific list of employees
        /// </summary>
        /// <param name="employeeEmailList"></param>
        /// <returns></returns>
        public List<EmployeeAvailabilityDto> GetAvailability(List<string> employeeEmailList)
        {
            //. Fetch current day availability
            return GetAvailability(employeeEmailList, DateTime.Now, DateTime.Now.Add(TimeSpan.FromDays(1)));
        }


        /// <summary>
        /// Fetches the availability of a specific list of employees from start date to end date
        /// </summary>
        /// <param name="employeeEmailList"></param>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        /// <returns></returns>
        public List<EmployeeAvailabilityDto> GetAvailability(List<string> employeeEmailList, DateTime startDate, DateTime endDate)
        {
            List<EmployeeAvailabilityDto> employeeAvailabilityList;
            var systemConnectionString = HandlerSettings.ConnectionString;
            // Both ends are cut to dates before querying, so the one-argument overload's
            // now-to-now-plus-one-day range becomes today's midnight to tomorrow's midnight. When
            // both ends fall on the same date, the end moves a day forward: 09:00 to 17:00 on one
            // day queries that whole day instead of an empty range.
            if(DateTime.Compare(startDate.Date, endDate.Date) == 0)
            {
                //. If start date and end date are same, fetch data for the complete day
                endDate = endDate.AddDays(1);
            }
            // The email list must not be null, since its Count is read here before any query runs.
            _logger.Debug("Finding availability for " + employeeEmailList.Count + " employees");
            // An empty connection string raises a BusinessException with the code shown, and no
            // query runs.
            if (!String.IsNullOrEmpty(systemConnectionString))
            {
                // The connection is created once per helper instance and reused, keeping the
                // connection string that was current at that first call.
                if (_connection == null)
                {
                    _connection = new SqlConnection(systemConnectionString);
                }

                //. Fetch free busy data
                employeeAvailabilityList = GetPresence(employeeEmailList, startDate.Date, endDate.Date);

            }
            else
            {
                throw new BusinessException("CE15056");
            }

            return employeeAvailabilityList;
        }

        #endregion

        #region Private methods
        /// <summary>
        /// Fetches the Employee's presence availability
        /// </summary>
        /// <param name="employeeEmailList"></param>
        /// <returns></returns>
        private List<EmployeeAvailabilityDto> GetPresence(List<string> employeeEmailList, DateTime startDate, DateTime endDate)
        {
            List<EmployeeAvailabilityDto> availabilityList = new List<EmployeeAvailabilityDto>();
            IDataReader dataReader = null;
            // The outer try only guarantees cleanup: a failure opening the connection or running
            // the first query propagates to the caller, while failures while building results are
            // logged by the inner catch and the entries added so far are returned.
            try
            {
                if (_connection != null)
                {
                    // Opened only when closed; the finally block closes it again when this method
                    // finishes.
                    if (_connection.State == ConnectionState.Closed)
                    {
                        _connection.Open();
                    }
                    var cmd = GetAvailabilityCommand(Presencequery, employeeEmailList, startDate, endDate);
                    dataReader = cmd.ExecuteReader();
                    if (dataReader != null)
                    {
                        try
                        {
                            List<AvailabilityDto> availability = null;
                            List<string> notFoundUsers = new List<string>();
                            var dataTable = new System.Data.DataTable("Presence");
                            dataTable.Load(dataReader);
                            _logger.Debug("Total " + dataTable.Rows.Count + " records fetched from Norrevia database for current date");
                            // Employees with rows in the window come first in the result, in input
                            // order, and a duplicate email that has rows appears once per
                            // occurrence.
                            foreach (var employee in employeeEmailList)
                            {
                                // Single quotes are doubled because the email is embedded as a
                                // string literal in a DataTable filter expression.
                                var selectedRows = dataTable.Select("EMAILADRES = '" + employee?.Replace("'", "''") + "'");
                                if (selectedRows.Any())
                                {
                                    _logger.Debug("Fetching availability for [" + employee + "]");
                                    availability = GetAvailabilityList(selectedRows, startDate, endDate);
                                    EmployeeAvailabilityDto employeeAvailability = GetEmployeeAvailability(employee, availability);
                                    availabilityList.Add(employeeAvailability);
                                }
                                else
                                {
                                    // Employees without rows in the window are collected once each
                                    // for the fallback query.
                                    if (!notFoundUsers.Contains(employee))
                                    {
                                        notFoundUsers.Add(employee);
                                    }
                                }
                            }
                            if (notFoundUsers.Count > 0)
                            {
                                // The first reader is closed before the same connection runs a
                                // second command, since an open reader blocks other commands on a
                                // SqlConnection unless multiple active result sets are enabled.
                                if (!dataReader.IsClosed)
                                {
                                    dataReader.Close();
                                }
                                cmd = GetAvailabilityCommand(NotFoundPresencequery, notFoundUsers);
                                dataReader = cmd.ExecuteReader();
                                if (dataReader != null)
                                {
                                    dataTable = new System.Data.DataTable("Presence");
                                    dataTable.Load(dataReader);
                                    _logger.Debug("Total " + dataTable.Rows.Count + " records fetched from Norrevia database for last date");
                                    foreach (var employee in notFoundUsers)
                                    {
                                        var selectedRows = dataTable.Select("EMAILADRES = '" + employee?.Replace("'", "''") + "'");
                                        if (selectedRows.Any())
                                        {
                                            _logger.Debug("Fetching availability for [" + employee + "]");
                                            // The window dates are still passed, but the latest
                                            // booking may predate the window; its code then
                                            // applies from the first slot, because that slot ends
                                            // after the booking time, and it carries through the
                                            // whole window.
                                            availability = GetAvailabilityList(selectedRows, startDate, endDate);
                                        }
                                        else
                                        {
                                            _logger.Debug("No availability data found for [" + employee + "] , Adding default availability data");
                                            // Employees with no booking at all get default slots:
                                            // Free on today's date and WorkingElsewhere on other
                                            // dates.
                                            availability = GetAvailabilityDtoList(startDate.Date, endDate.Date);
                                        }
                                        EmployeeAvailabilityDto employeeAvailability = GetEmployeeAvailability(employee, availability);
                                        availabilityList.Add(employeeAvailability);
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
            finally
            {
                // Runs on every exit path, including exceptions, closing any open reader and the
                // connection.
                if (dataReader != null && !dataReader.IsClosed)
                {
                    dataReader.Close();
                }
                if (_connection != null && _connection.State == ConnectionState.Open)
                {
                    _connection.Close();
                }
            }

            return availabilityList;
        }

        /// <summary>
        /// Returns the sql command to fetch the availability
        /// </summary>
        /// <param name="query"></param>
        /// <param name="emailList"></param>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        /// <returns></returns>
        private IDbCommand GetAvailabilityCommand(string query, List<string> emailList, DateTime? startDate = null, DateTime? endDate = null)
        {
            var cmd = _connection.CreateCommand();
            // Each email has its quotes doubled, and the emails are joined with ',' so that the
            // query's IN ('@EMAIL') turns addresses a and b into IN ('a','b').
            cmd.CommandText = query.Replace("@EMAIL", string.Join("','", emailList.Select(email => email?.Replace("'", "''"))));
            // Date parameters are added only when both dates are given, as for Presencequery; the
            // fallback query is built without them.
            if(startDate != null && endDate != null)
            {
                IDbDataParameter paramStartDate = new SqlParameter("@STARTDATE", SqlDbType.DateTime);
                paramStartDate.Value = startDate;
                cmd.Parameters.Add(paramStartDate);

                IDbDataParameter paramEndDate = new SqlParameter("@ENDDATE", SqlDbType.DateTime);
                paramEndDate.Value = endDate;
                cmd.Parameters.Add(paramEndDate);
            }

            return cmd;
        }

        /// <summary>
        /// Retrieves a list of available dates from data reader fetched from Norrevia DB
        /// </summary>
        /// <param name="selectedRows"></param>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        /// <returns></returns>
        private List<AvailabilityDto> GetAvailabilityList(DataRow[] selectedRows, DateTime startDate, DateTime endDate)
        {
            List<AvailabilityDto> availability = new List<AvailabilityDto>();
            if (selectedRows.Any())
            {
                Dictionary<DateTime, string> presenceData = new Dictionary<DateTime, string>();
                // Add return time to dictionary
                foreach (var row in selectedRows)
                {
                    DateTime dateValue;
                    // STARTTIJDSTIP is converted through its string form with DateTime.TryParse in
                    // the current culture; rows whose value does not parse are skipped.
                    if (DateTime.TryParse(row["STARTTIJDSTIP"].ToString(), out dateValue))
                    {
                        _logger.Debug("Presence Data: " + dateValue + " = " + row["BOEKSOORT"].ToString());
                        // When two rows share a timestamp, only the first row's BOEKSOORT is kept.
                        if (!presenceData.ContainsKey(dateValue))
                        {
                            presenceData.Add(dateValue, row["BOEKSOORT"].ToString());
                        }
                    }
                }
                // If no row parsed, the dictionary is empty and GetAvailabilityDtoList falls back
                // to the default Free/WorkingElsewhere slots.
                availability = GetAvailabilityDtoList(startDate, endDate, presenceData);
            }

            return availability;
        }

        /// <summary>
        /// Wraps the slots in a single collection tagged with the configured availability type;
        /// CacheAvailabilityHandler later reads this entry as index 0 of AvailabilityCollection.
        /// </summary>
        private EmployeeAvailabilityDto GetEmployeeAvailability(string emailAddress, List<AvailabilityDto> availability)
        {
            EmployeeAvailabilityDto dto = new EmployeeAvailabilityDto { Id=emailAddress, EmployeeId = emailAddress };
            dto.AvailabilityCollection = new List<AvailabilityCollectionDto>
            {
                new AvailabilityCollectionDto
                {
                    AvailabilityType = HandlerSettings.AvailabilityType,
                    Availability = availability,
                    ObjectSource = "Dorneno.Kcs.Availability.Norrevia"
                }
            };
            return dto;
        }

        /// <summary>
        /// Gets renderable availability information from start date and end date
        /// </summary>
        /// <param name="startDate">Start Date</param>
        /// <param name="endDate">End Date</param>
        /// <param name="presenceData">Optional. Dictionary containing clock-in and out time information</param>
        /// <returns></returns>
        private List<AvailabilityDto> GetAvailabilityDtoList(DateTime startDate, DateTime endDate, Dictionary<DateTime, string> presenceData = null)
        {
            // DatetimeKind need to set as local as the presence DataReader didnt contain kind
            startDate = new DateTime(startDate.Year, startDate.Month, startDate.Day, startDate.Hour, startDate.Minute, startDate.Second, startDate.Millisecond, DateTimeKind.Local);
            endDate = new DateTime(endDate.Year, endDate.Month, endDate.Day, endDate.Hour, endDate.Minute, endDate.Second, endDate.Millisecond, DateTimeKind.Local);
            
            List<AvailabilityDto> availability = new List<AvailabilityDto>();
            // Only whole days count: a range of 1 day and 23 hours still yields 96 slots, covering
            // just the first day.
            var duration = endDate - startDate;
            var durationInDays = duration.Days;

            // Loop count will be nTime the day devide with 15 mins(default) --> block X uur X dag
            int loopCount = (int)((((24 * 4)) * durationInDays));
            DateTime freeDateTime;
            // index points at the next booking not yet applied, by position in the dictionary's
            // key and value order; previousStatus starts as Free, so slots before the first
            // booking are Free.
            int index = 0;
            FreeBusyStatus previousStatus = FreeBusyStatus.Free;
            // Each 15-minute slot consumes at most one booking: when the slot ends after the next
            // booking's time, that booking's code sets the status and index advances; otherwise
            // the previous status carries over. From midnight, with bookings k at 08:05 and MV at
            // 12:10, slots up to 07:45-08:00 are Free, 08:00-08:15 through 11:45-12:00 are
            // WorkingElsewhere, and 12:00-12:15 onward are Free. Two bookings inside one slot are
            // applied in consecutive slots.
            for (var iofLoop = 0; iofLoop < loopCount; iofLoop++)
            {
                freeDateTime = startDate.Add(TimeSpan.FromMinutes(iofLoop * 15));
                DateTime toDateTime = freeDateTime.AddMinutes(15);
                AvailabilityDto availabilityDto = new AvailabilityDto
                {
                    StartDate = freeDateTime,
                    EndDate = toDateTime
                };

                if (presenceData == null || presenceData.Count == 0)
                {
                    availabilityDto.FreeBusyStatus = (freeDateTime.Date == DateTime.Now.Date) ? FreeBusyStatus.Free : FreeBusyStatus.WorkingElsewhere;
                }
                else if (index < presenceData.Keys.Count() && toDateTime > presenceData.Keys.ElementAt(index))
                {
                    // To be assigned to the availability object
                    string presenceDataStatus = presenceData.Values.ElementAt(index);

                    // Supports clock-in scenario.
                    if (_clockedInStyleList.Contains(presenceDataStatus))
                    {
                        availabilityDto.FreeBusyStatus = FreeBusyStatus.WorkingElsewhere;
                    }
                    // Support clock-out scenario.
                    else if (_clockedOutStyleList.Contains(presenceDataStatus))
                    {
                        availabilityDto.FreeBusyStatus =  FreeBusyStatus.Free;
                    }
                    // Support Sick style
                    else if (_sickStyleList.Contains(presenceDataStatus))
                    {
                        availabilityDto.FreeBusyStatus = FreeBusyStatus.OutOfOffice;
                    }
                    // Support Work Visit style
                    else if (_workVisitStyleList.Contains(presenceDataStatus))
                    {
                        availabilityDto.FreeBusyStatus = FreeBusyStatus.AwayFromWork;
                    }
                    else
                    {
                        // Scenario: presence data not in clock-in or clock-out styles.
                        availabilityDto.FreeBusyStatus = FreeBusyStatus.WorkingElsewhere;
                    }

                    // Remembered so that following slots without a new booking keep this status.
                    previousStatus = availabilityDto.FreeBusyStatus;
                    index++;
                }
                else
                {
                    availabilityDto.FreeBusyStatus = previousStatus;
                }

                availability.Add(availabilityDto);
            }

            return availability;
        }
        #endregion
    }
}
