/*
 * Subclasses four NHibernate Oracle dialects (8i, 9i, 10g, 12c) and overrides only MaxAliasLength.
 * The override returns at least 30 and keeps the inherited limit when that is larger. Everything
 * else comes from the NHibernate base classes.
 */
using System;
using NHibernate.Dialect;
using NHibernate.Driver;
using NHibernate.SqlCommand;
using NHibernate.SqlTypes;

namespace Dorneno.EvdaBex.Orm.Dialect
{
    public class Oracle8iDialect : NHibernate.Dialect.Oracle8iDialect
    {
        public override int MaxAliasLength
        {
            // With a base limit of 20 this returns 30, and with a base limit of 40 it returns 40.
            get { return Math.Max(base.MaxAliasLength, 30); }
        }
    }

    public class Oracle9iDialect : NHibernate.Dialect.Oracle9iDialect
    {
        public override int MaxAliasLength
        {
            get { return Math.Max(base.MaxAliasLength, 30); }
        }
    }

    public class Oracle10gDialect : NHibernate.Dialect.Oracle10gDialect
    {
        public override int MaxAliasLength
        {
            get { return Math.Max(base.MaxAliasLength, 30); }
        }
    }

    public class Oracle12cDialect : NHibernate.Dialect.Oracle12cDialect
    {
        public override int MaxAliasLength
        {
            get { return Math.Max(base.MaxAliasLength, 30); }
        }
    }
}
