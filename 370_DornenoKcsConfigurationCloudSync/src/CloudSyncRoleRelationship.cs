/*
 * Converts a RoleRelationship into a cloud-sync record holding the user id and user group id, with
 * Id filled from the source's RoleId. It also adds a new CloudId, the local conversion time and
 * the caller's instance id.
 */
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Users.Entities;
using System;

namespace Dorneno.Kcs.Configuration.CloudSync.Entities
{    
    public class CloudSyncRoleRelationship
    {        
        public virtual Guid CloudId { get; set; }
        public virtual string Id { get; set; }
        public virtual string UserId { get; set; }
        public virtual string UserGroupId { get; set; }
        public virtual DateTime LastChangedDate { get; set; }
        public virtual string KcsInstanceId { get; set; }
        /// <summary>
        /// Returns null for a null roleRelationship. LastChangedDate records when this conversion
        /// ran, not a time read from the source.
        /// </summary>
        public static CloudSyncRoleRelationship From(RoleRelationship roleRelationship, string kcsInstanceId)
        {
            CloudSyncRoleRelationship item = null;

            if (null != roleRelationship)
            {
                item = new CloudSyncRoleRelationship();
                item.CloudId = Guid.NewGuid();
                item.Id = roleRelationship.RoleId;
                item.UserId = roleRelationship.UserId;
                item.UserGroupId = roleRelationship.UserGroupId;
                item.LastChangedDate = DateTime.Now;
                item.KcsInstanceId = kcsInstanceId;
            }                                

            return item;
        }
    }
}
