/*
 * Maps ItemRel onto the ITEMREL table, where each row links a parent key and type to a child key
 * and type, with a relation type, a sequence and a primary flag. Apart from the id, each Property
 * call passes a property name to MapNHibernateField. That name matches the first argument of one
 * of the entries built in GetMappingInfo, and each entry pairs the name with a column and, where
 * needed, a conversion type. The id is mapped inline with the same column and type that its
 * ItemRelKey entry lists. Entities are kept in a read-write cache region named from the enum.
 */
using System.Linq.Expressions;
using NHibernate.Mapping.ByCode;
using NHibernate.Type;
using Dorneno.EvdaBex.Orm.Model;
using Dorneno.EvdaBex.Orm.TypeConvertors;
using System;
using System.Collections.Generic;

namespace Dorneno.EvdaBex.Orm.Mapping
{
    /// <summary>
    /// Mapping file for ITEMREL table
    /// </summary>
    public class ItemRelMap : TwoWayClassMapping<ItemRel>
    {

        public ItemRelMap()
        {
            Table("ITEMREL");
            // The key column is trimmed through TrimmedChar32Type, just like the other key-like
            // string columns.
            Id<string>(
                id => id.ItemRelKey,
                map =>
                {
                    map.Column(col => col.Name("ITEMREL_KEY"));
                    map.Type(new TrimmedChar32Type());
                }
            );
            Property<string>(
                p => p.ChildKey,
                MapNHibernateField("ChildKey")
            );
            Property<string>(
                p => p.ChildType,
                MapNHibernateField("ChildType")
            );
            Property<string>(
                p => p.ItemRelDeleted,
                MapNHibernateField("ItemRelDeleted")
            );
            Property<string>(
                p => p.ItemRelExtensionKey,
                MapNHibernateField("ItemRelExtensionKey")
            );
            Property<string>(
                p => p.ParentKey,
                MapNHibernateField("ParentKey")
            );
            Property<string>(
                p => p.ParentType,
                MapNHibernateField("ParentType")
            );
            Property<bool>(
                p => p.PrimaryRel,
                MapNHibernateField("PrimaryRel")
            );
            Property<string>(
                p => p.RelTypeKey,
                MapNHibernateField("RelTypeKey")
            );
            Property<int>(
                p => p.Sequence,
                MapNHibernateField("Sequence")
            );
            // Uses the same thirty-second sliding region as the ADFS cookie map.
            Cache(ch =>
            {
                ch.Usage(CacheUsage.ReadWrite);
                ch.Region(CacheRegions.SlidingThirtySeconds.ToString());
            });
        }

        /// <summary>
        /// Keep these names in step with the constructor's MapNHibernateField calls, because a
        /// property renamed in only one place no longer pairs with its entry. ItemRelDeleted and
        /// Sequence are the only entries with no conversion type. PrimaryRel is the only one that
        /// uses CharToNullableBoolType, with bool? as its first type argument and string as its
        /// second. Every other string entry uses TrimmedChar32Type.
        /// </summary>
        protected override IEnumerable<NHibernateMappingInfo> GetMappingInfo()
        {
            return new List<NHibernateMappingInfo>()
            {
                NHibernateMappingInfo.Create<string, string>("ChildKey", "CHILD_KEY", typeof(TrimmedChar32Type), false),
                NHibernateMappingInfo.Create<string, string>("ChildType", "CHILD_TYPE", typeof(TrimmedChar32Type), false),
                NHibernateMappingInfo.Create<DateTime?, DateTime?>("ItemRelDeleted", "ITEMREL_DELETED"),
                NHibernateMappingInfo.Create<string, string>("ItemRelExtensionKey", "ITEMREL_EXTENSION_KEY", typeof(TrimmedChar32Type), false),
                NHibernateMappingInfo.Create<string, string>("ItemRelKey", "ITEMREL_KEY", typeof(TrimmedChar32Type), false),
                NHibernateMappingInfo.Create<string, string>("ParentKey", "PARENT_KEY", typeof(TrimmedChar32Type), false),
                NHibernateMappingInfo.Create<string, string>("ParentType", "PARENT_TYPE", typeof(TrimmedChar32Type), false),
                NHibernateMappingInfo.Create<bool?, string>("PrimaryRel", "PRIMARY_REL", typeof(CharToNullableBoolType), false),
                NHibernateMappingInfo.Create<string, string>("RelTypeKey", "RELTYPE_KEY", typeof(TrimmedChar32Type), false),
                NHibernateMappingInfo.Create<int, int>("Sequence", "SEQUENCE")
            };
        }
    }
}
