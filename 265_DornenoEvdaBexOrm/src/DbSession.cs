/*
 * Wraps an NHibernate session factory for one connection string and session-context kind, building
 * it once per key and sharing it across DbSession instances through a static dictionary and a
 * lock-guarded count of users per factory. Construction builds or reuses the factory, and for the
 * thread-static context it also flushes the query caches and any bound session. Callers get a
 * read-only session bound to the configured current-session context from
 * GetOrCreateCurrentSession. The typed set properties hand out one lazily created DbSet per entity
 * type. Dispose releases the session and decrements the count, and the factory's last user
 * removes, closes and disposes it.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using Dorneno.EvdaBex.Orm.Dialect;
using Dorneno.EvdaBex.Orm.Model;
using NHibernate;
using NHibernate.Cfg;
using NHibernate.Cfg.Loquacious;
using NHibernate.Cfg.MappingSchema;
using NHibernate.Caches.SysCache;
using NHibernate.Context;
using NHibernate.Driver;
using NHibernate.Mapping.ByCode;
using NHibernate.Cache;
using NHibernate.Caches.RtMemoryCache;
using System.Runtime.Caching;
using Dorneno.EvdaBex.Orm.TypeConvertors;
using Dorneno.Oracle.Regfix;

namespace Dorneno.EvdaBex.Orm
{

	/// <summary>
	/// The DbSessions created using this overload will rely upon no direct transactional support from NHibernate
	/// Connection adapters used, probably ADO connections (not even OLEDB) will be opened and closed around every database query.
	/// This specifically prevents all concerns about Isolation Levels for simple queries and all things like enlisting in Service component
	/// transactions; but it lacks the ability to successfully support too many other other features of NHibernate, including the ability to
	/// utilize Lazy Loading.
	/// </summary>
	public class DbSession : IDisposable, IDbSession
	{
		private ISessionFactory m_sfSessionFactory;
		private IEntityConverter m_ecEntityConverter;
		private DbContext m_dbContext;


		/// <summary>
		/// With PreferReadCaching set, this picks read-only usage in readRegion (default
		/// SlidingThirtySeconds); otherwise it picks read-write usage in readWriteRegion (default
		/// Quarter). The region name is the enum member's name.
		/// </summary>
		internal static void SetReadCachingIfPreferred(ICacheMapper ch, CacheRegions readRegion = CacheRegions.SlidingThirtySeconds, CacheRegions readWriteRegion = CacheRegions.Quarter)
		{
			if (PreferReadCaching)
			{
				ch.Usage(CacheUsage.ReadOnly);
				ch.Region(readRegion.ToString());
			}
			else
			{
				ch.Usage(CacheUsage.ReadWrite);
				ch.Region(readWriteRegion.ToString());
			}
		}
		/// <summary>
		/// Per-session cache of entity sets, keyed by the entity type's ToString, so each type gets
		/// one DbSet per DbSession.
		/// </summary>
		private ConcurrentDictionary<string, object> m_dicDbSets = new ConcurrentDictionary<string, object>();
		/// <summary>
		/// Factories shared by all instances, keyed by BuildSessionFactory's hash-based string.
		/// Entries are removed only when a factory's last user disposes.
		/// </summary>
		static ConcurrentDictionary<string, ISessionFactory> m_dicSessionFactories = new ConcurrentDictionary<string, ISessionFactory>();
		private static readonly object m_oFactoryLock = new object();
		/// <summary>
		/// Number of DbSession instances using each factory. It is read and written only under
		/// m_oFactoryLock, because Dictionary is not thread-safe.
		/// </summary>
		private static readonly Dictionary<ISessionFactory, int> m_dicFactoryUsers = new Dictionary<ISessionFactory, int>();
		public static bool PreferReadCaching = false;
		/// <summary>
		/// Copied into a factory's configuration only when that factory is built, so it affects
		/// only factories built after it is set.
		/// </summary>
		public static bool LogSqlInConsole = false;

		public DbSession(string sConnectionString, NhibernateDbProvider ndbProvider, DbContext dbSessionContext,
			NhibernateDialect nhDialect)
		{
       TrimmedCharBaseType.SetDbProvider(ndbProvider);
			m_dbContext = dbSessionContext;

			// A null connection string leaves the factory null, so GetOrCreateCurrentSession
			// returns null and Dispose skips the factory release.
			if (sConnectionString != null)
			{
				// Holding the lock across both the build and the count means only one caller at a
				// time runs GetOrAdd from here, and it keeps the count consistent with Dispose.
				lock (m_oFactoryLock)
				{
					m_sfSessionFactory = BuildSessionFactory(sConnectionString, ndbProvider, dbSessionContext, nhDialect);
					int iUsers;
					// TryGetValue leaves iUsers at 0 for a new factory, so the first user stores 1
					// and the second stores 2.
					m_dicFactoryUsers.TryGetValue(m_sfSessionFactory, out iUsers);
					m_dicFactoryUsers[m_sfSessionFactory] = iUsers + 1;
				}
			}

			// Each DbSession gets its own converter, which scans this assembly's mapping classes
			// when it is created.
			m_ecEntityConverter = new EntityConverter();

			// Runs after the factory exists, so the eviction and session close below have
			// something to act on.
			ClearPreviousStaticQueryCache(dbSessionContext);
		}

		private void ClearPreviousStaticQueryCache(DbContext dbSessionContext)
		{
			// Only the thread-static context with a built factory is flushed; web and WCF contexts
			// keep their caches.
			if (dbSessionContext == DbContext.ThreadStaticContext && m_sfSessionFactory != null)
			{
				m_sfSessionFactory.EvictQueries();
				// Each CacheRegions member name is evicted by name as well, because the call above
				// covers only the default query cache region.
				foreach (var region in Enum.GetNames(typeof(CacheRegions)))
				{
					m_sfSessionFactory.EvictQueries(region);
				}

				CloseCurrentSession();

				var cachedDefault =
					System.Runtime.Caching.MemoryCache.Default;
				
				// Entries in the process-wide default MemoryCache are removed by key prefix,
				// whichever factory added them.
				foreach (var item in cachedDefault)
				{
					if (item.Key.StartsWith("NHibernate"))
					{
						cachedDefault.Remove(item.Key);
					}
				}
			}
		}

		public DbContext SessionContext
		{
			get { return m_dbContext; }
		}

		#region IDbSession Members


		public ISessionFactory SessionFactory
		{
			get
			{
				return m_sfSessionFactory;
			}
		}

		private static ISessionFactory BuildSessionFactory(string sConnectionString,
			NhibernateDbProvider ndbProvider, DbContext dbSessionContext, NhibernateDialect nhDialect)
		{
			// cfg is filled in only if the delegate below runs, which happens when no factory is
			// cached for the key.
			Configuration cfg = new Configuration();

			// Set on every call, even when a cached factory is returned.
			DbProvider = ndbProvider;

			// The key joins the two hash codes as decimal strings; for example, hashes 123 and 2
			// give "1232". Provider and dialect are not part of it, so a later call with the same
			// connection string and context receives the factory built first.
			var sKey = sConnectionString.GetHashCode().ToString() + dbSessionContext.GetHashCode().ToString();
			//we do not want to create a session factory during every request, so keep a cache of everyone we've 
			// created so far.
			return m_dicSessionFactories.GetOrAdd(sKey, (s) =>
 				{
 					ModelMapper mapper = new ModelMapper();

 					//populate the NHibernate cfg file with the connection string to use and the database driver.
 					switch(ndbProvider)
 					{
 						// A provider outside these three cases configures no connection, driver or
 						// dialect.
 						case NhibernateDbProvider.SqlServer:
 							{
 								cfg.DataBaseIntegration(db1 =>
 									{
 										db1.ConnectionString = sConnectionString;
 										db1.Driver<SqlClientDriver>();
 										SetDialect(db1, nhDialect, ndbProvider);
 										db1.LogSqlInConsole = LogSqlInConsole;
 										// Every provider branch sets read-uncommitted isolation,
 										// so reads do not wait on locks held by writers.
 										db1.IsolationLevel = IsolationLevel.ReadUncommitted;
 									});
 								break;
 							}
 						case NhibernateDbProvider.Oracle:
 							{
 								// I don't want to invest anymore time finding out why the 64-bit oracle oci cursor de-allocation is
 								// causing a break-point in VS, but this does seem to fix things...  Note: that break-point was never
 								// being hit in a release build... And, that gets the same results - this does fix the performance issues - it looks
 								// it is writing/deleting files in the temp directory.
 								if (dbSessionContext == DbContext.ThreadStaticContext)
 								{
 									// Runs only while a new thread-static factory is being built,
 									// not when a cached factory is reused.
 									OracleRegfix.FixRegistry(false);
 								}

 								cfg.DataBaseIntegration(db =>
 									{
 										// Only the exact text "Integrated Security=Yes;",
 										// semicolon included, is stripped; other spellings pass
 										// through unchanged.
 										db.ConnectionString = sConnectionString.Replace("Integrated Security=Yes;","");
 										db.Driver<OracleManagedDataClientDriver>();
 										SetDialect(db, nhDialect, ndbProvider);
 										db.LogSqlInConsole = LogSqlInConsole;
 										db.IsolationLevel = IsolationLevel.ReadUncommitted;
 									});
 								break;
 							}
 						case NhibernateDbProvider.MySql:
 							{
								if (mapper.ModelInspector != null && mapper.ModelInspector.IsRootEntity(typeof(MySql.Data.MySqlClient.MySqlCommand)))
								{
									Trace.WriteLine("This should not be possible!");
								}

 								cfg.DataBaseIntegration(db1 =>
 									{
 										db1.ConnectionString = sConnectionString;
 										db1.Driver<MySqlDataDriver>();
 										SetDialect(db1, nhDialect, ndbProvider);
										db1.LogSqlInConsole = LogSqlInConsole;
 										db1.IsolationLevel = IsolationLevel.ReadUncommitted;
 									});

 								break;
 							}
 					}


 					// Every exported mapping class in this assembly is added, so a new entity
 					// mapping must be public to be picked up.
 					mapper.AddMappings(typeof(DbSession).Assembly.GetExportedTypes());

 					HbmMapping mapping = mapper.CompileMappingForAllExplicitlyAddedEntities();

 					cfg.AddMapping(mapping);

 					// The context and cache have to be set on cfg before BuildSessionFactory reads
 					// it.
 					SetSessionAndCacheContext(cfg, dbSessionContext);

 					// Instantiate the session factory
 					return cfg.BuildSessionFactory();
 				});
		}

		public static NhibernateDbProvider DbProvider { get; set; }

		/// <summary>
		/// Web requests use SysCache with a 30-second default expiration, while thread-static and
		/// WCF contexts use RtMemoryCache with 900 seconds. Any other context value sets neither a
		/// session context nor a cache.
		/// </summary>
		public static void SetSessionAndCacheContext(Configuration cfg, DbContext dbSessionContext)
		{
			switch (dbSessionContext)
			{
				case DbContext.HttpContext:

					cfg.CurrentSessionContext<WebSessionContext>();
					cfg.Cache(c =>
					{
						c.UseQueryCache = true;
						c.DefaultExpiration = 30;
						c.Provider<SysCacheProvider>();
					});

					break;
				case DbContext.ThreadStaticContext:

					cfg.CurrentSessionContext<ThreadStaticSessionContext>();
					cfg.Cache(c =>
					{
						c.UseQueryCache = true;
						c.DefaultExpiration = 900;//900 = 15 minutes
						c.Provider<RtMemoryCacheProvider>();

					});
					break;
				case DbContext.WcfOperation:
					cfg.CurrentSessionContext<WcfOperationSessionContext>();
					cfg.Cache(c =>
					{
						c.UseQueryCache = true;
						c.DefaultExpiration = 900;//900 = 15 minutes
						c.Provider<RtMemoryCacheProvider>();

					});
					break;

			}
		}

		/// <summary>
		/// Returns the session already bound in the configured context, or opens, configures and
		/// binds a new one. It returns null when no factory was built.
		/// </summary>
		public ISession GetOrCreateCurrentSession()
		{
			if (m_sfSessionFactory == null)
				return null;

			if (CurrentSessionContext.HasBind(m_sfSessionFactory))
				return m_sfSessionFactory.GetCurrentSession();
			else
			{
				// Each new session gets its own interceptor, so proxy types are reported under
				// their base type's name.
				var interceptor = new DataBindingInterceptor();

				var oSession = m_sfSessionFactory.OpenSession(interceptor);
				
				//This tells NH that, unless persistence inject is taking place, we will not update the database...
				//to be explicit about whether saves will ever take place through the DbSession
				oSession.DefaultReadOnly = true;

				// Binding makes later calls in the same context return this session until
				// CloseCurrentSession unbinds it.
				CurrentSessionContext.Bind(oSession);

				return oSession;
			}

		}

		/// <summary>
		/// Unbinds, clears, closes and disposes the bound session. Errors are written to the trace
		/// and swallowed, so callers such as Dispose carry on.
		/// </summary>
		public void CloseCurrentSession()
		{
			try
			{
				if (m_sfSessionFactory != null && CurrentSessionContext.HasBind(m_sfSessionFactory))
				{
					var sessionToRemove = CurrentSessionContext.Unbind(m_sfSessionFactory);

					//Evict all entities
					sessionToRemove.Clear();
					//Close ADO Connection
					sessionToRemove.Close();
					sessionToRemove.Dispose();
				}
			}
			catch (Exception ex)
			{
				Trace.WriteLine(ex);
			}
		}


		#endregion

		#region IDisposable Members

		/// <summary>
		/// The caches and the session are released first, before the factory they belong to may be
		/// closed.
		/// </summary>
		public void Dispose()
		{
			ClearPreviousStaticQueryCache(m_dbContext);

			CloseCurrentSession();

			try
			{
				if (m_sfSessionFactory != null)
				{
					lock (m_oFactoryLock)
					{
						int iUsers;
						m_dicFactoryUsers.TryGetValue(m_sfSessionFactory, out iUsers);
						// With 2 users the count drops to 1 and the factory stays. With 1, or with
						// a missing entry read as 0, this session was the last user.
						if (iUsers > 1)
						{
							m_dicFactoryUsers[m_sfSessionFactory] = iUsers - 1;
						}
						else
						{
							m_dicFactoryUsers.Remove(m_sfSessionFactory);
							// Scans for every key that holds this factory, because the instance
							// does not store its key. ConcurrentDictionary allows removal while it
							// is being enumerated.
							foreach (var kvp in m_dicSessionFactories)
							{
								if (kvp.Value == m_sfSessionFactory)
								{
									ISessionFactory sfRemoved;
									m_dicSessionFactories.TryRemove(kvp.Key, out sfRemoved);
								}
							}

							if (!m_sfSessionFactory.IsClosed)
								m_sfSessionFactory.Close();

							// The last user removes the factory from the shared static dictionary
							// before disposing it, so a later DbSession builds a new one.
							m_sfSessionFactory.Dispose();
						}
					}
					// Cleared even when other users keep the factory, so this instance no longer
					// reaches it.
					m_sfSessionFactory = null;
				}

				if (m_ecEntityConverter != null)
				{
					var disposable = m_ecEntityConverter as IDisposable;
					if (disposable != null)
						disposable.Dispose();

					m_ecEntityConverter = null;
				}

				if (m_dicDbSets != null)
					m_dicDbSets.Clear();

			}
			catch (Exception ex)
			{
				// An exception here is traced and swallowed, so the cleanup steps after the
				// failing one are skipped.
				Trace.Write(ex);
			}
		}

		#endregion

		/// <summary>
		/// SQL Server 2012 through 2017 share MsSql2012Dialect, and Oracle 10g and 11g share
		/// Oracle10gDialect. An unlisted dialect falls back by provider, and an unlisted provider
		/// leaves the dialect unset.
		/// </summary>
		private static void SetDialect(IDbIntegrationConfigurationProperties db, NhibernateDialect nhDialect, NhibernateDbProvider ndbProvider)
		{
			switch (nhDialect)
			{
				case NhibernateDialect.MySql5:
					db.Dialect<MySQL5Dialect>();
					break;
				case NhibernateDialect.MySql55:
					db.Dialect<MySQL55Dialect>();
					break;
				case NhibernateDialect.MsSql2000:
					db.Dialect<MsSql2000Dialect>();
					break;
				case NhibernateDialect.MsSql2005:
					db.Dialect<MsSql2005Dialect>();
					break;
				case NhibernateDialect.MsSql2008:
					db.Dialect<MsSql2008Dialect>();
					break;
				case NhibernateDialect.MsSql2012:
				case NhibernateDialect.MsSql2014:
				case NhibernateDialect.MsSql2016:
				case NhibernateDialect.MsSql2017:
					db.Dialect<MsSql2012Dialect>();
					break;
				case NhibernateDialect.oracle8i:
					db.Dialect<Oracle8iDialect>();
					break;
				case NhibernateDialect.oracle9i:
					db.Dialect<Oracle9iDialect>();
					break;
				case NhibernateDialect.Oracle10g:
				case NhibernateDialect.Oracle11g:
					db.Dialect<Oracle10gDialect>();
					break;
        case NhibernateDialect.Oracle12c:
          db.Dialect<Oracle12cDialect>();
          break;
				default:
					switch (ndbProvider)
					{
						case NhibernateDbProvider.MySql:
							db.Dialect<MySQLDialect>();
							break;
						case NhibernateDbProvider.SqlServer:
							db.Dialect<MsSql2012Dialect>();
							break;
						case NhibernateDbProvider.Oracle:
							db.Dialect<Oracle10gDialect>();
							break;
					}
					break;
			}
		}

		/// <summary>
		/// Each entity-set property returns the single DbSet cached for its type on this DbSession.
		/// </summary>
		public ISet<GlobalVar> GlobalVar
		{
			get
			{
				return  GetOrCreateDbSet<GlobalVar>();
			}
		}

		private ISet<T> GetOrCreateDbSet<T>() where T : class
		{
			string sType = typeof (T).ToString();
			object oDbSet;
			if (!m_dicDbSets.TryGetValue(sType, out oDbSet))
			{
				// AddOrUpdate keeps an existing value, so concurrent first calls all receive the
				// same set, although each may build a DbSet that is then discarded.
				oDbSet = m_dicDbSets.AddOrUpdate(sType, new DbSet<T>(this), (key, existingValue) => existingValue);
			}
			return oDbSet as DbSet<T>;
		}

		public ISet<ItemProfile> ItemProfile
		{
			get
			{
				return GetOrCreateDbSet<ItemProfile>();
			}
		}

		public ISet<ItemField> ItemField
		{
			get
			{
				return  GetOrCreateDbSet<ItemField>();
			}
		}

		public ISet<DornenoString> DornenoString
		{
			get
			{
				return GetOrCreateDbSet<DornenoString>();
			}
		}

		public ISet<GlobalMemo> GlobalMemo
		{
			get
			{
				return GetOrCreateDbSet<GlobalMemo>();
			}
		}

		public ISet<ItemProfileUser> ItemProfileUser
		{
			get
			{
				return  GetOrCreateDbSet<ItemProfileUser>();
			}
		}

		public ISet<Item> Item
		{
			get
			{
				return  GetOrCreateDbSet<Item>();
			}
		}

		public ISet<ItemRel> ItemRel
		{
			get
			{
				return  GetOrCreateDbSet<ItemRel>();
			}
		}

		public ISet<UserProfile> UserProfile
		{
			get
			{
				return  GetOrCreateDbSet<UserProfile>();
			}
		}

		public ISet<UserProfileUser> UserProfileUser
		{
			get
			{
				return  GetOrCreateDbSet<UserProfileUser>();
			}
		}

		/// <summary>
		/// Null after Dispose.
		/// </summary>
		public IEntityConverter EntityConverter
		{
			get { return m_ecEntityConverter; }
		}

		public ISet<Token> Tokens
		{
			get
			{
				return  GetOrCreateDbSet<Token>();
			}
		}

		public ISet<LoggedOut> LoggedOut
		{
			get
			{
				return  GetOrCreateDbSet<LoggedOut>();
			}
		}

		public ISet<AdfsCookieToken> AdfsCookieTokens
		{
			get
			{
				return GetOrCreateDbSet<AdfsCookieToken>();
			}
		}

		public ISet<CollaborationData> CollaborationData
		{
			get
			{
				return GetOrCreateDbSet<CollaborationData>();
			}
		}

		public ISet<CollaborationFiles> CollaborationFiles
		{
			get
			{
				return GetOrCreateDbSet<CollaborationFiles>();
			}
		}
	}
}
