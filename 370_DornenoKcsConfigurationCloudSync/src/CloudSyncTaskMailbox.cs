/*
 * Builds a cloud-sync copy of a TaskMailbox, carrying its id, name, email address, handlers,
 * department and active flag. It adds a newly generated CloudId, the local time of conversion and
 * the instance id passed by the caller.
 */
using Dorneno.Kcs.Configuration.Entities;
using Dorneno.Kcs.Core.Global;
using System;

namespace Dorneno.Kcs.Configuration.CloudSync.Entities
{    
    public class CloudSyncTaskMailbox
    {
        public virtual Guid CloudId { get; set; }
        public virtual string Id { get; set; }
        public virtual string Name { get; set; }
        public virtual string EmailAddress { get; set; }
        /// <summary>
        /// Holds the same string the source holds; no parsing or splitting happens here.
        /// </summary>
        public virtual string Handlers { get; set; }
        public virtual string Department { get; set; }
        public virtual bool IsActive { get; set; }
        public virtual DateTime LastChangedDate { get; set; }
        public virtual string KcsInstanceId { get; set; }
        /// <summary>
        /// Gives null for a null taskMailbox. Two calls on the same mailbox produce records that
        /// differ in CloudId and possibly in LastChangedDate.
        /// </summary>
        public static CloudSyncTaskMailbox From(TaskMailbox taskMailbox, string kcsInstanceId)
        {
            CloudSyncTaskMailbox item = null;

            if (null != taskMailbox)
            {
                item = new CloudSyncTaskMailbox();
                item.CloudId = Guid.NewGuid();
                item.Id = taskMailbox.Id;
                item.Name = taskMailbox.Name;
                item.EmailAddress = taskMailbox.EmailAddress;
                item.Handlers = taskMailbox.Handlers;
                item.Department = taskMailbox.Department;
                item.IsActive = taskMailbox.IsActive;
                item.LastChangedDate = DateTime.Now;
                item.KcsInstanceId = kcsInstanceId;
            }                     

            return item;
        }
    }
}
