/*
 * Maps a UserGroup to a cloud-sync record with its id, name, description and native flag, plus a
 * fresh CloudId, the local conversion time and the caller's instance id.
 */
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Users.Entities;
using System;

namespace Dorneno.Kcs.Configuration.CloudSync.Entities
{    
    public class CloudSyncUserGroup
    {
        public virtual Guid CloudId { get; set; }
        public virtual string Id { get; set; }
        public virtual string Name { get; set; }
        public virtual string Description { get; set; }
        public virtual bool IsNative { get; set; }
        public virtual DateTime LastChangedDate { get; set; }
        public virtual string KcsInstanceId { get; set; }
        /// <summary>
        /// Returns null when userGroup is null rather than throwing. IsNative is copied as-is, so
        /// native and other groups go through the same path.
        /// </summary>
        public static CloudSyncUserGroup From(UserGroup userGroup, string kcsInstanceId)
        {
            CloudSyncUserGroup item = null;
                        
            if (null != userGroup)
            {
                item = new CloudSyncUserGroup();
                item.CloudId = Guid.NewGuid();
                item.Id = userGroup.Id;
                item.Name = userGroup.Name;
                item.Description = userGroup.Description;
                item.IsNative = userGroup.IsNative;
                item.LastChangedDate = DateTime.Now;
                item.KcsInstanceId = kcsInstanceId;
            }

            return item;
        }
    }
}
