/*
 * Subclasses four NHibernate SQL Server dialects and changes only MaxAliasLength, which each one
 * raises to at least 30. Every other dialect behaviour comes from the base class.
 */
using System;
using NHibernate.Driver;

namespace Dorneno.EvdaBex.Orm.Dialect
{
    public class MsSql2000Dialect : NHibernate.Dialect.MsSql2000Dialect
    {
        public override int MaxAliasLength
        {
            // Math.Max keeps a larger base limit. A base of 10 gives 30, and a base of 128 stays
            // 128.
            get { return Math.Max(base.MaxAliasLength, 30); }
        }
    }

    public class MsSql2005Dialect : NHibernate.Dialect.MsSql2005Dialect
    {
        public override int MaxAliasLength
        {
            get { return Math.Max(base.MaxAliasLength, 30); }
        }
    }

    public class MsSql2008Dialect : NHibernate.Dialect.MsSql2008Dialect
    {
        public override int MaxAliasLength
        {
            get { return Math.Max(base.MaxAliasLength, 30); }
        }
    }

    public class MsSql2012Dialect : NHibernate.Dialect.MsSql2012Dialect
    {
        public override int MaxAliasLength
        {
            get { return Math.Max(base.MaxAliasLength, 30); }
        }
    }
}
