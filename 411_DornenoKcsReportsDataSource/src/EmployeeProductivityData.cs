using System.Collections.Generic;

namespace Dorneno.Kcs.Reports.DataSource
{
    /// <summary>
    /// The two employee productivity tables: time per status and time per channel.
    /// </summary>
    public class EmployeeProductivityData
    {
        public List<ChannelsWiseEmployeeSummary> ChannelsWiseEmployeeSummary { get; set; }
        public List<StatusWiseEmployeeSummary> StatusWiseEmployeeSummary { get; set; }
    }

    /// <summary>
    /// Login time of one employee and the time spent in each of the five statuses, in ticks.
    /// </summary>
    public class LoginTimeWithStatus
    {
        public long LoginDuration { get; set; }
        public long Column1 { get; set; }
        public long Column2 { get; set; }
        public long Column3 { get; set; }
        public long Column4 { get; set; }
        public long Column5 { get; set; }
    }

    /// <summary>
    /// One row of the status table; times are formatted H:mm:ss.
    /// </summary>
    public class StatusWiseEmployeeSummary
    {
        public string EmployeeName { get; set; }
        public string Column1 { get; set; }
        public string Column2 { get; set; }
        public string Column3 { get; set; }
        public string Column4 { get; set; }
        public string Column5 { get; set; }
        public string LoginTime { get; set; }
        public string Unknown { get; set; }
        public bool IsTotal { get; set; }
    }

    /// <summary>
    /// One row of the channel table: time per channel against login time; times are formatted
    /// H:mm:ss.
    /// </summary>
    public class ChannelsWiseEmployeeSummary
    {
        public string EmployeeName { get; set; }
        public string Column1 { get; set; }
        public string Column2 { get; set; }
        public string Column3 { get; set; }
        public string Column4 { get; set; }
        public string Column5 { get; set; }
        public string IdleTime { get; set; }
        public string WorkedTime { get; set; }
        public string LoginTime { get; set; }
        public string Productivity { get; set; }
        public bool IsTotal { get; set; }
    }

    /// <summary>
    /// One row of the sessions of one channel per employee.
    /// </summary>
    public class ChannelWiseEmployeeSummary
    {
        public string EmployeeName { get; set; }
        public int TotalSession { get; set; }
        public string AverageTotalTime { get; set; }
        public string AverageHandlingTime { get; set; }
        public string AverageParkedTime { get; set; }
        public string AveragePerHour { get; set; }
        public bool IsTotal { get; set; }
    }
}
