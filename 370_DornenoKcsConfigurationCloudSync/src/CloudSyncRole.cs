/*
 * Copies a Role's id, name and description into a cloud-sync record and stamps it with a new
 * CloudId, the local conversion time and the caller's instance id.
 */
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Users.Entities;
using System;

namespace Dorneno.Kcs.Configuration.CloudSync.Entities
{    
    public class CloudSyncRole
    {
        public virtual Guid CloudId { get; set; }
        public virtual string Id { get; set; }
        public virtual string Name { get; set; }
        public virtual string Description { get; set; }
        public virtual DateTime LastChangedDate { get; set; }
        public virtual string KcsInstanceId { get; set; }
        /// <summary>
        /// Yields null for a null role. Each non-null call creates a distinct record, since CloudId
        /// is regenerated every time.
        /// </summary>
        public static CloudSyncRole From(Role role, string kcsInstanceId)
        {
            CloudSyncRole item = null;

            if (null != role)
            {
                item = new CloudSyncRole();
                item.CloudId = Guid.NewGuid();
                item.Id = role.Id;
                item.Name = role.Name;
                item.Description = role.Description;
                item.LastChangedDate = DateTime.Now;
                item.KcsInstanceId = kcsInstanceId;
            }            

            return item;
        }
    }
}
