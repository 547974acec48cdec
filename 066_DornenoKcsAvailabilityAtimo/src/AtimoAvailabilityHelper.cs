/*
 * Turns a list of employee email addresses into per-employee availability, expressed as contiguous
 * 15-minute slots over whole days, using presence rows read from a database view. GetAvailability
 * normalizes the date range and creates a SqlConnection from HandlerSettings when none was
 * injected, then calls GetPresence. GetPresence builds a parameterized IN query through
 * GetAvailabilityCommand and loads every matching row into a DataTable. For each email it derives
 * one status string and expands it into slots through GetAvailabilityList and
 * GetAvailabilityDtoList. The connection field is shared across calls: it is created lazily,
 * opened when closed, and closed again after each query.
 */
using Dorneno.Kcs.Availability.Dtos;
using Dorneno.Kcs.Availability.Messages;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.ITOps;
using log4net;
using Newtonsoft.Json.Linq;
using Rebus.Pipeline;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace Dorneno.Kcs.Availability.Atimo
{
    /// <summary>
    /// The Atimo Helper class for our logic
    /// </summary>
    class AtimoAvailabilityHelper
    {


        #region Constructors

        /// <summary>
        /// Either injected or created on the first GetAvailability call; GetPresence opens it only
        /// when closed and closes it in its finally block, so the same instance is reopened on the
        /// next call.
        /// </summary>
        private IDbConnection _connection;
        private ILog _logger;

        private const string Presencequery = "SELECT EMAIL, STATUS_ID, STATUS_DESCR, STATUS_TYPE, STATUS_TYPE_DESC, DAYSCHEDULE_BEGINTIME, DAYSCHEDULE_ENDTIME FROM V_DORNENO WHERE EMAIL IN (@EMAIL)";

        /// <summary>
        /// Initializes a new instance of the AtimoAvailabilityHelper class
        /// </summary>
        public AtimoAvailabilityHelper()
        {
            // Leaves _connection null, so GetAvailability builds one from the configured
            // connection string.
            _logger = LogManager.GetLogger(typeof(AtimoAvailabilityHelper));
        }

        public AtimoAvailabilityHelper(IDbConnection connection)
        {
            _connection = connection;
            _logger = LogManager.GetLogger(typeof(AtimoAvailabilityHelper));
        }

        #endregion


        #region Public Methods


        public List<EmployeeAvailabilityDto> GetAvailability(List<string> employeeEmailList)
        {
            // Covers now until the same time tomorrow; after the overload truncates both to dates
            // this becomes today's midnight to tomorrow's midnight, i.e. one day or 96 slots.
            return GetAvailability(employeeEmailList, DateTime.Now, DateTime.Now.Add(TimeSpan.FromDays(1)));
        }

        /// <summary>
        /// Gets the availability of the employee.
        /// </summary>
        /// <param name="employeeEmailList">The employee email list.</param>
        /// <param name="startDate">The start date.</param>
        /// <param name="endDate">The end date.</param>
        /// <returns>employee availability collection.</returns>
        public List<EmployeeAvailabilityDto> GetAvailability(List<string> employeeEmailList, DateTime startDate, DateTime endDate)
        {
            List<EmployeeAvailabilityDto> employeeAvailabilityList = null;

            string connectionString = HandlerSettings.ConnectionString;

            // When both dates fall on the same calendar day, the end is pushed a day so the range
            // is never zero days. Example: 10:00 to 18:00 on day D becomes D to D+1, giving 96
            // slots.
            if (DateTime.Compare(startDate.Date, endDate.Date) == 0)
            {
                endDate = endDate.AddDays(1);
            }

            // employeeEmailList must be non-null; Count is read before the connection string is
            // checked.
            _logger.Debug("Finding availability for " + employeeEmailList.Count + " employees");
            if (!string.IsNullOrEmpty(connectionString))
            {
                if (_connection == null)
                {
                    _connection = new SqlConnection(connectionString);
                }
                // Both bounds are passed as midnights, so the slot grid always starts at midnight
                // of the start day.
                employeeAvailabilityList = GetPresence(employeeEmailList, startDate.Date, endDate.Date);
            }
            else
            {
                // An empty or missing connection string stops the call with a BusinessException
                // before any query runs.
                throw new BusinessException("CE15056");
            }

            return employeeAvailabilityList;
        }

        private List<EmployeeAvailabilityDto> GetPresence(List<string> employeeEmailList, DateTime startDate, DateTime endDate)
        {
            var empAvalList = new List<EmployeeAvailabilityDto>();
            IDataReader rdr = null;
            try
            {
                if (_connection != null)
                {
                    // Opens only a closed connection; a connection in any other state is used as
                    // it is.
                    if (_connection.State == ConnectionState.Closed) _connection.Open();
                    rdr = GetAvailabilityCommand(Presencequery, employeeEmailList, startDate, endDate).ExecuteReader();
                    if (rdr != null)
                    {
                        try
                        {
                            List<AvailabilityDto> availability = null;
                            List<string> notFoundEmailList = new List<string>();
                            DataTable dtTable = new DataTable("Presence");
                            // The whole result is loaded into memory once, so the per-email
                            // filtering below needs no further database round trips.
                            dtTable.Load(rdr);
                            _logger.Debug("Total " + dtTable.Rows.Count + " records fetched from Atimo database for current date");
                            foreach (string emailId in employeeEmailList)
                            {
                                // DataTable.Select takes a filter expression string, so single
                                // quotes inside the email are doubled to keep the literal intact.
                                DataRow[] filteredRows = dtTable.Select("EMAIL = '" + emailId.Replace("'", "''") + "'");
                                if (filteredRows.Any())
                                {
                                    _logger.Debug("Fetching availability for [" + emailId + "]");
                                    availability = GetAvailabilityList(filteredRows, startDate, endDate);
                                    // Each occurrence of an email in the input list is processed,
                                    // so a duplicated address yields duplicate results.
                                    EmployeeAvailabilityDto employeeAvailability = GetEmployeeAvailability(emailId, availability);
                                    empAvalList.Add(employeeAvailability);
                                    _logger.Debug("Done with Fetching availbility for [" + emailId + "]");
                                }
                                else if (!notFoundEmailList.Contains(emailId))
                                {
                                    // Emails with no rows get no entry in the result; this list
                                    // only removes duplicates for the log lines below.
                                    notFoundEmailList.Add(emailId);
                                }
                            }

                            if (notFoundEmailList.Any())
                            {
                                foreach (string emailId in notFoundEmailList)
                                {
                                    _logger.Debug("not found email address in Atimo : " + emailId);
                                }
                            }
                        }
                        catch (Exception e)
                        {
                            // A failure while building results is logged and passed on to the
                            // caller.
                            _logger.Error(e);
                            // The rethrow keeps the original stack, and the finally block still
                            // closes the reader and the connection.
                            throw;
                        }
                    }
                }
            }
            finally
            {
                //Close the reader if it is still open.
                if (rdr != null && !rdr.IsClosed)
                {
                    rdr.Close();
                }
                if (_connection != null && _connection.State == ConnectionState.Open)
                {
                    // Closing after each query means every later call reopens the shared
                    // connection.
                    _connection.Close();
                }
            }

            return empAvalList;
        }

        #endregion

        #region Private methods
        /// <summary>
        /// Gets the availability command.
        /// </summary>
        /// <param name="query">The query string.</param>
        /// <param name="emailList">The employee email list</param>
        /// <param name="startDate">The start date.</param>
        /// <param name="endDate">The end date.</param>
        /// <returns>The Database command</returns>
        private IDbCommand GetAvailabilityCommand(string query, List<string> emailList, DateTime? startDate, DateTime? endDate)
        {
            // An empty email list still gets one parameter holding an empty string, so the
            // generated clause is never "IN ()", which would not be valid SQL.
            var emailValues = emailList.Any() ? emailList : new List<string> { string.Empty };
            var parameterNames = new List<string>();
            IDbCommand cmd = _connection.CreateCommand();
            for (int index = 0; index < emailValues.Count; index++)
            {
                IDbDataParameter parameter = cmd.CreateParameter();
                parameter.ParameterName = "@EMAIL" + index;
                // Null entries in the list are sent as DBNull.
                parameter.Value = (object)emailValues[index] ?? DBNull.Value;
                cmd.Parameters.Add(parameter);
                parameterNames.Add(parameter.ParameterName);
            }
            // Only parameter names enter the SQL text; the email values stay in the parameters.
            cmd.CommandText = query.Replace("@EMAIL", string.Join(", ", parameterNames));
            _logger.Debug("Database query: " + cmd.CommandText);
            return cmd;
        }

        /// <summary>
        /// Gets the availability list.
        /// </summary>
        /// <param name="selectedRows">The selected rows.</param>
        /// <param name="startDate">The start date.</param>
        /// <param name="endDate">The end date.</param>
        /// <returns>available Status information</returns>
        private List<AvailabilityDto> GetAvailabilityList(DataRow[] _selectedRows, DateTime startDate, DateTime endDate)
        {
            List<AvailabilityDto> availabilityList = new List<AvailabilityDto>();
            if (_selectedRows.Any())
            {
                string state = string.Empty;
                // Only the last row's STATUS_TYPE_DESC survives the loop, so when an email has
                // several rows the DataTable's row order decides the status; the schedule time
                // columns are not read here.
                foreach (DataRow row in _selectedRows)
                {
                    state = row["STATUS_TYPE_DESC"].ToString();
                }
                _logger.Debug("The status set is: " + state);
                // The single status is applied to every slot in the range.
                availabilityList = GetAvailabilityDtoList(startDate, endDate, state);
            }

            return availabilityList;
        }

        private EmployeeAvailabilityDto GetEmployeeAvailability(string emailAddress, List<AvailabilityDto> availability)
        {
            EmployeeAvailabilityDto employeeAvailability = new EmployeeAvailabilityDto()
            {
                Id = emailAddress,
                EmployeeId = emailAddress,
                AvailabilityCollection = new List<AvailabilityCollectionDto>()
                {
                    new AvailabilityCollectionDto()
                    {
                        // Every result carries the configured availability type, and its only
                        // collection entry holds the slot list.
                        AvailabilityType = HandlerSettings.AvailabilityType,
                        Availability = availability,
                        ObjectSource = "Dorneno.Kcs.Availability.Atimo"
                    }
                }
            };
            return employeeAvailability;
        }

        #endregion


        private List<AvailabilityDto> GetAvailabilityDtoList(DateTime startDate, DateTime endDate, string presenceData = null)
        {

            // Rebuilds the value with DateTimeKind.Local without converting the clock time.
            DateTime localStartDate = new DateTime(
            startDate.Year, startDate.Month, startDate.Day,
            startDate.Hour, startDate.Minute, startDate.Second, startDate.Millisecond, DateTimeKind.Local);

            DateTime localEndDate = new DateTime(
            endDate.Year, endDate.Month, endDate.Day,
            endDate.Hour, endDate.Minute, endDate.Second, endDate.Millisecond, DateTimeKind.Local);
            List<AvailabilityDto> intervalList = new List<AvailabilityDto>();
            TimeSpan span = localEndDate - localStartDate;
            // span.Days counts whole days only, so any partial day is dropped; with the midnight
            // bounds from GetAvailability, D to D+1 gives 1 day and 4 × 24 = 96 quarters.
            int days = span.Days;
            int quarters = 4 * (24 * days);
            FreeBusyStatus defaultStatus = FreeBusyStatus.Busy;

            for (int index = 0; index < quarters; index++)
            {
                // Slot i covers start + 15·i minutes to 15 minutes later, so the slots are
                // contiguous with no gaps.
                DateTime startTime = localStartDate.Add(TimeSpan.FromMinutes(index * 15));
                DateTime endTime = startTime.AddMinutes(15);
                AvailabilityDto avl = new AvailabilityDto()
                {
                    StartDate = startTime,
                    EndDate = endTime,
                };

                // A null or empty status makes every slot Busy.
                if (!string.IsNullOrEmpty(presenceData))
                {
                    // Matching is exact and case-sensitive; any string not listed also falls
                    // through to Busy.
                    switch (presenceData)
                    {
                        case "IN":
                            avl.FreeBusyStatus = FreeBusyStatus.Available;
                            break;
                        case "AFWBEDR":
                            avl.FreeBusyStatus = FreeBusyStatus.WorkingElsewhere;
                            break;
                        case "AFWPRIVE":
                            avl.FreeBusyStatus = FreeBusyStatus.PersonalAppointment;
                            break;
                        case "PAUZE":
                            avl.FreeBusyStatus = FreeBusyStatus.Tentative;
                            break;
                        default:
                            avl.FreeBusyStatus = FreeBusyStatus.Busy;
                            break;
                    }
                }
                else
                {
                    avl.FreeBusyStatus = defaultStatus;
                }

                intervalList.Add(avl);
            }

            return intervalList;
        }
    }
}
