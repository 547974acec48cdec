/*
 * Holds report schedule data as plain auto-properties: ReportId, SendAs, Type, Department, Role,
 * Location, Receipient, Subject, Message, Settings, Enabled, LocalGroup and UserRole, with no
 * mapping methods of its own.
 */
namespace Dorneno.Kcs.Reports.Entities
{
    using System;
    using Core.Entities;
    using Core.Global;
    using Dtos;

    [Schema(ClassType.Object)]
    public class ReportSchedular : Dorneno.Kcs.Core.Entities.BaseEntity
    {
        public virtual string ReportId { get; set; }

        public virtual SendReportType SendAs { get; set; }

        public virtual string Type { get; set; }

        public virtual string Department { get; set; }
        public virtual string Role { get; set; }
        public virtual string Location { get; set; }
        public virtual string Receipient { get; set; }
        public virtual string Subject { get; set; }
        public virtual string Message { get; set; }
        public virtual string Settings { get; set; }
        /// <summary>
        /// Boolean defaults to false, so a new instance starts with Enabled false until it is set.
        /// </summary>
        public virtual Boolean Enabled { get; set; }
        public virtual string LocalGroup { get; set; }
        public virtual string UserRole { get; set; }
    }
}
