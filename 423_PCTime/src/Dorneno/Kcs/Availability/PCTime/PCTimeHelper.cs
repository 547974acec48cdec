/*
 * Reads one day of absence transactions for a list of e-mail addresses from a database over ODBC
 * and turns them into per-employee availability for that day. GetAvailabilityData fills a query
 * template with the table space, the date window and one parameter per address, runs it through
 * Connection, and maps each employee's first returned row to a single Free/Busy status.
 * GetAvailabilityDtoList then spreads that status over every 15-minute slot of the day, so each
 * employee in the result gets one collection of 96 slots that all share one status. The connection
 * string, table space, available absence ids and availability type all come from HandlerSettings.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Odbc;
using log4net;
using Dorneno.Kcs.Availability.Dtos;
using Dorneno.Kcs.Core.Global;



namespace Dorneno.Kcs.Availability.PCTime
{
    /// <summary>
    /// The PCTime Availability extension
    /// </summary>
    public sealed class PCTimeHelper : IDisposable
    {
        private ILog _logger;

        /// <summary>
        /// Slot length in minutes; the day is split into (24 * 60) / 15 = 96 slots, so
        /// TIME_INTERVAL has to divide 1440 evenly for the last slot to end exactly at midnight.
        /// </summary>
        const int TIME_INTERVAL = 15;
        const int TOTAL_TIME_SLOT = (24 * 60) / TIME_INTERVAL;
        private const string PRESENCEQUERY = "SELECT TR.FROMDATETIME, TR.TILLDATETIME, TR.UNITDESCRIPTION, AB.DESCRIPTION, AB.ABSENCEID, E.EMAIL FROM @TRANSACTIONS TR, @ABSENCES AB, EMPLOYEES E WHERE AB.ABSENCEID=TR.ABSENCEID AND TR.EMPID=E.EMPID AND UPPER(E.EMAIL) IN ($EMAILADDRESSLIST) " +
                                                "AND TR.FROMDATETIME >= TO_DATE('@STARTDATE', 'DD-MM-YYYY') AND TR.FROMDATETIME < TO_DATE('@STARTDATEPLUSONE', 'DD-MM-YYYY') ORDER BY TR.TILLDATETIME DESC";

        public PCTimeHelper()
        {
            // Create logger
            _logger = LogManager.GetLogger(typeof(PCTimeHelper));
        }

        /// <summary>
        /// Returns an empty list when the connection cannot be opened or no rows match, and each
        /// address appears at most once in the result. employeeEmailList is only read once the
        /// connection is open.
        /// </summary>
        public List<EmployeeAvailabilityDto> GetAvailabilityData(List<string> employeeEmailList, DateTime startDate)
        {
            List<EmployeeAvailabilityDto> employeeAvailabilityDtoList = new List<EmployeeAvailabilityDto>();

            //Create propagation connection
            Connection conn = new Connection(HandlerSettings.ConnectionString);

            if (conn.InitConnection() == true)
            {

                _logger.Debug("finding availability for " + employeeEmailList.Count + " total employees");

                // Builds one placeholder name per address (:p0, :p1, ...). The names are joined
                // into the IN list and reused in the same order when the parameter values are
                // added.
                string[] empRefParam = new string[employeeEmailList.Count];
                for (int i = 0; i < employeeEmailList.Count; i++)
                    empRefParam[i] = ":p" + i;

                // Build the query
                string query = PRESENCEQUERY;
                // @STARTDATEPLUSONE must be replaced before @STARTDATE because @STARTDATE is a
                // prefix of it, and the reverse order would leave the text PLUSONE behind. Dates
                // are written as dd-MM-yyyy in the invariant culture to match the DD-MM-YYYY mask
                // in TO_DATE.
                query = query.Replace("@STARTDATEPLUSONE", startDate.AddDays(1).ToString("dd-MM-yyyy", System.Globalization.CultureInfo.InvariantCulture));
                query = query.Replace("@STARTDATE", startDate.ToString("dd-MM-yyyy", System.Globalization.CultureInfo.InvariantCulture));
                query = query.Replace("$EMAILADDRESSLIST", string.Join(",", empRefParam));

                string tableSpace = HandlerSettings.DatabaseTableSpace;

                // Without a table space the two tables are referenced unqualified.
                if (!string.IsNullOrEmpty(tableSpace))
                {
                    query = query.Replace("@ABSENCES", tableSpace + ".ABSENCES");
                    query = query.Replace("@TRANSACTIONS", tableSpace + ".TRANSACTIONS");
                }
                else
                {
                    query = query.Replace("@ABSENCES", "ABSENCES");
                    query = query.Replace("@TRANSACTIONS", "TRANSACTIONS");
                }

                // Create command for executing query
                OdbcCommand odbcCommand = new OdbcCommand(query);
                try
                {

                var index = 0;
                foreach (var item in employeeEmailList)
                {
                    // Values are upper-cased to match UPPER(E.EMAIL) in the query, so the address
                    // comparison ignores case. Each value is declared as NVarChar of up to 250
                    // characters.
                    odbcCommand.Parameters.Add(empRefParam[index], OdbcType.NVarChar, 250).Value = item.ToUpperInvariant();
                    index++;
                }

                // Execute query
                DataTable dataTable = conn.ExecuteQuery(odbcCommand);
                
                if (dataTable != null && dataTable.Rows != null && dataTable.Rows.Count > 0)
                {
                    // Holds the addresses already mapped. Rows arrive newest TILLDATETIME first,
                    // so only the latest row per employee decides its status and that employee's
                    // later rows are skipped.
                    List<string> employeeEmailAvailableList = new List<string>();

                    _logger.Debug("Successfully got the data from database , Total row count : " + dataTable.Rows.Count);
                    
                    foreach (DataRow row in dataTable.Rows)
                    {
                        // Every row counts as Busy unless its absence id is listed in
                        // AvailableSigns.
                        FreeBusyStatus freeBusyStatus = FreeBusyStatus.Busy;

                        string absenceId = Connection.ConvertNull(row["ABSENCEID"]);
                        string employeeEmail = Connection.ConvertNull(row["EMAIL"]);
                        string localFromTimeString = Connection.ConvertNull(row["FROMDATETIME"]);
                        string localToTimeString = Connection.ConvertNull(row["TILLDATETIME"]);

                        if (employeeEmailAvailableList.Contains(employeeEmail))
                            continue;

                        // AvailableSigns is a semicolon-separated list of absence ids, compared
                        // after trimming and ignoring case. For example, with "A1; b2" a row with
                        // absence id "B2 " becomes Available and any other id stays Busy. An empty
                        // absence id or an empty setting leaves the row Busy.
                        if (!string.IsNullOrEmpty(absenceId) && !string.IsNullOrEmpty(HandlerSettings.AvailableSigns))
                        {
                            string[] availableIdArray = HandlerSettings.AvailableSigns.ToString().Split(';');
                            if (availableIdArray != null && availableIdArray.Length != 0)
                            {
                                foreach (var availableId in availableIdArray)
                                {
                                    if (string.Compare(absenceId.Trim(), availableId.Trim(), StringComparison.OrdinalIgnoreCase) == 0)
                                    {
                                        freeBusyStatus = FreeBusyStatus.Available;
                                        break;
                                    }
                                }
                            }
                        }
                        _logger.Info("Email address: " + employeeEmail + 
                            ", status: " + freeBusyStatus.ToString() + 
                            ", fromTime: " + localFromTimeString + 
                            ", toTime: " + localToTimeString);
                        // The row's from and till times are only logged. The status covers the
                        // whole day from midnight of startDate, not just the transaction's own
                        // period.
                        List<AvailabilityDto> availabilityDtoList = GetAvailabilityDtoList(startDate.Date, freeBusyStatus);
                        EmployeeAvailabilityDto employeeAvailabilityDto = new EmployeeAvailabilityDto
                        {
                            Id = employeeEmail,
                            EmployeeId = employeeEmail,
                            AvailabilityCollection = new List<AvailabilityCollectionDto>
                           {
                                new AvailabilityCollectionDto
                                {
                                    AvailabilityType = HandlerSettings.AvailabilityType,
                                    Availability = availabilityDtoList,
                                    ObjectSource = "Dorneno.Kcs.Availability.PCTime"
                                }
                           }
                        };

                        employeeAvailabilityDtoList.Add(employeeAvailabilityDto);

                        employeeEmailAvailableList.Add(employeeEmail);
                    }
                }
                else
                {
                    // These branches only log which empty case occurred, and the empty list is
                    // still returned.
                    if (dataTable == null)
                        _logger.Debug("Data table is null");
                    else if (dataTable.Rows == null)
                        _logger.Debug("Data table rows are null");
                    else
                        _logger.Debug("Not a single row found from data table");
                }

                }
                finally
                {
                    // Free memory taken by the command
                    odbcCommand.Dispose();
                }

            }
            else
            {
                _logger.Debug("Connection to database not established");
            }

            _logger.Debug("Returning total number of employee availability " + employeeAvailabilityDtoList.Count);
            return employeeAvailabilityDtoList;
        }

        /// <summary>
        /// Builds TOTAL_TIME_SLOT consecutive slots of TIME_INTERVAL minutes from startDate, all
        /// with the same status. For a midnight start, slot 0 is 00:00–00:15 and slot 95 is 23:45
        /// to 00:00 of the next day.
        /// </summary>
        private static List<AvailabilityDto> GetAvailabilityDtoList(DateTime startDate, FreeBusyStatus availableStatus)
        {
            // Rebuilds the same date and time with DateTimeKind.Local, so the slot times are
            // marked local whatever kind the caller passed.
            startDate = new DateTime(startDate.Year, startDate.Month, startDate.Day, startDate.Hour, startDate.Minute, startDate.Second, startDate.Millisecond, DateTimeKind.Local);

            List<AvailabilityDto> availabilityDtoList = new List<AvailabilityDto>();
            for (int i = 0; i < TOTAL_TIME_SLOT; i++)
            {
                //time interval of 15 min
                AvailabilityDto availabilityDto = new AvailabilityDto();
                availabilityDto.StartDate = startDate.Add(
                    TimeSpan.FromMinutes(i * TIME_INTERVAL));
                availabilityDto.EndDate = availabilityDto.StartDate.Value.AddMinutes(TIME_INTERVAL);
                availabilityDto.FreeBusyStatus = availableStatus;

                availabilityDtoList.Add(availabilityDto);
            }
            return availabilityDtoList;
        }

        /// <summary>
        /// Only calls GC.SuppressFinalize; the command created in GetAvailabilityData is disposed
        /// there.
        /// </summary>
        public void Dispose()
        {
            GC.SuppressFinalize(this);
        }
    }

}
