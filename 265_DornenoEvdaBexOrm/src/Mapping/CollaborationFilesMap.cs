/*
 * Maps CollaborationFiles to the CollaborationFiles table, keyed on FileId, with SessionId,
 * FileKey and DocumentId as plain properties. Unlike CollaborationDataMap, it sets up no cache.
 * GetMappingInfo lists the same four columns again, each of them with TrimmedChar32Type.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using Dorneno.EvdaBex.Orm.Model;
using Dorneno.EvdaBex.Orm.TypeConvertors;
using NHibernate.Mapping.ByCode.Conformist;

namespace Dorneno.EvdaBex.Orm.Mapping
{
    /// <summary>
    /// ClassMapping for entity Collaboration Files
    /// </summary>
    public class CollaborationFilesMap : TwoWayClassMapping<CollaborationFiles>
    {
        public CollaborationFilesMap()
        {
            Table("CollaborationFiles");
            // Column takes the name string directly here, the short form of the lambda column
            // setup used in CollaborationDataMap; FileId values are trimmed on read like the other
            // 32-character keys.
            Id(id => id.FileId, map => { map.Column("FileId"); map.Type(new TrimmedChar32Type()); });
            Property(p => p.SessionId, MapNHibernateField("SessionId"));
            Property(p => p.FileKey, MapNHibernateField("FileKey"));
            Property(p => p.DocumentId, MapNHibernateField("DocumentId"));
        }

        protected override IEnumerable<NHibernateMappingInfo> GetMappingInfo()
        {
            return new List<NHibernateMappingInfo>
            {
                NHibernateMappingInfo.Create<string, string>("FileId", "FileId", typeof(TrimmedChar32Type), false),
                NHibernateMappingInfo.Create<string, string>("SessionId", "SessionId", typeof(TrimmedChar32Type), false),
                NHibernateMappingInfo.Create<string, string>("FileKey", "FileKey", typeof(TrimmedChar32Type), false),
                NHibernateMappingInfo.Create<string, string>("DocumentId", "DocumentId", typeof(TrimmedChar32Type), false)
            };
        }
    }
}
