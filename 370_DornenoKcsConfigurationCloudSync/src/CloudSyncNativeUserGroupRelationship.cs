/*
 * Turns a NativeUserGroupRelationship into a flat record for cloud sync: From copies the user and
 * group ids, takes Id from the source's NativeUserGroupId, and stamps a new CloudId, the local
 * conversion time and the caller's instance id.
 */
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Users.Entities;
using System;

namespace Dorneno.Kcs.Configuration.CloudSync.Entities
{    
    public class CloudSyncNativeUserGroupRelationship
    {                
        public virtual Guid CloudId { get; set; }
        public virtual string Id { get; set; }
        public virtual string UserId { get; set; }
        public virtual string UserGroupId { get; set; }
        public virtual DateTime LastChangedDate { get; set; }
        public virtual string KcsInstanceId { get; set; }
        /// <summary>
        /// Returns null for a null source instead of throwing. Because CloudId comes from
        /// Guid.NewGuid, converting the same relationship twice yields two records with different
        /// CloudId values.
        /// </summary>
        public static CloudSyncNativeUserGroupRelationship From(NativeUserGroupRelationship nativeUserGroupRelationship, string kcsInstanceId)
        {
            CloudSyncNativeUserGroupRelationship item = null;

            if (null != nativeUserGroupRelationship)
            {
                item = new CloudSyncNativeUserGroupRelationship();
                item.CloudId = Guid.NewGuid();
                item.Id = nativeUserGroupRelationship.NativeUserGroupId;
                item.UserId = nativeUserGroupRelationship.UserId;
                item.UserGroupId = nativeUserGroupRelationship.UserGroupId;
                item.LastChangedDate = DateTime.Now;
                item.KcsInstanceId = kcsInstanceId;
            }                                      

            return item;
        }
    }
}
