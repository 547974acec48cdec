/*
 * Wraps three NHibernate MySQL dialects. Each one only makes MaxAliasLength return at least 30,
 * and a larger base value passes through unchanged.
 */
using System;
using NHibernate.Driver;

namespace Dorneno.EvdaBex.Orm.Dialect
{
    public class MySQL55Dialect : NHibernate.Dialect.MySQL55Dialect
    {
        public override int MaxAliasLength
        {
            get { return Math.Max(base.MaxAliasLength, 30); }
        }
    }

    public class MySQL5Dialect : NHibernate.Dialect.MySQL5Dialect
    {
        public override int MaxAliasLength
        {
            get { return Math.Max(base.MaxAliasLength, 30); }
        }
    }

    public class MySQLDialect : NHibernate.Dialect.MySQLDialect
    {
        public override int MaxAliasLength
        {
            get { return Math.Max(base.MaxAliasLength, 30); }
        }
    }
}
