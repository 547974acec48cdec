/*
 * Enums and one constant that the ORM uses for its settings: cache region names, session scopes,
 * SQL dialect versions and database providers. The mapping classes pick from these values. For
 * example, the DORNENO_STRING mapping passes CacheRegions.SlidingHour and CacheRegions.Hour when
 * it sets read caching.
 */
using System.Runtime.Caching;
using System.Linq.Expressions;
using System.Data.SqlClient;
using Dorneno.EvdaBex.Orm.Model;
using Dorneno.EvdaBex.Orm.Mapping;
using Dorneno.EvdaBex.Orm.Dialect;
using NHibernate;
using NHibernate.Cfg;
using NHibernate.Linq;
using NHibernate.Driver;
using NHibernate.Criterion;
using NHibernate.Impl;
using NHibernate.Mapping.ByCode.Conformist;
using NHibernate.Mapping.ByCode;
using NHibernate.Tool.hbm2ddl;
using System.Collections.Concurrent;

namespace Dorneno.EvdaBex.Orm
{
    public enum CacheRegions
    {
        Hour,
        Quarter,
        ThirtySeconds,
        SlidingThirtySeconds,
        SlidingQuarter,
        SlidingHour
    }

    /// <summary>
    /// WEB and SERVICE are aliases that share the values of HttpContext and ThreadStaticContext, so
    /// comparisons and switch cases treat each pair as one value.
    /// </summary>
    public enum DbContext
    {
        Default,
        ThreadStaticContext,
        HttpContext,
        WcfOperation,
        WEB = HttpContext,
        SERVICE = ThreadStaticContext
    }

    public enum NhibernateDialect
    {
        /// <summary>
        /// None is explicitly 0, so an uninitialised field of this type reads as None. The later
        /// members count up from 1.
        /// </summary>
        None = 0,
        MySql5,
        MySql55,
        MsSql2000,
        MsSql2005,
        MsSql2008,
        MsSql2012,
        MsSql2014,
        MsSql2016,
        MsSql2017,
        oracle8i,
        oracle9i,
        Oracle10g,
        Oracle11g,
        Oracle12c
    }
    public enum NhibernateDbProvider
    {
        MySql,
        SqlServer,
        Oracle,
        /// <summary>
        /// MsSql has the same value as SqlServer, so ToString and parsing may show either name for
        /// that one value.
        /// </summary>
        MsSql = SqlServer
    }

    internal static class NhibernateMappingLength
    {
        internal const int TextColumn = 1073741823;
    }
}
