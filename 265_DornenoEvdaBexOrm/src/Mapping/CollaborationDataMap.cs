/*
 * Maps CollaborationData to the CollaborationData table by code, keyed on SessionId, and keeps
 * entities in a read-write second-level cache region. GetMappingInfo describes the same seven
 * columns a second time, so a column added to or renamed in the constructor also has to change
 * there to keep both descriptions consistent.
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
    /// ClassMapping for entity CollaborationData
    /// </summary>
    public class CollaborationDataMap : TwoWayClassMapping<CollaborationData>
    {
        public CollaborationDataMap()
        {
            Table("CollaborationData");
            // SessionId uses TrimmedChar32Type, so trailing spaces are trimmed on read, and on
            // Oracle values are padded to 32 characters on write.
            Id(id => id.SessionId, map => { map.Column(col => col.Name("SessionId")); map.Type(new TrimmedChar32Type()); });

            Property(p => p.SessionName, MapNHibernateField("SessionName"));
            
            Property(p => p.InitiatorEmail, MapNHibernateField("InitiatorEmail"));

            Property(p => p.ContainerId, MapNHibernateField("ContainerId"));

            Property(p => p.ContainerName, MapNHibernateField("ContainerName"));

            Property(p => p.StartTime, MapNHibernateField("StartTime"));

            Property(p => p.DueDate, MapNHibernateField("DueDate"));

            // ReadWrite usage lets cached entries be refreshed when an entity is updated, and the
            // region name comes from CacheRegions.SlidingThirtySeconds.ToString().
            Cache(ch => { ch.Usage(NHibernate.Mapping.ByCode.CacheUsage.ReadWrite); ch.Region(CacheRegions.SlidingThirtySeconds.ToString()); });
        }

        protected override IEnumerable<NHibernateMappingInfo> GetMappingInfo()
        {
            return new List<NHibernateMappingInfo>
            {
                NHibernateMappingInfo.Create<string, string>("SessionId", "SessionId", typeof(TrimmedChar32Type), false),
                NHibernateMappingInfo.Create<string, string>("SessionName", "SessionName"),
                NHibernateMappingInfo.Create<string, string>("InitiatorEmail", "InitiatorEmail"),
                NHibernateMappingInfo.Create<string, string>("ContainerId", "ContainerId", typeof(TrimmedChar32Type), false),
                NHibernateMappingInfo.Create<string, string>("ContainerName", "ContainerName"),
                NHibernateMappingInfo.Create<DateTime?, DateTime>("StartTime", "StartTime"),
                NHibernateMappingInfo.Create<DateTime?, DateTime>("DueDate", "DueDate")
            };
        }
    }
}
