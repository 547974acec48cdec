/*
 * Flattens a ReportSchedular into a cloud-sync record. From copies the schedule's id, report id,
 * send mode, type, department, role, location, recipient, subject, message, enabled flag, local
 * group and user role. It then adds a freshly generated CloudId, the local time of conversion and
 * the instance id supplied by the caller.
 */
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Reports.Dtos;
using Dorneno.Kcs.Reports.Entities;
using System;

namespace Dorneno.Kcs.Configuration.CloudSync.Entities
{
    /// <summary>
    /// The Schema attribute marks this class with ClassType.Entity.
    /// </summary>
    [Schema(ClassType.Entity)]
    public class CloudSyncReportSchedular
    {
        /// <summary>
        /// Generated anew on every From call, so it identifies this sync record rather than the
        /// source schedule, whose key is carried in Id.
        /// </summary>
        public virtual Guid CloudId { get; set; }
        public virtual string Id { get; set; }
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
        public virtual bool Enabled { get; set; }
        public virtual string LocalGroup { get; set; }
        public virtual string UserRole { get; set; }
        public virtual DateTime LastChangedDate { get; set; }
        public virtual string KcsInstanceId { get; set; }
        /// <summary>
        /// Returns null when reportSchedular is null. Otherwise every call builds a new object, and
        /// the caller's kcsInstanceId is stored unchanged, null included.
        /// </summary>
        public static CloudSyncReportSchedular From(ReportSchedular reportSchedular, string kcsInstanceId)
        {
            CloudSyncReportSchedular item = null;

            if (null != reportSchedular)
            {
                item = new CloudSyncReportSchedular();
                item.CloudId = Guid.NewGuid();
                item.Id = reportSchedular.Id;
                item.ReportId = reportSchedular.ReportId;
                item.SendAs = reportSchedular.SendAs;
                item.Type = reportSchedular.Type;
                item.Department = reportSchedular.Department;
                item.Role = reportSchedular.Role;
                item.Location = reportSchedular.Location;
                item.Receipient = reportSchedular.Receipient;
                item.Subject = reportSchedular.Subject;
                item.Message = reportSchedular.Message;                
                item.Enabled = reportSchedular.Enabled;
                item.LocalGroup = reportSchedular.LocalGroup;
                item.UserRole = reportSchedular.UserRole;
                // DateTime.Now gives local time, so the stamp reflects the machine's time zone at
                // the moment of conversion, not when the source schedule last changed.
                item.LastChangedDate = DateTime.Now;
                item.KcsInstanceId = kcsInstanceId;
            }

            return item;
        }
    }
}
