/*
 * Wraps a relational database behind one object. Connection strings in several formats are parsed
 * into a provider, server, database and credentials. A vendor-specific connection object held in
 * m_dbInternalConnObject is then created, and it does most provider work. Queries, scalar reads
 * and statements pass through PreProcessSqlStatement, which builds the command, adds index hints
 * and checks key parameters. They then pass through PostProcessSqlStatement, which traces timing,
 * ends the APM span and disposes the command. Other parts rewrite SQL, handle blobs, schema
 * caches, script upgrades and ORM sessions; an InitDb overload must run first.
 */
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.Data.Odbc;
using System.Data.OleDb;
using System.Data.OracleClient;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Dorneno.DornenoApp;
using Dorneno.DornenoApp.Db;
using Dorneno.EvdaBex;
using Dorneno.EvdaBex.Apm;
using Dorneno.EvdaBex.Orm;
using Dorneno.GaltaNia;
using Db = Dorneno.DornenoApp.Db;

namespace Dorneno.DataConn
{
	/// <summary>
	/// Holds per-instance connection settings and state. The caches for ITEM column sizes, index
	/// existence and ORM sessions are static, so every instance in the process shares them.
	/// </summary>
	public class DefaultDb : IElsaRio, IDisposable
	{
		/// <summary>
		/// Orders SQL file paths by the numeric suffix at the end of the file name without
		/// extension, ignoring case. Pairs where either value is not a string, or lacks such a
		/// suffix, compare as equal, and any exception also gives equal.
		/// </summary>
		private class SortSqlUpgradeFiles : IComparer
		{
			/// <summary>
			/// Regex matching is leftmost, so the match starts at the single digit just before the
			/// first dot of the trailing group. For example, "2021.01.630" yields "1.01.630" and
			/// "DornenoD6.1.002" yields "6.1.002".
			/// </summary>
			private static Regex m_re = new Regex(@"\d(\.\d+)*$");

			#region IComparer Members

			public int Compare(Object x, Object y)
			{
				int iCompare = 0;
				try
				{
					if (x is string && y is string)
					{
						string s1 = Path.GetFileNameWithoutExtension((string)x);
						string s2 = Path.GetFileNameWithoutExtension((string)y);
						var m1 = m_re.Match(s1);
						var m2 = m_re.Match(s2);
						if (m1.Success && m2.Success)
						{
							// The suffixes are compared as text, not as numbers, so "1.10" sorts
							// before "1.9".
							iCompare = String.Compare(s1.Substring(m1.Index), s2.Substring(m2.Index), true);
						}
					}
				}
				catch (Exception e)
				{
					Trace.Write(e);
				}

				return iCompare;
			}

			#endregion
		}

		/// <summary>
		/// Carries per-statement state from PreProcessSqlStatement to PostProcessSqlStatement. This
		/// is an optional profiling stopwatch, an optional APM span, whether to close the
		/// connection or pause afterwards, and the start time used for long-running warnings.
		/// </summary>
		internal class SqlCmdContext
		{
			internal SqlCmdContext()
			{
				// Start is always set, so PostProcessTrace can report a long-running statement
				// even when no stopwatch was created.
				Start = DateTime.Now;
			}

			internal Stopwatch Stopwatch { get; set; }

			internal Elastic.Apm.Api.ISpan Span { get; set; }

			internal bool Sleep { get; set; }

			internal bool CloseConnectionAfterQuery { get; set; }

			internal DateTime Start { get; set; }
		}

		/// <summary>
		/// These are directory search patterns for the upgrade script families.
		/// TargetDatabaseVersion walks them from the newest family to the oldest, and
		/// UpgradeDbVersion runs the DornenoD* and DORRITIA20* sets.
		/// </summary>
		private const string OLD_SQL_FILE_WILDCARD = "EvdaBex001*.sql";
		private const string D52_SQL_FILE_WILDCARD = "BeltaLin*.sql";
		private const string JOIN_SQL_FILE_WILDCARD = "DornenoD6*.sql";
		private const string ALL_SQL_FILE_WILDCARD = "DornenoD*.sql";
		private const string DORRITIA_SQL_FILE_WILDCARD = "DORRITIA20*.sql";
		/// <summary>
		/// Names the GLOBAL_VAR entry holding a '|'-separated list of up to DBVERSION_MAX_LISTITEMS
		/// upgraded version prefixes, each DBVERSION_LISTITEM_LENGTH characters long.
		/// </summary>
		private const string DECOSDB_VERSIONLIST = "DECOSDB_VERSIONLIST";
		/// <summary>
		/// GetCurrentDatabaseVersion falls back to this version when a stored 20xx version is not
		/// confirmed by the version list. UpdateDbVersionList records only versions above it.
		/// </summary>
		private const string DBVERSION_FALLBACK = "2021.01.630";
		private const int DBVERSION_LISTITEM_LENGTH = 7;
		private const int DBVERSION_MAX_LISTITEMS = 20;

		/// <summary>
		/// Key of the shared web-cache entry holding the ITEM column names. Appending the database
		/// name keeps connections to different databases apart.
		/// </summary>
		private string ItemfieldsCacheKey => ITEMFIELDS_CACHEKEY + (m_sDatabaseName == null ? String.Empty : m_sDatabaseName);
		/// <summary>
		/// -1 means not yet checked. DatabaseConnectionError stores 0 when the connection opened
		/// and 1 when it failed, and ValidConnection resets the value to -1 to force a recheck.
		/// </summary>
		private int m_iConnectionError = -1;
		/// <summary>
		/// Same three states: -1 unknown, 0 off, 1 on. ResetFullTextEnabled returns it to -1 unless
		/// an external search engine is configured.
		/// </summary>
		private int m_iFullTextEnabled = -1;
		/// <summary>
		/// Suffix that marks a blob database. CreateConnectionString uses it to choose the SQL
		/// Server application name, and CreateFileStorageDataConn appends it to the database or
		/// user name.
		/// </summary>
		private const string FILESTORAGEDBPOSTFIX = "_blob";
		/// <summary>
		/// Connection string as the caller gave it, before translation. InitDb(string) keeps only
		/// the first one set on this instance, and DoAdminConnect stores it with %UID% and %PWD%
		/// replaced.
		/// </summary>
		private string m_sConnectionStringQuanoBexIni = String.Empty;
		private string m_sDatabaseName = "";
		private string m_sDatabaseServer = "";
		private string m_sDatabaseUser = "";
		/// <summary>
		/// Password in clear text, kept so CreateFileStorageDataConn can open a second connection
		/// with the same credentials.
		/// </summary>
		private string m_sDecryptedPassword = String.Empty;
		private string m_sOpenErrorMessage = "";
		/// <summary>
		/// Static count of constructed instances, shared across the process.
		/// </summary>
		private static int m_iDbCount = 0;
		/// <summary>
		/// Applied to the ODBC data adapter in ExecuteSqlQuery. GetDataColumnFromSchema switches it
		/// to AddWithKey while it loads the ITEM schema.
		/// </summary>
		private MissingSchemaAction m_msaAction = MissingSchemaAction.Add; //Handles Mapping
		/// <summary>
		/// Static lock object that ValidConnection holds through TimedLock while it resets and
		/// rechecks the connection-error state.
		/// </summary>
		private static object m_objLockObject = new object();
		private Dorneno.DornenoApp.App m_App;
		private string m_sConnectionString;
		/// <summary>
		/// ProcessSqlStream raises this to 300 and CleanDornenoStringNullDescriptions to 600 while
		/// they run, then they restore the previous value.
		/// </summary>
		private int m_iCommandTimeout = SQLSERVER_TIMEOUT; //Default 30 secs
		/// <summary>
		/// Tracks whether SQL Server full-text change tracking on ITEM is running.
		/// Disable/EnableFullTextChangeTracking use it so each procedure call is issued only when
		/// the state actually changes.
		/// </summary>
		private bool m_bSqlServerFTChangeTrackingEnabled = true;
		/// <summary>
		/// Cached description of the MySQL FULLTEXT indexes on ITEM, one line per index with its
		/// columns joined by '|'. An empty value means not read yet, or no index found.
		/// </summary>
		private string m_sMySqlFulltextIndex;
		private Dorneno.DornenoApp.Db.DbProvider m_dbProvider;
		/// <summary>
		/// When true, the connection runs over ODBC and m_OrgdbProvider keeps the provider the
		/// caller asked for, which DbType reports instead of m_dbProvider.
		/// </summary>
		private bool m_bForceOdbc = false;
		private Db.DbProvider m_OrgdbProvider;
		/// <summary>
		/// Set when ValidConnection first sees a failure and cleared when it sees recovery. This
		/// way each loss and each restore is logged and handled once.
		/// </summary>
		private bool m_bConnectionDown = false;
		private bool m_bTraceSqlExecExceptions = true;
		/// <summary>
		/// ITEM schema table, built on the first call to GetDataColumnFromSchema and reused
		/// afterwards.
		/// </summary>
		private DataTable m_dtItemSchema;
		/// <summary>
		/// Nesting depth of #include handling in ProcessSqlStream. Progress events are raised only
		/// at depth 0.
		/// </summary>
		private int m_iProcessSqlRecursionDepth;
		/// <summary>
		/// Guards DisableIndexHints against re-entry while it reads configuration.
		/// </summary>
		private bool m_bInsideDisableIndexHints;
		/// <summary>
		/// Number of statement failures counted since the last ResetSqlExceptions.
		/// </summary>
		private int m_iSqlExceptions;
		/// <summary>
		/// Set when an ORACLEDA provider is initialised. GetBlobColumn then reads LOBs with the
		/// managed Oracle reader.
		/// </summary>
		private bool m_bUsingManageDataAccess;
		/// <summary>
		/// True while AfterInitialiseDatabaseVendorConnectionActions runs. DisableIndexHints does
		/// not read configuration while it is set.
		/// </summary>
		private bool m_bInitializing;
		/// <summary>
		/// Set by ColumnExists so that the next SqlException in SqlQuery is not traced. The
		/// SqlException handler in SqlQuery clears it again.
		/// </summary>
		private bool DoNotLogNextSqlException;
		private string m_sApplicationName = string.Empty;
		/// <summary>
		/// -1 until DisableIndexHints reads configuration, then 0 or 1.
		/// </summary>
		private int m_iDisableIndexHints = -1;

		/// <summary>
		/// Only counts instances; an InitDb overload does the real setup.
		/// </summary>
		public DefaultDb()
		{
			m_iDbCount++;
		}

		/// <summary>
		/// Runs once the vendor connection object exists. Under the shared objLock it registers
		/// this instance as the application's DataConn if none is set, and determines the
		/// NHibernate dialect. Unless the ORM is only being refreshed, it also loads the ITEM
		/// column names and the SHOW_AS_LINK flag. Audit connections and DBONLY start-up skip all
		/// of this. Errors are traced, and the finally block always clears Initializing.
		/// </summary>
		private void AfterInitialiseDatabaseVendorConnectionActions()
		{
			try
			{
				if (!IsAuditDb)
				{
					lock (objLock)
					{
						m_bInitializing = true;
						if (App.InitializationFlags != App.InitFlags.DBONLY)
						{
							if ((m_App != null) && (m_App.DataConn == null))
							{
								m_App.DataConn = this;
							}
							m_nhDialect = DetermineNHibernateDialect();
							if (App.InitializationFlags != App.InitFlags.ORM_REFRESH)
							{
								GetItemDataTableColumns();
								InitializeItemFieldMap();
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				Trace.Write(ex);
			}
			finally
			{
				m_bInitializing = false;
			}
		}

		/// <summary>
		/// Setting a different App re-runs InitDb on the existing vendor object so it uses the new
		/// App. Setting null or the same App only stores it.
		/// </summary>
		public Dorneno.DornenoApp.App Application
		{
			set
			{
				try
				{
					if (m_App != value)
					{
						m_App = value; //In case connection was set without an App Object
						if (m_App != null)
						{
							if (m_dbInternalConnObject != null)
							{
								m_dbInternalConnObject.InitDb(m_App, this, ConnectionString);
							}
						}
					}
				}
				catch (Exception e)
				{
					Trace.Write(e);
				}
			}
			get { return m_App; }
		}

		/// <summary>
		/// Only drops the App reference. It neither closes connections nor removes cached ORM
		/// sessions.
		/// </summary>
		public void Dispose()
		{
			m_App = null;
		}

		/// <summary>
		/// Pause length in milliseconds after a statement whose context asks to sleep. The pause is
		/// skipped while TimeCriticalProcess is true, which is the default.
		/// </summary>
		private int m_iSleeptime = 500;
		private bool m_bTimeCritical = true;
		// these are query/connection specific
		private bool m_bLogSqlExec;
		/// <summary>
		/// Undo SQL statements collected between StartUndoTransaction and EndUndoTransaction. Null
		/// means no undo transaction is in progress.
		/// </summary>
		private Stack m_stUndoStack;
		/// <summary>
		/// Cleared at the start of each statement and set from the context's Sleep flag after some
		/// failures. ConnectionProblem exposes it.
		/// </summary>
		private bool m_bConnectionProblem;
		/// <summary>
		/// Set by SqlFirstObject and SqlQuery when the last failure looked like a timeout:
		/// SqlException number -2, or a message containing "timeout".
		/// </summary>
		private bool m_bTimeOut;
		/// <summary>
		/// Created by InitialiseDatabaseVendorConnection. Most provider-dependent members delegate
		/// to it, so an InitDb overload must have run first.
		/// </summary>
		private IDornenoDatabaseConnection m_dbInternalConnObject;

		/// <summary>
		/// Initialises from a full connection string. A DSN string, or a request for MSACCESSODBC,
		/// switches the connection to ODBC while DbType keeps reporting the requested provider. For
		/// non-ODBC providers the "provider=" pair is stripped, and for ORACLEDA the "oracleda="
		/// pair as well. A MySQL ODBC string is split into its parts and rebuilt.
		/// Post-initialisation actions are skipped for audit connections.
		/// </summary>
		public void InitDb(App app, string sConnectionstring, DbProvider dbServerType)
		{
			m_App = app;
			m_bForceOdbc = DornenoGlobal.IsDsnConnectionString(sConnectionstring);

			if (m_bForceOdbc == true)
			{
				m_OrgdbProvider = dbServerType;
				dbServerType = DbProvider.ODBCDATALINK;
				Trace.WriteLine("m_bForceOdbc=True.This is to support with DSN Connection. Using OdbcConnection in that case.");
			}
			if (dbServerType == DbProvider.MSACCESSODBC)
			{
				m_bForceOdbc = true;
				m_OrgdbProvider = dbServerType;
				dbServerType = DbProvider.ODBCDATALINK;
			}

			m_dbProvider = dbServerType;

			// Only the first connection string given to this instance is kept as the original.
			if (m_sConnectionStringQuanoBexIni.Length == 0)
			{
				m_sConnectionStringQuanoBexIni = sConnectionstring;
			}

			if (dbServerType != DbProvider.ODBCDATALINK)
			{
				// For example, "Provider=SQLOLEDB;Server=s;Database=d" becomes
				// "Server=s;Database=d;".
				sConnectionstring = RemoveKeywordFromConnectionString(sConnectionstring, "provider");
			}

			// The ORACLEDA=1 marker only selects the client, so it is removed from the string
			// handed to that client.
			if (dbServerType == DbProvider.ORACLEDA)
			{
				sConnectionstring = RemoveKeywordFromConnectionString(sConnectionstring, "oracleda");
			}

			switch (dbServerType)
			{
				case DbProvider.MYSQL:
					{
						string sDBase = "";
						string sServer = "";
						string sUser = "";
						string sPwd = "";
						string sPort = "";

						// The ODBC string is parsed and rebuilt in the MySQL provider's own
						// format. CreateConnectionString also fills the server, database and user
						// fields.
						TranslateMySqlOdbcConnectionString(sConnectionstring, ref sServer, ref sDBase, ref sUser, ref sPwd, ref sPort);
						CreateConnectionString(DbProvider.MYSQL, sServer, sDBase, sUser, sPwd, sPort);
						break;
					}
				default:
					m_sConnectionString = sConnectionstring;
					break;
			}

			// Creates the vendor object from m_dbProvider and m_sConnectionString, so both must be
			// set before this call.
			InitialiseDatabaseVendorConnection();

			if (!IsAuditDb)
			{
				AfterInitialiseDatabaseVendorConnectionActions();
			}
		}

		/// <summary>
		/// Rebuilds the string from its ';'-separated parts and drops each part whose lower-cased
		/// text starts with the keyword plus "=". Empty parts are dropped and every kept part gets
		/// a trailing ';'. For example, removing "provider" from "Provider=X;Data Source=d" gives
		/// "Data Source=d;". Parts are not trimmed, so " Provider=X" with a leading space is kept.
		/// A null or empty input is returned unchanged.
		/// </summary>
		private string RemoveKeywordFromConnectionString(string sConnectionstring, string sKeyword)
		{
			if (!sKeyword.EndsWith("="))
			{
				sKeyword += "=";
			}

			sKeyword = sKeyword.ToLower();

			if ((sConnectionstring != null) && (sConnectionstring.Length > 0))
			{
				string[] sValues = sConnectionstring.Split(new char[] { ';' });
				sConnectionstring = string.Empty;
				foreach (string sValue in sValues)
				{
					if (sValue.Length > 0 && sValue.ToLower().StartsWith(sKeyword) == false)
					{
						sConnectionstring += sValue + ";";
					}
				}
			}
			return sConnectionstring;
		}

		/// <summary>
		/// Always connects through ODBC using only the DSN name. The requested provider is kept so
		/// DbType can report it.
		/// </summary>
		public void InitDb(App app, DbProvider dbServerType, string sDsnName)
		{
			m_App = app;
			m_bForceOdbc = true;
			m_OrgdbProvider = dbServerType;

			Trace.WriteLine("m_bForceOdbc=True.This is to support with DSN Connection. Using OdbcConnection in that case.");

			m_dbProvider = DbProvider.ODBCDATALINK;

			// Appends ';' unless the name already ends with one. An empty sDsnName throws, because
			// the search start index becomes -1.
			m_sConnectionString = "DSN=" + sDsnName + (sDsnName.IndexOf(';', (sDsnName.Length - 1)) < 0 ? ";" : "");

			InitialiseDatabaseVendorConnection();

			AfterInitialiseDatabaseVendorConnectionActions();
		}

		/// <summary>
		/// Builds an ODBC-style DRIVER={...} string directly. This overload does not fill
		/// DatabaseServer, DatabaseName or DatabaseUser, but it keeps the password for file-storage
		/// connections.
		/// </summary>
		public void InitDb(App app, DbProvider dbServerType, string sDriver, string sServerName, string sDatabase, string sUser, string sPassWord)
		{
			m_App = app;

			m_dbProvider = dbServerType;

			m_sDecryptedPassword = sPassWord;
			m_sConnectionString = "DRIVER={" + sDriver + "};SERVER=" + sServerName + ";DATABASE=" + sDatabase + ";USER=" + sUser + ";PASSWORD=" + sPassWord;

			InitialiseDatabaseVendorConnection();

			AfterInitialiseDatabaseVendorConnectionActions();
		}

		/// <summary>
		/// For providers addressed by a data source name, such as Oracle, the data source goes into
		/// the database-name slot and the server stays empty.
		/// </summary>
		public void InitDb(App app, DbProvider dbServerType, string sDataSource, string sUser, string sPassWord)
		{
			m_App = app;

			m_dbProvider = dbServerType;

			CreateConnectionString(dbServerType, "", sDataSource, sUser, sPassWord, "");
			InitialiseDatabaseVendorConnection();
			AfterInitialiseDatabaseVendorConnectionActions();
		}


		/// <summary>
		/// Server and database form of initialisation, used for example by
		/// CreateFileStorageDataConn on SQL Server.
		/// </summary>
		public void InitDb(App app, DbProvider dbServerType, string sDbServerName, string sDbName, string sDbUser, string sDbPassWord)
		{
			m_App = app;

			m_dbProvider = dbServerType;

			CreateConnectionString(dbServerType, sDbServerName, sDbName, sDbUser, sDbPassWord, "");
			InitialiseDatabaseVendorConnection();
			AfterInitialiseDatabaseVendorConnectionActions();
		}

		/// <summary>
		/// Takes a connection string from an admin ini file plus encrypted user and password
		/// values, which replace %UID% and %PWD% placeholders. Every exception is traced, not
		/// thrown.
		/// </summary>
		public void InitDb(App app, string sQuanoBexIniConnect, string sConnectUid, string sConnectPwd)
		{
			try
			{
				m_App = app;
				DoAdminConnect(sQuanoBexIniConnect, sConnectUid, sConnectPwd);
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}
		}

		/// <summary>
		/// Only stores the App; unlike the Application setter, it does not re-initialise the vendor
		/// object.
		/// </summary>
		public void SetApp(App app)
		{
			m_App = app;
		}

		/// <summary>
		/// Opens a test connection only while the state is unknown (-1), then caches the outcome.
		/// The state is set to 1 before the attempt, so a throw leaves it marked as failed. A
		/// connection that opens without throwing but is not Open has its pool cleared and is
		/// reported as failed. The message is kept for DatabaseConnectionErrorMessage.
		/// </summary>
		public bool DatabaseConnectionError
		{
			get
			{
				if (m_iConnectionError == -1) // prevent new connection just to check if table exists
				{
					m_iConnectionError = 1;
					// The using block disposes the test connection whether or not it opened.
					using (var conn = m_dbInternalConnObject.Connection)
					{
						try
						{
							conn.TryOpen();

							if (conn.State == ConnectionState.Open)
							{
								m_iConnectionError = 0;
							}
							else
							{
								m_dbInternalConnObject.ClearPool(conn);
								// Thrown only to reach the shared catch, which records the message
								// and keeps the state at 1.
								throw new Exception($"Dorneno: connection state: \"{conn.State}\", resetting pool");
							}
						}
						catch (Exception e)
						{
							m_sOpenErrorMessage = e.Message;
							Trace.Write(e);
							m_iConnectionError = 1;
						}
					}
				}
				return (m_iConnectionError == 1);
			}
		}

		/// <summary>
		/// Detects the provider from markers in the upper-cased string, in this order: DSN, MySQL
		/// driver, Oracle OLE DB providers (ORACLEDA=1 selects the managed client), SQL Server OLE
		/// DB providers, then an Access DBQ path. Anything else stays SQLSERVER with empty parts.
		/// %UID% and %PWD% credentials are replaced with decrypted values before the
		/// provider-specific string is built. The connection-error state is reset to unknown before
		/// the post-initialisation actions.
		/// </summary>
		private void DoAdminConnect(string sConnectstringFromAdminIni, string sConnectUid, string sConnectPwd)
		{
			if (sConnectstringFromAdminIni.EndsWith(";") == false)
			{
				// A trailing ';' lets every key lookup below find a terminating semicolon, even
				// for the last pair.
				sConnectstringFromAdminIni += ";";
			}

			string sUID = "";
			string sPWD = "";
			string sPort = "";
			string sDBase = "";
			string sServer = "";

			// Holds the upper-cased text, which all the marker checks below search.
			string sLower = sConnectstringFromAdminIni.ToUpper();
			var dbServerType = DbProvider.SQLSERVER;
			m_sConnectionStringQuanoBexIni = sConnectstringFromAdminIni;

			// A DSN string takes priority over every other marker.
			if (DornenoGlobal.IsDsnConnectionString(sLower) == true)
			{
				dbServerType = DbProvider.ODBCDATALINK;
				Trace.WriteLine("ODBC DSN used in Admin.ini, usage of MySql assumed");
				// The DSN string is kept upper-cased here and later becomes m_sConnectionString
				// unchanged.
				sDBase = sLower; // Use it as is
			}
			else if (sLower.IndexOf("DRIVER={MYSQL") >= 0)
			{
				dbServerType = DbProvider.MYSQL;
				TranslateMySqlOdbcConnectionString(sConnectstringFromAdminIni, ref sServer, ref sDBase, ref sUID, ref sPWD, ref sPort);
			}
			else if ((sLower.IndexOf("PROVIDER=MSDAORA") >= 0) || (sLower.IndexOf("PROVIDER=ORAOLEDB.ORACLE") >= 0)) // Provider=MSDAORA (deprecated) or Provider=OraOleDb.Oracle
			{
				if (sLower.IndexOf("ORACLEDA=1") >= 0)    // If managed data access is to be used.
				{
					dbServerType = DbProvider.ORACLEDA;
				}
				else
				{
					dbServerType = DbProvider.ORACLE;
				}

				TranslateOracleConnectionString(sConnectstringFromAdminIni, ref sDBase, ref sUID, ref sPWD);
			}
			else if ((sLower.IndexOf("PROVIDER=SQLOLEDB") >= 0) || (sLower.IndexOf("PROVIDER=SQLNCLI") >= 0))
			{
				dbServerType = DbProvider.SQLSERVER;

				TranslateSqlServerConnectionString(sConnectstringFromAdminIni, ref sServer, ref sDBase, ref sUID, ref sPWD);
			}
			else if (sLower.IndexOf("DBQ=") >= 0)
			{
				dbServerType = DbProvider.MSACCESSODBC;
				TranslateAccessConnectionString(sConnectstringFromAdminIni, ref sDBase);
			}

			// Support "%UID%" and "%PWD%" placeholders in the connect string.
			if (string.Compare(sUID.ToUpper(), "%UID%", true) == 0)
			{
				if (sConnectUid.Length > 0)
				{
					sUID = DornenoGlobal.DornenoDecrypt2(sConnectUid);
				}
			}
			if (string.Compare(sPWD.ToUpper(), "%PWD%", true) == 0)
			{
				if (sConnectPwd.Length > 0)
				{
					sPWD = DornenoGlobal.DornenoDecrypt2(sConnectPwd);
				}
			}
			// The stored original string gets the same substitutions, so it holds the decrypted
			// credentials.
			m_sConnectionStringQuanoBexIni = m_sConnectionStringQuanoBexIni.Replace("%UID%", sUID);
			m_sConnectionStringQuanoBexIni = m_sConnectionStringQuanoBexIni.Replace("%PWD%", sPWD);
			m_sDatabaseUser = sUID;


			switch (dbServerType)
			{
				case DbProvider.MYSQL:
				case DbProvider.SQLSERVER:
					CreateConnectionString(dbServerType, sServer, sDBase, sUID, sPWD, sPort);
					break;
				case DbProvider.ORACLE:
				case DbProvider.ODBCDATALINK:
				case DbProvider.MSACCESSODBC:
				case DbProvider.ORACLEDA:

					switch (dbServerType)
					{
						case DbProvider.ODBCDATALINK:
						case DbProvider.MSACCESSODBC:
							m_sConnectionString = sDBase; // This may be a full Connection String, or DSN Name
							break;
						default:
							CreateConnectionString(dbServerType, "", sDBase, sUID, sPWD, "");
							break;
					}
					break;
			}

			// Overrides the name CreateConnectionString set. For ODBC and Access this is the whole
			// connection string.
			m_sDatabaseName = sDBase;

			m_dbProvider = dbServerType;
			InitialiseDatabaseVendorConnection();
			// Forces the next DatabaseConnectionError read to test the new connection.
			m_iConnectionError = -1;
			AfterInitialiseDatabaseVendorConnectionActions();
		}

		/// <summary>
		/// Extracts the DBQ= value up to the next ';' and turns it into an OLE DB Access string.
		/// The provider depends on process bitness: ACE 12.0 for a 64-bit process, Jet 4.0 for a
		/// 32-bit one. An empty path leaves the output unchanged.
		/// </summary>
		private void TranslateAccessConnectionString(string sConnect, ref string sDotNetConnectionString)
		{
			int iPos = sConnect.ToUpper().IndexOf("DBQ=");
			// Relies on the trailing ';' that DoAdminConnect appends, so the value always has an
			// end.
			int iEndPos = sConnect.ToUpper().IndexOf(";", iPos);

			iPos = iPos + 4;    //DBQ=

			string sDB = sConnect.Substring(iPos, iEndPos - iPos);

			if (sDB.Length > 0)
			{
				m_sDatabaseName = sDB;

				if (IntPtr.Size == 8)  // Check if 64-bit process
				{
					sDotNetConnectionString = string.Format("Provider=Microsoft.ACE.OLEDB.12.0;Data Source={0};User Id=admin;Password=;", sDB);
				}
				else
				{
					sDotNetConnectionString = string.Format("Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0};User Id=admin;Password=;", sDB);
				}
			}
		}

		/// <summary>
		/// Cuts the SERVER=, DATABASE=, USER= (or USER ID=), PASSWORD= and optional PORT= values
		/// out of the string, each ending at the next ';'. Keys are found in an upper-cased copy,
		/// but values are taken from the original, so their case is kept. Every pair except PORT
		/// must be present and ';'-terminated, or Substring throws. For example,
		/// "SERVER=h;DATABASE=d;USER=u;PASSWORD=p;" yields h, d, u and p.
		/// </summary>
		public static void TranslateMySqlOdbcConnectionString(string sConnect, ref string sServer, ref string sDatabase, ref string sUser, ref string sPassword, ref string sPort)
		{

			string sLower = sConnect.ToUpper();

			// extract server
			int iPos = sLower.IndexOf("SERVER=");
			// The search for ';' starts at the key, so the value ends at the first ';' after it.
			int iNext = sLower.IndexOf(";", iPos);
			iPos += 7;
			sServer = sConnect.Substring(iPos, (iNext - iPos));

			// extract database
			iPos = sLower.IndexOf("DATABASE=");
			iNext = sLower.IndexOf(";", iPos);
			iPos += 9;
			sDatabase = sConnect.Substring(iPos, (iNext - iPos));

			// extract user
			iPos = sLower.IndexOf("USER=");
			if (iPos < 0)
			{
				iPos = sLower.IndexOf("USER ID=");
			}
			iNext = sLower.IndexOf(";", iPos);
			// Moves past whichever of the two user keys matched by jumping to its '='.
			iPos = sLower.IndexOf("=", iPos) + 1;
			sUser = sConnect.Substring(iPos, (iNext - iPos));

			// extract pwd
			iPos = sLower.IndexOf("PASSWORD=");
			iNext = sLower.IndexOf(";", iPos);
			iPos += 9;
			sPassword = sConnect.Substring(iPos, (iNext - iPos));

			// extract port
			iPos = sLower.IndexOf("PORT=");
			// PORT is optional; when it is absent, sPort keeps the value passed in.
			if (iPos >= 0)
			{
				iNext = sLower.IndexOf(";", iPos);
				iPos += 5;
				sPort = sConnect.Substring(iPos, (iNext - iPos));
			}
		}

		/// <summary>
		/// DATA SOURCE= is required. USER ID= and PASSWORD= are read only when present, each up to
		/// the next ';', and the key search ignores case.
		/// </summary>
		public static void TranslateOracleConnectionString(string sConnect, ref string sDataSource,
			ref string sUser, ref string sPassword)
		{
			int iPos = sConnect.IndexOf("DATA SOURCE=", StringComparison.InvariantCultureIgnoreCase);
			int iEndPos = sConnect.IndexOf(';', iPos);

			iPos = iPos + 12; //DATA SOURCE=

			sDataSource = sConnect.Substring(iPos, iEndPos - iPos);

			iPos = sConnect.IndexOf("USER ID=", StringComparison.InvariantCultureIgnoreCase);
			if (iPos >= 0)
			{
				iEndPos = sConnect.IndexOf(';', iPos);

				iPos = iPos + 8; //USER ID=

				sUser = sConnect.Substring(iPos, iEndPos - iPos);
			}

			iPos = sConnect.IndexOf("PASSWORD=", StringComparison.InvariantCultureIgnoreCase);
			if (iPos >= 0)
			{
				iEndPos = sConnect.IndexOf(';', iPos);

				iPos = iPos + 9;  //PASSWORD=

				sPassword = sConnect.Substring(iPos, iEndPos - iPos);
			}
		}

		/// <summary>
		/// SERVER= and DATABASE= are required. The user comes from UID=, USER ID= or USER=, in that
		/// order of preference, and the password from PWD= or PASSWORD=. iPos is moved past the key
		/// inside each branch, so the shared iPos &gt;= 0 test afterwards means some key was found.
		/// </summary>
		public static void TranslateSqlServerConnectionString(string sConnect, ref string sServer, ref string sDatabase, ref string sUser,
					  ref string sPassword)
		{
			int iPos = sConnect.ToUpper().IndexOf("SERVER=");
			int iEndPos = sConnect.ToUpper().IndexOf(";", iPos);

			iPos += 7;      //Server=
			sServer = sConnect.Substring(iPos, iEndPos - iPos);

			iPos = sConnect.ToUpper().IndexOf("DATABASE=");
			iEndPos = sConnect.ToUpper().IndexOf(";", iPos);

			iPos = iPos + 9;  //DATABASE=

			sDatabase = sConnect.Substring(iPos, iEndPos - iPos);

			iPos = sConnect.ToUpper().IndexOf("UID=");
			if (iPos == -1)
			{
				iPos = sConnect.ToUpper().IndexOf("USER ID=");
				if (iPos == -1)
				{
					iPos = sConnect.ToUpper().IndexOf("USER=");
					if (iPos >= 0)
					{
						iPos = iPos + 5; //user=
					}
				}
				else
				{
					iPos = iPos + 8; //USER ID=
				}
			}
			else
			{
				iPos = iPos + 4; //UID=
			}
			if (iPos >= 0)
			{

				iEndPos = sConnect.ToUpper().IndexOf(";", iPos);

				sUser = sConnect.Substring(iPos, iEndPos - iPos);
			}

			iPos = sConnect.ToUpper().IndexOf("PWD=");
			if (iPos == -1)
			{
				iPos = sConnect.ToUpper().IndexOf("PASSWORD=");
				if (iPos >= 0)
				{
					iPos = iPos + 9;//PASSWORD=
				}
			}
			else
			{
				iPos = iPos + 4;//PWD=
			}
			if (iPos >= 0)
			{
				iEndPos = sConnect.ToUpper().IndexOf(";", iPos);

				sPassword = sConnect.Substring(iPos, iEndPos - iPos);
			}
		}

		public string DatabaseConnectionErrorMessage
		{
			get { return m_sOpenErrorMessage; }
		}

		/// <summary>
		/// Static version of the provider detection in DoAdminConnect, with no side effects, used
		/// to compare connection strings. It recognises only MySQL, Oracle and SQL Server, and
		/// leaves every output empty for DSN or Access strings.
		/// </summary>
		public static void TranslateAdminConnect(string sConnectstringFromAdminIni, out string sDbType, out string sServer, out string sDatabase, out string sUser, out string sPassword, out string sPort)
		{
			if (sConnectstringFromAdminIni.EndsWith(";") == false)
			{
				sConnectstringFromAdminIni += ";";
			}

			string sLower = sConnectstringFromAdminIni.ToUpper();
			sDbType = "";
			sServer = "";
			sDatabase = "";
			sUser = "";
			sPassword = "";
			sPort = "";
			if (sLower.IndexOf("DRIVER={MYSQL") >= 0)
			{
				sDbType = "MYSQL";
				TranslateMySqlOdbcConnectionString(sConnectstringFromAdminIni, ref sServer, ref sDatabase, ref sUser, ref sPassword, ref sPort);
			}
			else if ((sLower.IndexOf("PROVIDER=MSDAORA") >= 0) || (sLower.IndexOf("PROVIDER=ORAOLEDB.ORACLE") >= 0))
			{
				sDbType = "ORACLE";
				TranslateOracleConnectionString(sConnectstringFromAdminIni, ref sDatabase, ref sUser, ref sPassword);
			}
			else if ((sLower.IndexOf("PROVIDER=SQLOLEDB") >= 0) || (sLower.IndexOf("PROVIDER=SQLNCLI") >= 0))
			{
				sDbType = "SQLSERVER";

				TranslateSqlServerConnectionString(sConnectstringFromAdminIni, ref sServer, ref sDatabase, ref sUser, ref sPassword);
			}
		}

		/// <summary>
		/// Oracle strings match on data source and user, others on database and server, all
		/// ignoring case. An unrecognised string has empty parts, so it matches only when this
		/// connection's values are empty too.
		/// </summary>
		public bool IsMatchingConnectString(string sConnectstringFromAdminIni)
		{
			bool bResult = false;
			string sDbType, sServer, sDatabase, sUser, sPassword, sPort;
			TranslateAdminConnect(sConnectstringFromAdminIni, out sDbType, out sServer,
								out sDatabase, out sUser, out sPassword, out sPort);
			if (sDbType == "ORACLE")
			{
				bResult = string.Compare(m_sDatabaseName, sDatabase, true) == 0 &&
						string.Compare(m_sDatabaseUser, sUser, true) == 0;
			}
			else
			{
				bResult = string.Compare(m_sDatabaseName, sDatabase, true) == 0 &&
						string.Compare(m_sDatabaseServer, sServer, true) == 0;
			}
			return bResult;
		}

		/// <summary>
		/// Records server, database, user and clear password, then builds the provider's own
		/// connection string. When both user and password are empty, integrated security is used.
		/// Providers other than MySQL, SQL Server, ORACLE and ORACLEDA leave m_sConnectionString
		/// unchanged.
		/// </summary>
		private void CreateConnectionString(DbProvider dbServerType, string sDbServerName, string sDbName, string sDbUser, string sDbPassWord, string sPort)
		{
			m_sDatabaseName = sDbName;
			m_sDatabaseServer = sDbServerName;
			m_sDatabaseUser = sDbUser;
			m_sDecryptedPassword = sDbPassWord;

			// Integrated security needs both credentials empty; a user with an empty password is
			// still a normal login.
			bool bIntegratedSecurity = (String.IsNullOrEmpty(sDbUser) && String.IsNullOrEmpty(sDbPassWord));

			switch (dbServerType)
			{
				case DbProvider.MYSQL:
					// MySQL gets a PORT pair only when a port was parsed.
					if (sPort != null && sPort.Length > 0)
					{
						m_sConnectionString = "SERVER=" + sDbServerName + ";DATABASE=" + sDbName + ";USER ID=" + sDbUser + ";PASSWORD=" + sDbPassWord + ";PORT=" + sPort + ";";
					}
					else
					{
						m_sConnectionString = "SERVER=" + sDbServerName + ";DATABASE=" + sDbName + ";USER ID=" + sDbUser + ";PASSWORD=" + sDbPassWord + ";";
					}
					break;
				case DbProvider.SQLSERVER:
					// For example, database "docs_blob" gets the fixed application name set below,
					// while "docs" gets the computed ApplicationName.
					string appName = ApplicationName;
					if (sDbName.ToLower().EndsWith(FILESTORAGEDBPOSTFIX))
					{
						appName = "Dorneno-FileStorage";
					}
					// Connection Lifetime=1 makes the pool discard a returned connection older
					// than one second. Connection Timeout is SQLSERVER_TIMEOUT, 30 seconds.
					m_sConnectionString = "SERVER=" + sDbServerName + ";DATABASE=" + sDbName + ";UID=" + sDbUser +
						";PWD=" + sDbPassWord + ";Connection Lifetime=1" +
						";Connection Timeout=" + SQLSERVER_TIMEOUT.ToString() + ";Application Name=" + appName + ";";

					// Use Windows authentication when no credentials are given
					if (bIntegratedSecurity)
					{
						// The replacement works because UID and PWD are adjacent and both empty in
						// the text just built.
						m_sConnectionString = m_sConnectionString.Replace("UID=;PWD=;", "Trusted_Connection=Yes;");
					}
					break;
				case DbProvider.ORACLE:
					if (bIntegratedSecurity)
					{
						// Integrated security on Oracle is written as USER ID=/ with an empty
						// password and Integrated Security=Yes. The managed-client form below
						// omits the last two.
						m_sConnectionString = "DATA SOURCE=" + sDbName + ";USER ID=/;" +
							"PASSWORD=;" + "Integrated Security=Yes;";
					}
					else
					{
						m_sConnectionString = "DATA SOURCE=" + sDbName + ";USER ID=" + sDbUser + ";PASSWORD=" +
							sDbPassWord + ";";
					}
					break;
				case DbProvider.ORACLEDA:
					if (bIntegratedSecurity)
					{
						m_sConnectionString = "DATA SOURCE=" + sDbName + ";USER ID=/;";
					}
					else
					{
						m_sConnectionString = "DATA SOURCE=" + sDbName + ";USER ID=" + sDbUser + ";PASSWORD=" +
							sDbPassWord + ";";
					}
					break;
			}
		}

		/// <summary>
		/// These convenience overloads all end in the SqlCommandParam form of SqlQuery; the ones
		/// without paging pass 0 for start and maximum records.
		/// </summary>
		public void SqlQuery(string sSql, DataSet dsResult, string sTableName)
		{
			SqlQuery(sSql, dsResult, sTableName, 0, 0, Index.NONE, "");
		}

		public void SqlQuery(string sSql, DataSet dsResult, string sTableName, Db.Index IndexHint)
		{
			// The enum hint is passed by its name, so Index.NONE becomes "NONE", which
			// AddIndexHint treats as no hint.
			SqlQuery(sSql, dsResult, sTableName, 0, 0, IndexHint.ToString());
		}

		public void SqlQuery(string sSql, DataSet dsResult, string sTableName, string sIndexHint)
		{
			SqlQuery(sSql, dsResult, sTableName, 0, 0, sIndexHint);
		}

		public void SqlQuery(string sSql, DataSet dsResult, string sTableName, Db.Index IndexHint, string sTableAlias)
		{
			SqlQuery(sSql, dsResult, sTableName, 0, 0, IndexHint.ToString(), sTableAlias);
		}

		public void SqlQuery(string sSql, DataSet dsResult, string sTableName, string sIndexHint, string sTableAlias)
		{
			SqlQuery(sSql, dsResult, sTableName, 0, 0, sIndexHint, sTableAlias);
		}

		public void SqlQuery(string sSql, DataSet dsResult, string sTableName,
			int iStartRecord, int iMaxRecords)
		{
			SqlQuery(sSql, dsResult, sTableName, iStartRecord, iMaxRecords, Index.NONE, "");
		}

		public void SqlQuery(string sSql, DataSet dsResult, string sTableName,
			int iStartRecord, int iMaxRecords, string sIndexHint)
		{
			SqlQuery(sSql, dsResult, sTableName, iStartRecord, iMaxRecords, sIndexHint, "");
		}

		public void SqlQuery(string sSql, DataSet dsResult, string sTableName,
			int iStartRecord, int iMaxRecords, Db.Index idxHint)
		{
			SqlQuery(sSql, dsResult, sTableName, iStartRecord, iMaxRecords, idxHint.ToString(), "");
		}

		public void SqlQuery(string sSql, DataSet dsResult, string sTableName,
			int iStartRecord, int iMaxRecords, Db.Index idxHint, string sTableAlias)
		{
			SqlQuery(sSql, dsResult, sTableName, iStartRecord, iMaxRecords, idxHint.ToString(), sTableAlias);
		}

		public void SqlQuery(string sSql, DataSet dsResult, string sTableName,
			int iStartRecord, int iMaxRecords, string sIndexHint, string sTableAlias)
		{
			SqlQuery(dsResult, sTableName, new SqlCommandParam
			{
				Sql = sSql,
				StartRecord = iStartRecord,
				MaxRecords = iMaxRecords,
				IndexHintName = sIndexHint,
				TableAlias = sTableAlias
			});
		}

		/// <summary>
		/// Runs a prepared command through the vendor object, for MySQL, SQL Server and Oracle
		/// only; other providers leave dsResult untouched. Errors are traced and counted, not
		/// thrown. The command's connection is disposed in every case, so the caller must not reuse
		/// it.
		/// </summary>
		public void SqlQuery(IDbCommand cmd, DataSet dsResult, string sTableName)
		{
			SqlQuery(cmd, dsResult, sTableName, 0, 0);
		}

		public void SqlQuery(IDbCommand cmd, DataSet dsResult, string sTableName, int iStartRecord, int iMaxRecords)
		{
			try
			{
				var dbProvider = m_dbProvider;
				switch (dbProvider)
				{
					case DbProvider.MYSQL:
					case DbProvider.SQLSERVER:
					case DbProvider.ORACLE:
						m_dbInternalConnObject.SqlQuery(cmd, dsResult, sTableName, iStartRecord, iMaxRecords);
						break;
				}
			}
			catch (Exception e)
			{
				Trace.WriteLine("Exception in SQL Query: " + cmd.CommandText + "; " + e.Message);

				m_iSqlExceptions++;
			}
			finally
			{
				cmd.Connection.Dispose();
			}
		}

		/// <summary>
		/// Wraps plain SQL with no index hint; the SqlCommandParam overload describes how long the
		/// reader lives.
		/// </summary>
		public IDataReader SqlQueryDataReader(string sSql)
		{
			return SqlQueryDataReader(new SqlCommandParam { Sql = sSql, IndexHint = Index.NONE });
		}

		/// <summary>
		/// Execute query and return IDataReader (remember to call Close() on return value.)
		/// Be advised! ODBC connection is not supported in this method!
		/// </summary>
		/// <param name="sqlCmd"></param>
		/// <returns>null in case of error!</returns>
		public virtual IDataReader SqlQueryDataReader(SqlCommandParam sqlCmd)
		{
			// The reader is opened with CommandBehavior.CloseConnection, so closing it releases
			// the connection taken from Connection. PostProcessSqlStatement disposes the command
			// object right after ExecuteReader, while the reader stays open. A null context,
			// meaning pre-processing rejected the command, returns null without executing.
			try
			{
				var sqlContext = PreProcessSqlStatement(sqlCmd);
				if (sqlContext != null)
				{
					if (DbType != DbProvider.MYSQL)
					{
						// MySQL commands keep their own timeout. DbCommand is non-null here,
						// because pre-processing either received one or built one and rejected a
						// null result.
						sqlCmd.DbCommand.CommandTimeout = CommandTimeout;
					}

					if (sqlCmd.DbCommand != null)
					{
						sqlCmd.DbCommand.Connection = Connection;
						if (sqlCmd.DbCommand.Connection.State != ConnectionState.Open)
						{
							sqlCmd.DbCommand.Connection.TryOpen();
						}

						var reader = sqlCmd.DbCommand.ExecuteReader(CommandBehavior.CloseConnection);
						PostProcessSqlStatement(sqlCmd.DbCommand, sqlContext);
						return reader;
					}
				}
			}
			catch (Exception e)
			{
				Trace.WriteLine("Exception in SQL Query: " + sqlCmd.DbCommand.CommandText + "; " + e.Message);
				m_iSqlExceptions++;
			}
			return null;
		}

		private OdbcConnection GetOdbcConnection()
		{
			return GetOdbcConnection(true);
		}

		/// <summary>
		/// Creates an ODBC connection on the current connection string and opens it only when
		/// asked. On failure the error is traced and null is returned, so a caller's using block
		/// gets a null connection.
		/// </summary>
		private OdbcConnection GetOdbcConnection(bool bOpen)
		{
			try
			{
				var conn = new OdbcConnection(m_sConnectionString);
				if (bOpen)
				{
					conn.Open();
				}
				return conn;
			}
			catch (Exception e)
			{
				Trace.Write(e);
			}
			return null;
		}

		/// <summary>
		/// Prepares a SqlCommandParam for execution. Without a ready command, it either builds a
		/// parameterised command from CmdParams, or adds the index hint to the raw SQL and lets the
		/// parser build a command from it. A command built here is validated, and null is returned
		/// on any problem; callers read null as "do not execute". It then starts a profiling
		/// stopwatch and an APM span when they are enabled, and records whether to open, close or
		/// pause around the statement.
		/// </summary>
		private SqlCmdContext PreProcessSqlStatement(SqlCommandParam sqlCmd)
		{
			m_bConnectionProblem = false;
			var sqlContext = new SqlCmdContext();
			if (sqlCmd.DbCommand == null)
			{
				if (sqlCmd.CmdParams != null && sqlCmd.CmdParams.Count > 0)
				{
					sqlCmd.DbCommand = CreateCommand(sqlCmd);
				}
				else
				{
					// An explicit hint name wins over the enum; the enum is used only when no name
					// was given. For example, IndexHint=ITEM_IDX4 with an empty name gives
					// "ITEM_IDX4".
					if (string.IsNullOrEmpty(sqlCmd.IndexHintName) && sqlCmd.IndexHint != Index.NONE)
					{
						sqlCmd.IndexHintName = sqlCmd.IndexHint.ToString();
					}
					sqlCmd.Sql = AddIndexHint(sqlCmd.Sql, sqlCmd.IndexHintName, sqlCmd.TableAlias);
					// sqlCmd.Sql is passed by ref, so ParseParams may rewrite the SQL text while
					// building the command.
					sqlCmd.DbCommand = DornenoParseSql.ParseParams(m_dbInternalConnObject, Connection, ref sqlCmd.Sql);
				}

				// Only commands built here are validated; a command supplied by the caller is not
				// checked.
				if (InvalidCmdParamValueDetected(sqlCmd))
				{
					return null;
				}
			}
			if (m_App != null && m_App.Config.IsProfiling)
			{
				sqlContext.Stopwatch = new Stopwatch();
				sqlContext.Stopwatch.Start();
			}

			if (Agent.AgentConfigured)
			{
				AddApmSpanToContext(sqlCmd, sqlContext);
			}

			// The parameterless ConnectionOpened returns true without a check, so both flags come
			// out false here.
			sqlContext.CloseConnectionAfterQuery = !ConnectionOpened();
			if (sqlContext.CloseConnectionAfterQuery)
			{
				OpenDatabaseConnection();
			}
			sqlContext.Sleep = !ConnectionOpened();
			return sqlContext;
		}

		/// <summary>
		/// Adds " WITH(NOLOCK)" to each table between a " FROM " and the following " WHERE ".
		/// Matching is case-sensitive and needs the surrounding spaces. When the FROM and WHERE
		/// counts differ, only the first pair is handled. Pairs are processed from last to first,
		/// so text changed near the end does not shift the offsets of earlier pairs. For example,
		/// "SELECT A FROM ITEM I WHERE X=1" becomes "SELECT A FROM ITEM I WITH(NOLOCK) WHERE X=1".
		/// </summary>
		internal static void AddWithNoLock(ref string sSql)
		{
			var iFromPositions = DornenoGlobal.AllIndexesOf(ref sSql, " FROM ");
			var iWherePositions = DornenoGlobal.AllIndexesOf(ref sSql, " WHERE ");
			if (iFromPositions.Count > 0 && iWherePositions.Count > 0)
			{
				if (iFromPositions.Count != iWherePositions.Count)
				{
					if (iFromPositions.Count > 1)
					{
						// Keeping only index 0 of each list pairs the first FROM with the first
						// WHERE.
						iFromPositions.RemoveRange(1, iFromPositions.Count - 1);
					}
					if (iWherePositions.Count > 1)
					{
						iWherePositions.RemoveRange(1, iWherePositions.Count - 1);
					}
				}

				var sb = new StringBuilder(sSql);
				int iAppended = 0;
				for (int i = iFromPositions.Count - 1; i >= 0; i--)
				{
					int iTablesIndex = iFromPositions[i] + " FROM ".Length;
					int iWhere = iWherePositions[i];
					// A WHERE lying before its FROM ends the method, and sSql is left unchanged.
					if (iWhere < iTablesIndex)
					{
						return;
					}
					string sTablesSql = sSql.Substring(iTablesIndex, iWhere - iTablesIndex);
					if (AddNoLock(sb, sTablesSql, iTablesIndex, iWhere))
					{
						// iAppended only serves as a "something changed" flag; its value is never
						// used as an offset.
						iAppended += ", NOLOCK)".Length;
					}
				}
				if (iAppended > 0)
				{
					sSql = sb.ToString();
				}
			}
		}

		/// <summary>
		/// Replaces the text between the two offsets with the rewritten table list. The offsets
		/// refer to the original string and are still valid here, because only text at higher
		/// offsets has been replaced so far.
		/// </summary>
		private static bool AddNoLock(StringBuilder sbSql, string sTablesSql, int iFromPos, int iWherePos)
		{
			if (AddNoLock(ref sTablesSql))
			{
				sbSql.Remove(iFromPos, iWherePos - iFromPos);
				sbSql.Insert(iFromPos, sTablesSql);
				return true;
			}
			return false;
		}

		/// <summary>
		/// Splits the table list at commas, skipping commas that begin an existing ", NOLOCK)"
		/// hint, and appends " WITH(NOLOCK)" to each part that has no " WITH(" yet. For example,
		/// "ITEM I, ITEMREL R WITH(INDEX(X))" becomes "ITEM I WITH(NOLOCK), ITEMREL R
		/// WITH(INDEX(X))". When every part already has a hint, it returns false and leaves the
		/// text alone.
		/// </summary>
		internal static bool AddNoLock(ref string sTablesSql)
		{
			var iCommaPositions = DornenoGlobal.AllIndexesOf(ref sTablesSql, ",");
			// A comma at the start of an existing ", NOLOCK)" is not a table separator.
			foreach (var iNoLock in DornenoGlobal.AllIndexesOf(ref sTablesSql, ", NOLOCK)"))
			{
				iCommaPositions.Remove(iNoLock);
			}

			const string sNoLock = @" WITH(NOLOCK)";

			bool bUpdated = false;
			var sbTables = new StringBuilder();

			int iPosStart = 0;
			for (int p = 0; p <= iCommaPositions.Count; p++)
			{
				string sSingleTable;
				if (p < iCommaPositions.Count)
				{
					int iPosEnd = iCommaPositions[p];
					sSingleTable = sTablesSql.Substring(iPosStart, iPosEnd - iPosStart);
					// The next part starts at the comma itself, so each separator stays at the
					// front of the following table's text.
					iPosStart = iPosEnd;
				}
				else
				{
					sSingleTable = sTablesSql.Substring(iPosStart, sTablesSql.Length - iPosStart);
				}
				sbTables.Append(sSingleTable);
				if (sSingleTable.IndexOf(" WITH(") < 0)
				{
					sbTables.Append(sNoLock);
					bUpdated = true;
				}
			}

			if (bUpdated)
			{
				sTablesSql = sbTables.ToString();
			}
			return bUpdated;
		}

		private bool InvalidCmdParamValueDetected(SqlCommandParam sqlCmd)
		{
			string sInvalid = null;
			if (sqlCmd.DbCommand == null)
			{
				sInvalid = "DbCommand is null";
			}
			else if (string.IsNullOrWhiteSpace(sqlCmd.DbCommand.CommandText))
			{
				sInvalid = "DbCommand.CommandText is null or whitespace";
			}
			else if (sqlCmd.CmdParams != null && sqlCmd.CmdParams.Count < 10 && sqlCmd.DbCommand != null)
			{
				// a check for item_key with value of more than 32 characters
				for (int i = 0; i < sqlCmd.CmdParams.Count; i++)
				{
					CommandParameter param = sqlCmd.CmdParams[i];
					if ((param.ParameterName.EndsWith("item_key", StringComparison.OrdinalIgnoreCase) ||
						sqlCmd.Sql.IndexOf("_KEY=" + param.ParameterName) > 0) &&
						DornenoGlobal.ConvertNullAndTrim(param.Value).Length > 32)
					{
						sInvalid = "Detected invalid key value in " + GetCmdSql(sqlCmd.DbCommand);
						break;
					}
				}
			}
			if (sInvalid != null)
			{
				if (DornenoGlobal.RunningInContainer())
				{
					sInvalid += Environment.NewLine + Environment.StackTrace;
				}
				Trace.WriteLine(sInvalid, "WARNING");
				return true;
			}
			return false;
		}

		/// <summary>
		/// Starts an APM span for the current transaction, named after the first word of the
		/// command text, for example "SELECT". The span gets a per-vendor db subtype, and its
		/// statement holds the parameter values with newlines and tabs flattened to spaces. A
		/// command text without a space makes Substring throw; the error is traced and no span is
		/// created.
		/// </summary>
		private void AddApmSpanToContext(SqlCommandParam sqlCmd, SqlCmdContext sqlContext)
		{
			try
			{
				var type = sqlCmd.DbCommand.CommandText.Substring(0, sqlCmd.DbCommand.CommandText.IndexOf(" "));

				string subType = null;
				switch (DbType)
				{
					case DbProvider.ORACLE:
					case DbProvider.ORACLEDA:
						subType = "oracle";
						break;
					case DbProvider.MYSQL:
						subType = "mysql";
						break;
					case DbProvider.SQLSERVER:
						subType = "mssql";
						break;
				}

				sqlContext.Span = Transaction.CreateSpanForCurrentTransaction(type, "db", subType, "query");

				if (sqlContext.Span == null)
				{
					return;
				}

				sqlContext.Span.Context.Db = new Elastic.Apm.Api.Database
				{
					Instance = DatabaseServer + "\\" + DatabaseName,
					Statement = GetCmdSql(sqlCmd.DbCommand).Replace(Environment.NewLine, " ").Replace("\t", " "),
					Type = "sql"
				};
				sqlContext.Span.Context.Destination = new Elastic.Apm.Api.Destination
				{
					Address = DatabaseServer
				};
			}
			catch (Exception ex)
			{
				Trace.WriteLine(ex);
			}
		}

		private void TraceSqlExecInit(Stopwatch sw)
		{
			if (sw == null)
			{
				if (TraceSqlExec || (m_App != null && m_App.Config.IsProfiling))
				{
					sw = new Stopwatch();
					sw.Start();
				}
			}
		}

		/// <summary>
		/// Finishes a statement. It closes the connection if pre-processing opened it, writes the
		/// trace and ends the span, and pauses when Sleep is set outside time-critical mode. When
		/// Sleep is false it clears the connection-problem flag, and it then disposes the command.
		/// Errors are traced and rethrown only when ThrowErrorOnTimeOut is configured.
		/// </summary>
		private void PostProcessSqlStatement(IDbCommand cmd, SqlCmdContext sqlCmdContext)
		{
			try
			{
				if (sqlCmdContext != null)
				{
					if (sqlCmdContext.CloseConnectionAfterQuery)
					{
						CloseDatabaseConnection();
					}
					PostProcessTrace(cmd, sqlCmdContext);
					if (sqlCmdContext.Sleep && !TimeCriticalProcess)
					{
						Thread.Sleep(m_iSleeptime);  //Wait 500 ms
					}
					if (sqlCmdContext.Sleep == false)
					{
						m_bConnectionProblem = false;
					}
				}
				if (cmd != null)
				{
					cmd.Dispose();
					cmd = null;
				}
			}
			catch (Exception e)
			{
				Trace.Write(e);
				if (m_App.Config.ThrowErrorOnTimeOut)
				{
					throw;
				}
			}
		}

		/// <summary>
		/// With a stopwatch, every statement is traced with its elapsed milliseconds, as a WARNING
		/// above 30000 ms. Without one, only statements running more than 30 seconds since the
		/// context's start are reported, through TraceLongRunningQuery. Any span is ended in both
		/// cases.
		/// </summary>
		private void PostProcessTrace(IDbCommand cmd, SqlCmdContext sqlCmdContext)
		{
			if (sqlCmdContext != null)
			{
				var sw = sqlCmdContext.Stopwatch;
				var dtStart = sqlCmdContext.Start;

				if (sw != null && cmd != null)
				{
					sw.Stop();
					string sText = GetCmdSql(cmd);
					string sCategory = (sw.ElapsedMilliseconds > 30000) ? "WARNING" : "INFORMATION";
					Trace.WriteLine(sText + "\r\n  @T [" + sw.ElapsedMilliseconds.ToString() + " ms]", sCategory);
				}
				else if (dtStart > DateTime.MinValue)
				{
					if (DateTime.Now.Subtract(dtStart).TotalSeconds > 30)
					{
						TraceLongRunningQuery(GetCmdSql(cmd), dtStart);
					}
				}
				if (sqlCmdContext.Span != null)
				{
					sqlCmdContext.Span.End();
				}
			}
		}

		/// <summary>
		/// Same rule as above for callers holding plain text instead of a command, such as the blob
		/// updates. A null text without a stopwatch still gets the long-running check.
		/// </summary>
		private void PostProcessTrace(ref string sSql, Stopwatch sw, DateTime dtStart)
		{
			if (sw != null && sSql != null)
			{
				sw.Stop();
				string sCategory = (sw.ElapsedMilliseconds > 30000) ? "WARNING" : "INFORMATION";
				Trace.WriteLine(sSql + "\r\n  @T [" + sw.ElapsedMilliseconds.ToString() + " ms]", sCategory);
			}
			else if (dtStart > DateTime.MinValue)
			{
				if (DateTime.Now.Subtract(dtStart).TotalSeconds > 30)
				{
					TraceLongRunningQuery(sSql, dtStart);
				}
			}
		}

		/// <summary>
		/// In a container, the current stack trace is appended to the logged SQL. The message gives
		/// the whole duration in seconds.
		/// </summary>
		private static void TraceLongRunningQuery(string sSql, DateTime dtStart)
		{
			if (DornenoGlobal.RunningInContainer())
			{
				sSql += Environment.NewLine + Environment.StackTrace;
			}
			Trace.WriteLine($"Long-running query ran for {DateTime.Now.Subtract(dtStart).TotalSeconds} seconds. \r\n{sSql}", "WARNING");
		}

		/// <param name="sSql"></param>
		/// <returns>Affected records</returns>
		public int SqlExec(string sSql)
		{
			// Blank SQL returns -1 without touching the database; each string overload repeats the
			// same guard.
			if (!string.IsNullOrWhiteSpace(sSql))
			{
				return SqlExec(sSql, Index.NONE, "");
			}
			return -1;
		}

		/// <param name="sSql"></param>
		/// <param name="IndexHint"></param>
		/// <returns>-1 in case of error</returns>
		public int SqlExec(string sSql, Db.Index IndexHint)
		{
			if (!string.IsNullOrWhiteSpace(sSql))
			{
				return SqlExec(sSql, IndexHint.ToString(), "");
			}
			return -1;
		}

		public int SqlExec(string sSql, Db.Index IndexHint, string sTableAlias)
		{
			if (!string.IsNullOrWhiteSpace(sSql))
			{
				return SqlExec(sSql, IndexHint.ToString(), sTableAlias);
			}
			return -1;
		}

		public int SqlExec(string sSql, string sIndexHint, string sTableAlias)
		{
			if (!string.IsNullOrWhiteSpace(sSql))
			{
				return SqlExec(new SqlCommandParam { Sql = sSql, IndexHintName = sIndexHint, TableAlias = sTableAlias });
			}
			return -1;
		}

		/// <summary>
		/// Use this overload if there is need to get SqlParameters as well (with
		/// one "SqlParam")
		/// </summary>
		/// <param name="cmd"></param>
		/// <returns>Rows affected. return "-1" in error</returns>
		public int SqlExec(IDbCommand cmd)
		{
			// Runs an already built command on its own connection, opening it if needed. Whatever
			// happens, the connection is closed and disposed afterwards. The command then goes
			// through PostProcessSqlStatement, which disposes it too. Returns the number of rows
			// affected, or -1 after a traced and counted error.
			SqlCmdContext sqlContext = new SqlCmdContext();
			try
			{
				TraceSqlExecInit(sqlContext.Stopwatch);
				if (sqlContext.Stopwatch != null)
				{
					GetCmdSql(cmd);
				}

				try
				{
					if (cmd.Connection.State != ConnectionState.Open)
					{
						cmd.Connection.TryOpen();
					}
					return cmd.ExecuteNonQuery();
				}
				catch (Exception ex)
				{
					if (TraceSqlExecExceptions)
					{
						Trace.WriteLine("Exception in SQL Query: " + cmd.CommandText);
						Trace.WriteLine(ex);
					}
					m_iSqlExceptions++;
				}
				finally
				{
					if (cmd.Connection.State == ConnectionState.Open)
					{
						cmd.Connection.Close();
					}
					cmd.Connection.Dispose();
				}
			}
			finally
			{
				PostProcessSqlStatement(cmd, sqlContext);
			}
			return -1;
		}

		private string GetCmdSql(IDbCommand cmd)
		{
			StringBuilder sb = new StringBuilder(cmd.CommandText);
			foreach (IDataParameter param in cmd.Parameters)
			{
				sb.Append(String.Format("\r\n  {0} [{1}]", param.ParameterName, param.Value));
			}
			return sb.ToString();
		}

		#region Logging

		public bool TraceSqlExec
		{
			set { m_bLogSqlExec = value; }
			get { return m_bLogSqlExec; }
		}

		/// <summary>
		/// Reads true only when the app was not started with the DBONLY flag and either the flag or
		/// profiling is on. UpgradeDbVersion turns it off while scripts run.
		/// </summary>
		public bool TraceSqlExecExceptions
		{
			set { m_bTraceSqlExecExceptions = value; }
			get { return (!App.InitializationFlags.HasFlag(App.InitFlags.DBONLY) && (m_bTraceSqlExecExceptions || (m_App != null && m_App.Config.IsProfiling))); }
		}
		#endregion

		/// <summary>
		/// All these overloads end in SqlFirstObject, which returns the first column of the first
		/// row; this family converts that value with ConvertNullAndTrim.
		/// </summary>
		public string SqlFirstString(string sSql)
		{
			return SqlFirstString(sSql, Index.NONE, "");
		}

		public string SqlFirstString(string sSql, Db.Index IndexHint)
		{
			return SqlFirstString(sSql, IndexHint, "");
		}

		public string SqlFirstString(string sSql, string sIndexHint)
		{
			return SqlFirstString(sSql, sIndexHint, "");
		}

		public string SqlFirstString(string sSql, Db.Index IndexHint, string sTableAlias)
		{
			return SqlFirstString(sSql, IndexHint.ToString(), sTableAlias);
		}

		public string SqlFirstString(string sSql, string sIndexHint, string sTableAlias)
		{
			return SqlFirstString(new SqlCommandParam { Sql = sSql, IndexHintName = sIndexHint, TableAlias = sTableAlias });
		}

		public string SqlFirstString(IDbCommand cmd)
		{
			return SqlFirstString(new SqlCommandParam { DbCommand = cmd });
		}

		public int SqlFirstNum(IDbCommand cmd)
		{
			return SqlFirstNum(new SqlCommandParam { DbCommand = cmd });
		}

		public DateTime SqlFirstDate(IDbCommand cmd)
		{
			return DornenoGlobal.ConvertNullToDate(SqlFirstObject(new SqlCommandParam { DbCommand = cmd }));
		}


		/// <summary>
		/// Executes the command as a scalar on a fresh connection from Connection, which the using
		/// block disposes. Returns the first column of the first row, or null. A SQL Server timeout
		/// sets TimeoutOccurred without logging; any other error is traced and counted. The finally
		/// block closes and disposes the command's connection and writes the trace.
		/// </summary>
		private object SqlFirstObject(SqlCommandParam sqlCmd)
		{
			SqlCmdContext sqlContext = null;
			try
			{
				sqlContext = PreProcessSqlStatement(sqlCmd);
				if (sqlContext != null)
				{
					TraceSqlExecInit(sqlContext.Stopwatch);

					if (sqlCmd.DbCommand != null)
					{
						if (sqlContext.Stopwatch != null)
						{
							GetCmdSql(sqlCmd.DbCommand);
						}
						using (IDbConnection con = Connection)
						{
							sqlCmd.DbCommand.Connection = con;
							if (sqlCmd.DbCommand.Connection.State != ConnectionState.Open)
							{
								sqlCmd.DbCommand.Connection.TryOpen();
							}
							var oscalar = sqlCmd.DbCommand.ExecuteScalar();
							return oscalar;
						}
					}
				}
			}
			catch (SqlException ex)
			{
				// SqlException.Number -2 is the client-side timeout code, so timeouts are flagged
				// but neither logged nor counted.
				m_bTimeOut = (ex.Number == -2);
				if (!m_bTimeOut)
				{
					Trace.WriteLine("Exception in SQL Query: " + sqlCmd.Sql + "; " + ex.Message);
					m_iSqlExceptions++;
				}
			}
			catch (Exception ex)
			{
				Trace.WriteLine("Exception in SQL Query: " + sqlCmd.DbCommand.CommandText);
				Trace.WriteLine(ex);
				// For errors other than SqlException, a timeout is recognised only by the word
				// "timeout" in the message.
				m_bTimeOut = (ex.Message.ToLower().IndexOf("timeout") >= 0);
				m_iSqlExceptions++;
			}
			finally
			{
				if (sqlCmd.DbCommand != null)
				{
					if (sqlCmd.DbCommand.Connection.State == ConnectionState.Open)
					{
						sqlCmd.DbCommand.Connection.Close();
					}
					sqlCmd.DbCommand.Connection.Dispose();
					PostProcessTrace(sqlCmd.DbCommand, sqlContext);
				}
			}
			return null;
		}

		public int SqlFirstNum(string sSql)
		{
			return SqlFirstNum(sSql, Index.NONE, "");
		}

		public int SqlFirstNum(string sSql, Db.Index IndexHint)
		{
			return SqlFirstNum(sSql, IndexHint, "");
		}

		public int SqlFirstNum(string sSql, string sIndexHint)
		{
			return SqlFirstNum(sSql, sIndexHint, "");
		}

		public int SqlFirstNum(string sSql, Db.Index IndexHint, string sTableAlias)
		{
			return SqlFirstNum(sSql, IndexHint.ToString(), sTableAlias);
		}

		public int SqlFirstNum(string sSql, string sIndexHint, string sTableAlias)
		{
			return SqlFirstNum(new SqlCommandParam { Sql = sSql, IndexHintName = sIndexHint, TableAlias = sTableAlias });
		}

		public DateTime SqlFirstDate(string sSql)
		{
			return SqlFirstDate(sSql, Index.NONE);
		}

		public virtual DateTime SqlFirstDate(string sSql, Db.Index IndexHint)
		{
			return SqlFirstDate(new SqlCommandParam { Sql = sSql, IndexHint = IndexHint });
		}

		public DataRow SqlFirstRow(string sSql)
		{
			return SqlFirstRow(sSql, Index.NONE, "");
		}

		public DataRow SqlFirstRow(string sSql, Db.Index IndexHint)
		{
			return SqlFirstRow(sSql, IndexHint, "");
		}

		public DataRow SqlFirstRow(string sSql, Db.Index IndexHint, string sTableAlias)
		{
			return SqlFirstRow(new SqlCommandParam { Sql = sSql, IndexHint = IndexHint, TableAlias = sTableAlias });
		}

		/// <summary>
		/// Does nothing and reports success, because statements open their own connections through
		/// Connection.
		/// </summary>
		public bool OpenDatabaseConnection()
		{
			return true;
		}

		/// <summary>
		/// Does nothing; it is the counterpart of OpenDatabaseConnection.
		/// </summary>
		public void CloseDatabaseConnection()
		{
		}

		/// <summary>
		/// Reports the provider the caller asked for, even when the connection was forced onto
		/// ODBC. m_dbProvider holds the provider actually used, so code that switches on
		/// m_dbProvider takes the ODBC branch in that case. The setter changes only m_dbProvider.
		/// </summary>
		public DbProvider DbType
		{
			get
			{
				if (m_bForceOdbc)
				{
					return (m_OrgdbProvider);
				}
				else
				{
					return m_dbProvider;
				}
			}
			set { m_dbProvider = value; }
		}

		public bool ConnectionOpened()
		{
			return ConnectionOpened(false);
		}

		/// <summary>
		/// Only a forced check touches the database: it opens and disposes a connection and reports
		/// whether it reached the Open state. Otherwise true is returned.
		/// </summary>
		private bool ConnectionOpened(bool bForceCheck)
		{
			if (bForceCheck)
			{
				using (var conn = m_dbInternalConnObject.Connection)
				{
					conn.TryOpen();
					return (conn.State == ConnectionState.Open);
				}
			}
			return true;
		}

		/// <summary>
		/// Converts an object to a value that can be inserted into a SQL statement.
		/// </summary>
		/// <param name="oData"></param>
		/// <returns></returns>
		public string SqlEncode(object oData)
		{
			return SqlEncode(oData, true);
		}

		public string SqlEncode(object oData, bool bUseAtNotationForDateAndNum)
		{
			string sDataType = oData.GetType().Name;
			try
			{
				switch (sDataType.ToUpper())
				{
					case "DATETIME":
						if ((DateTime)oData == DateTime.MinValue)
						{
							return "NULL";
						}
						return bUseAtNotationForDateAndNum ? DateToSql((DateTime)oData, true) : DateToSqlRaw((DateTime)oData, true, m_dbProvider);
					// Matching uses the upper-cased Type.Name, such as INT32, INT64, DECIMAL or
					// DOUBLE. Types not listed, such as Single or UInt64, fall through to the
					// string branch.
					case "UINT":
					case "UINT32":
					case "INT":
					case "INT32":
					case "INT64":
					case "INT16":
					case "DECIMAL":
					case "LONG":
					case "DOUBLE":
						{
							string s = oData.ToString();
							// Note: Convert decsep from client's settings to SQL invariant settings.
							// If not, SqlParameterParser will stop parsing @N expressions in statemenst.
							s = s.Replace(NumberFormatInfo.CurrentInfo.NumberDecimalSeparator, NumberFormatInfo.InvariantInfo.NumberDecimalSeparator);

							// Note: When Sql Parameter Parsing is disabled no @N must be inserted!
							if (bUseAtNotationForDateAndNum && m_dbInternalConnObject != null && !m_dbInternalConnObject.DisableSqlParameterParsing)
							{
								// For example, a decimal 3,5 formatted under a comma-decimal
								// culture becomes "@N(3.5)".
								s = "@N(" + s + ")";
							}
							return s;
						}
					case "BOOL":
					case "BOOLEAN":
						if ((bool)oData)
						{
							// Booleans are encoded as the strings "1" and "0", with whatever
							// delimiters the string encoder adds.
							return SqlEncode("1");
						}
						else
						{
							return SqlEncode("0");
						}
					case "DBNULL":
						return "NULL";
					case "STRING":
					default:
						return SqlEncode(oData.ToString());
				}
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}
			return "";
		}

		/// <summary>
		/// Encodes an string to the format expected by the database.
		/// !!!! DO NOT USE THIS !!!!!
		/// </summary>
		/// <param name="sData"></param>
		/// <returns></returns>
		public string SqlEncode(string sData)
		{
			return SqlEncode(sData, true);
		}

		/// <summary>
		/// An empty or null string becomes NULL when delimiters are requested. Quotes are doubled
		/// by the provider-specific encoding, or here when there is no provider.
		/// </summary>
		public virtual string SqlEncode(string sData, bool bAddDelimiters)
		{
			if (sData == null)
				sData = string.Empty;

			if (bAddDelimiters && sData != null && sData.Length == 0)
			{
				return "NULL";
			}

			if (m_dbInternalConnObject != null)
			{
				sData = m_dbInternalConnObject.SqlEncode(sData, bAddDelimiters);
			}
			else
			{
				sData = sData.Replace("'", "''");
			}
			return sData;
		}

		public virtual string EncodeLikeCondition(string sCondition)
		{
			return m_dbInternalConnObject.EncodeLikeCondition(sCondition);
		}

		/// <summary>
		/// Decode possible NULL values
		/// </summary>
		/// <param name="oColData"></param>
		/// <returns></returns>
		public string SqlDecode(Object oColData)
		{
			string sText = string.Empty;
			// Any conversion error is swallowed and yields an empty string.
			try
			{
				sText = oColData.ConvertNullAndTrim();
			}
			catch
			{ }
			return sText;
		}

		/// <summary>
		/// Reads SHOW KEYS FROM ITEM and caches the FULLTEXT indexes as lines of '|'-joined
		/// upper-case column names, one line per index. A row with SEQ_IN_INDEX 1 starts a new
		/// index and flushes the previous one. For example, FT1(SUBJECT1, TEXT1) and FT2(MEMO) give
		/// "SUBJECT1|TEXT1", CR LF, "MEMO". Returns 1 when any such index exists, else 0. An empty
		/// result is queried again on the next call, because the cache test treats empty as unread.
		/// </summary>
		public int GetMySqlFullTextIndex()
		{
			DataSet objDS = new DataSet();
			String sCurrentFieldNames = string.Empty;
			String sCurrentKeyName = string.Empty;
			int iRet = 0;
			try
			{
				if ((m_sMySqlFulltextIndex == null) || (m_sMySqlFulltextIndex.Length == 0))
				{
					m_sMySqlFulltextIndex = string.Empty;
					// SHOW KEYS is MySQL syntax. On other providers the query fails inside
					// SqlQuery, no table comes back, and 0 is returned.
					SqlQuery("SHOW KEYS FROM ITEM", objDS, "ITEM");
					if ((objDS.Tables != null) && (objDS.Tables.Count > 0))
					{
						if (objDS.Tables[0].Columns.IndexOf("INDEX_TYPE") >= 0)
						{
							foreach (DataRow dr in objDS.Tables[0].Rows)
							{
								if (string.Compare(dr["INDEX_TYPE"].ConvertNullAndTrim(), "FULLTEXT", true) == 0)
								{
									if (string.Compare(dr["SEQ_IN_INDEX"].ConvertNullAndTrim(), "1") == 0)
									{
										if (sCurrentKeyName.Length > 0)
										{
											m_sMySqlFulltextIndex = m_sMySqlFulltextIndex + (m_sMySqlFulltextIndex.Length != 0 ? "\r\n" : "") + sCurrentFieldNames;
										}
										sCurrentKeyName = dr["KEY_NAME"].ConvertNullAndTrim().ToUpper();
										sCurrentFieldNames = String.Empty;
									}
									sCurrentFieldNames = sCurrentFieldNames + (sCurrentFieldNames.Length != 0 ? "|" : "") + dr["COLUMN_NAME"].ConvertNullAndTrim().ToUpper();
								}
							}
							if ((sCurrentKeyName.Length > 0) && (sCurrentFieldNames.Length > 0))
							{
								m_sMySqlFulltextIndex = m_sMySqlFulltextIndex + (m_sMySqlFulltextIndex.Length != 0 ? "\r\n" : "") + sCurrentFieldNames;
							}
						}
					}
				}
				if (m_sMySqlFulltextIndex.Length > 0)
				{
					iRet = 1;
				}
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}
			return iRet;
		}

		public string SqlConcat
		{
			get
			{
				if (m_dbInternalConnObject != null)
				{
					return m_dbInternalConnObject.SqlConcat;
				}
				return "+";
			}
		}


		/// <summary>
		/// Oracle uses SUBSTR and all other providers SUBSTRING. For example, ("NAME", 1, 5, "N")
		/// gives "SUBSTRING(NAME,1,5) AS N".
		/// </summary>
		public string SqlSubstr(string sInputText, int iStartIndex, int iLength, string sColumnAlias)
		{
			string sSql = (DbType == DbProvider.ORACLE ? "SUBSTR" : "SUBSTRING") + "(" + sInputText + "," + iStartIndex.ToString() + "," + iLength.ToString() + ")";
			if (sColumnAlias != null && sColumnAlias.Length > 0)
			{
				sSql += " AS " + sColumnAlias;
			}

			return sSql;
		}

		/// <summary>
		/// Formats a date into the format suitable for the database.
		/// </summary>
		/// <param name="date"></param>
		/// <param name="bUseTime"></param>
		/// <returns></returns>
		public string DateToSql(DateTime date, bool bUseTime)
		{
			return DateToSql(date, bUseTime, DbType);
		}

		public string DateToSql(DateTime date, bool bUseTime, DbProvider DbProvider)
		{
			string result = "";
			if (date == DateTime.MinValue)
			{
				result = "null";
			}
			else
			{
				if (DbType == DbProvider.SQLSERVER)
				{
					if (date < System.Data.SqlTypes.SqlDateTime.MinValue.Value)
					{
						Trace.WriteLine(string.Format("Date {0} cannot be stored in SQL Server", date), "WARNING");
						result = "null";
						return result;
					}
				}

				if (m_dbInternalConnObject == null || m_dbInternalConnObject.DisableSqlParameterParsing || m_App == null)
				{
					result = DateToSqlRaw(date, bUseTime, DbProvider);
				}
				else
				{
					result = "@DT" + date.TimestampString();
				}
			}
			return result;
		}

		/// <summary>
		/// ODBC data links get the bare timestamp string and Access gets a quoted ISO date-time.
		/// Other providers ask the vendor object; without one the result stays "null", as it does
		/// for MinValue.
		/// </summary>
		public virtual string DateToSqlRaw(DateTime date, bool bUseTime, DbProvider DbProvider)
		{
			string result = "null";
			if (date > DateTime.MinValue)
			{
				switch (DbProvider)
				{
					case DbProvider.ODBCDATALINK:
						result = date.TimestampString();
						break;
					case DbProvider.MSACCESSODBC:
						result = "'" + date.IsoDateTime() + "'";
						break;
					default:
						if (m_dbInternalConnObject != null)
						{
							result = m_dbInternalConnObject.DateToSql(date, bUseTime);
						}
						break;
				}
			}
			return result;
		}

		public void UpdateBlobColumn(string sTable, string sKeyField, string sKeyValue, string sBlobData,
			string sBlobColumnName)
		{
			UpdateBlobColumn(sTable, sKeyField, sKeyValue, sBlobData, sBlobColumnName, "");
		}

		public void UpdateBlobColumn(string sTable, string sKeyField, string sKeyValue, string sBlobData,
			string sBlobColumnName, string sCond)
		{
			UpdateBlobColumn(sTable, sKeyField, sKeyValue, sBlobData, sBlobColumnName, sCond,
				System.Text.Encoding.Unicode);
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="sTable"></param>
		/// <param name="sKeyField">may contain comma seperated keys</param>
		/// <param name="sKeyValue">comma seperated key-values associated with sKeyField</param>
		/// <param name="sBlobData"></param>
		/// <param name="sBlobColumnName"></param>
		/// <param name="sCond"></param>
		public void UpdateBlobColumn(string sTable, string sKeyField, string sKeyValue, string sBlobData,
			string sBlobColumnName, string sCond, Encoding encoding)
		{
			// Writes text into the blob column of the row found by the key fields.
			// BuildMemoStatements makes the SELECT, and an INSERT that creates the row with a NULL
			// blob; the INSERT is dropped for audit-detail tables. On ODBC, the row is read into a
			// DataSet, inserted first when it is missing and no condition was given, and then
			// updated through a command builder. MySQL, SQL Server and Oracle delegate to the
			// vendor object. Errors are traced, not thrown.
			SqlCmdContext sqlContext = new SqlCmdContext();
			string sLogText = null;
			try
			{
				TraceSqlExecInit(sqlContext.Stopwatch);
				if (sqlContext.Stopwatch != null)
				{
					sLogText = string.Format("UDBLOB|{0}|{1}|{2}|{3}",
							sKeyField, sKeyValue, sBlobColumnName, sCond);
				}
				string sSelStmt, sInsStmt;
				BuildMemoStatements(sTable, sKeyField, sKeyValue, sBlobColumnName, sCond, out sSelStmt, out sInsStmt);

				if (sInsStmt.IndexOf("(AUDIT_KEY, AUDIT_DETAILS_MEMO)") > 0)
				{
					sInsStmt = null; // Inserting into audit_detail needs this.
				}

				bool bNeedsClosing = (!ConnectionOpened());
				DataSet dsSql = new DataSet("BLOB");
				if (bNeedsClosing)
				{
					OpenDatabaseConnection();
				}

				switch (m_dbProvider)
				{
					case DbProvider.ODBCDATALINK:
						using (OdbcConnection conn = GetOdbcConnection(false))
						{
							using (OdbcDataAdapter adapter = new OdbcDataAdapter())
							{
								using (new OdbcCommandBuilder(adapter))
								{
									adapter.SelectCommand = new OdbcCommand(sSelStmt, conn);

									adapter.Fill(dsSql);

									// A missing row is created only when no extra condition was
									// given. If the table is still empty afterwards, Rows[0] below
									// throws and the error is traced.
									if (dsSql.Tables[0].Rows.Count == 0 && sCond.Length == 0)
									{
										SqlExec(sInsStmt);

										// Filling into the same DataSet again adds the newly
										// inserted row to the existing table.
										adapter.Fill(dsSql);
									}

									// sBlobColumnName.GetType() is typeof(string). So only a
									// non-string column gets the bytes in the given encoding, and
									// an empty text is stored as DBNull in that case.
									if (!dsSql.Tables[0].Columns[sBlobColumnName].DataType.Equals(sBlobColumnName.GetType()))
									{
										if (sBlobData.Length > 0)
										{
											byte[] bytes = encoding.GetBytes(sBlobData);
											dsSql.Tables[0].Rows[0][sBlobColumnName] = bytes;
										}
										else
										{
											dsSql.Tables[0].Rows[0][sBlobColumnName] = DBNull.Value;
										}
									}
									else
									{
										dsSql.Tables[0].Rows[0][sBlobColumnName] = sBlobData;
									}

									adapter.Update(dsSql);
								}
							}
						}
						break;
					case DbProvider.MYSQL:
					case DbProvider.SQLSERVER:
					case DbProvider.ORACLE:
						if (m_dbInternalConnObject != null)
						{
							m_dbInternalConnObject.UpdateBlobColumn(sTable, sKeyField, sKeyValue, sBlobData,
								sBlobColumnName, sCond, encoding, sSelStmt, sInsStmt);
						}
						break;
				}
				if (bNeedsClosing)
				{
					CloseDatabaseConnection();
				}
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}
			finally
			{
				PostProcessTrace(ref sLogText, sqlContext.Stopwatch, sqlContext.Start);
			}
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="sTable"></param>
		/// <param name="sKeyField">may contain comma seperated keys</param>
		/// <param name="sKeyValue">comma seperated key-values associated with sKeyField</param>
		/// <param name="btBlobData"></param>
		/// <param name="sBlobColumnName"></param>
		/// <param name="sCond"></param>
		public void UpdateBlobColumn(string sTable, string sKeyField, string sKeyValue, byte[] btBlobData,
			string sBlobColumnName, string sCond)
		{
			// Same flow as the text overload, but it always stores the byte array as given and
			// keeps the INSERT for audit-detail tables too.
			SqlCmdContext sqlContext = new SqlCmdContext();
			string sLogText = null;
			try
			{
				TraceSqlExecInit(sqlContext.Stopwatch);
				if (sqlContext.Stopwatch != null)
				{
					sLogText = string.Format("UDBLOB|{0}|{1}|{2}|{3}", sKeyField, sKeyValue, sBlobColumnName, sCond);
				}
				string sSelStmt, sInsStmt;
				BuildMemoStatements(sTable, sKeyField, sKeyValue, sBlobColumnName, sCond, out sSelStmt, out sInsStmt);

				bool bNeedsClosing = (!ConnectionOpened());
				DataSet dsSql = new DataSet("BLOB");
				if (bNeedsClosing)
				{
					OpenDatabaseConnection();
				}
				switch (m_dbProvider)
				{
					case DbProvider.ODBCDATALINK:
						using (OdbcConnection conn = GetOdbcConnection(false))
						{
							using (OdbcDataAdapter adapter = new OdbcDataAdapter())
							{
								using (new OdbcCommandBuilder(adapter))
								{
									adapter.SelectCommand = new OdbcCommand(sSelStmt, conn);

									adapter.Fill(dsSql);

									if (dsSql.Tables[0].Rows.Count == 0 && sCond.Length == 0)
									{
										SqlExec(sInsStmt);

										adapter.Fill(dsSql);
									}

									// Note: Val is always a byte array!
									dsSql.Tables[0].Rows[0][sBlobColumnName] = btBlobData;
									adapter.Update(dsSql);
								}
							}
						}
						break;
					case DbProvider.MYSQL:
					case DbProvider.SQLSERVER:
					case DbProvider.ORACLE:
						m_dbInternalConnObject.UpdateBlobColumn(sTable, sKeyField, sKeyValue, btBlobData, sBlobColumnName, sCond, sSelStmt, sInsStmt);
						break;
				}
				if (bNeedsClosing)
				{
					CloseDatabaseConnection();
				}
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}
			finally
			{
				PostProcessTrace(ref sLogText, sqlContext.Stopwatch, sqlContext.Start);
			}
		}

		/// <summary>
		/// Builds "SELECT keys, blob FROM table WHERE ..." and "INSERT INTO table (keys, blob)
		/// VALUES (..., NULL)". Several keys are matched by position to the comma-separated values,
		/// so a key list longer than the value list throws. For example, keys "A,B" with values
		/// "1,2" give "WHERE A = &lt;encoded 1&gt; AND B = &lt;encoded 2&gt;". An extra condition
		/// is appended in parentheses to the SELECT only.
		/// </summary>
		private void BuildMemoStatements(string sTable, string sKeyField, string sKeyValue, string sBlobColumnName,
			string sCond, out string sSelectStatement, out string sInsertStatement)
		{
			sSelectStatement = "SELECT ";
			// Every identifier goes through GetSafeSqlSymbolList before it is concatenated into
			// SQL; values go through SqlEncode.
			sTable = sTable.GetSafeSqlSymbolList();
			sKeyField = sKeyField.GetSafeSqlSymbolList();
			sBlobColumnName = sBlobColumnName.GetSafeSqlSymbolList();

			sSelectStatement += sKeyField + ", " + sBlobColumnName;

			string[] sValues = null;
			if (sKeyField.IndexOf(",") >= 0)
			{
				string[] sKeys = sKeyField.Split(new char[] { ',' });
				sValues = sKeyValue.Split(new char[] { ',' });
				sSelectStatement += " FROM " + sTable + " WHERE ";
				for (int i = 0; i < sKeys.Length; i++)
				{
					if (i > 0)
					{
						sSelectStatement += " AND ";
					}
					sSelectStatement += sKeys[i] + " = " + SqlEncode(sValues[i]);
				}
			}
			else
			{
				sSelectStatement += " FROM " + sTable + " WHERE " + sKeyField + " = " +
								SqlEncode(sKeyValue);
			}

			if (sCond.Length > 0)
			{
				sSelectStatement += " AND (" + sCond + ")";
			}

			sInsertStatement = "INSERT INTO " + sTable + " (" + sKeyField + ", " +
								sBlobColumnName + ") VALUES (";
			if (sValues != null)
			{
				for (int i = 0; i < sValues.Length; i++)
				{
					if (i > 0)
					{
						sInsertStatement += ", ";
					}
					sInsertStatement += SqlEncode(sValues[i]);
				}
			}
			else
			{
				sInsertStatement += SqlEncode(sKeyValue);
			}

			sInsertStatement += ", NULL)";
		}

		/// <summary>
		/// Writes the DataSet's changes back for the given table. MySQL, SQL Server and Oracle
		/// delegate to the vendor object; Access is not handled.
		/// </summary>
		public void UpdateDataSet(DataSet dsUpdate, string sTable)
		{
			bool bNeedsClosing = (!ConnectionOpened());
			if (bNeedsClosing)
			{
				OpenDatabaseConnection();
			}

			switch (m_dbProvider)
			{
				case DbProvider.ODBCDATALINK:
					using (OdbcDataAdapter adapter = new OdbcDataAdapter())
					{
						adapter.Update(dsUpdate, sTable);
					}
					break;
				case DbProvider.MYSQL:
				case DbProvider.SQLSERVER:
				case DbProvider.ORACLE:
					m_dbInternalConnObject.UpdateDataSet(dsUpdate, sTable);
					break;
			}
			if (bNeedsClosing)
			{
				CloseDatabaseConnection();
			}
		}

		public string AddIndexHint(string sSql, string sIndexHint)
		{
			return AddIndexHint(sSql, sIndexHint, "");
		}

		/// <summary>
		/// For ORACLE, INDEX hint is used. For MSSQL, WITH (INDEX(index_name)) clause is added in the given sql.
		/// </summary>
		/// <param name="sSql"></param>
		/// <param name="idxHint"></param>
		/// <returns></returns>
		public string AddIndexHint(string sSql, Index idxHint)
		{
			return AddIndexHint(sSql, idxHint.ToString(), "");
		}

		/// <summary>
		/// For ORACLE, INDEX hint is used. For MSSQL, WITH (INDEX(index_name)) clause is added in the given sql.
		/// </summary>
		/// <param name="sSql"></param>
		/// <param name="idxHint"></param>
		/// <param name="sTableAlias"></param>
		/// <returns></returns>
		public string AddIndexHint(string sSql, Index idxHint, string sTableAlias)
		{
			// The ITEM_IDX1 hint is applied only on MySQL and SQL Server; other providers get the
			// SQL unchanged for this value.
			if (idxHint == Index.ITEM_IDX1 && DbType != DbProvider.MYSQL && DbType != DbProvider.SQLSERVER)
			{
				return sSql;
			}
			return AddIndexHint(sSql, idxHint.ToString(), sTableAlias);
		}

		/// <summary>
		/// For ORACLE, INDEX hint is used. For MSSQL, WITH (INDEX(index_name)) clause is added in the given sql.
		/// </summary>
		/// <param name="sSql"></param>
		/// <param name="sIndexHint"></param>
		/// <param name="sTableAlias"></param>
		/// <returns></returns>
		public string AddIndexHint(string sSql, string sIndexHint, string sTableAlias)
		{
			// An empty or "NONE" hint leaves the SQL unchanged. When configuration disables hints,
			// SQL Server still gets the hint "PRIMARY", with the alias extended using the table
			// taken from the hint; other providers get no hint. A filtered-index ("_FIDX") hint
			// that cannot be used is replaced by its fallback or dropped. Trailing whitespace and
			// one ';' are removed before the vendor object inserts the hint in its own syntax.
			// Errors are traced and the SQL built so far is returned.
			if (string.IsNullOrEmpty(sIndexHint) || String.Compare(sIndexHint, "NONE") == 0)
			{
				return sSql;
			}

			if (DisableIndexHints)
			{
				if (DbType == DbProvider.SQLSERVER)
				{
					sTableAlias = DornenoSqlServerConnection.AddTableNameToTableAlias(sIndexHint, sTableAlias);
					sIndexHint = "PRIMARY";
				}
				else
				{
					return sSql;
				}
			}

			try
			{
				string sFallbackIndexHint;
				if (!VaildFilteredIndexHint(sIndexHint, out sFallbackIndexHint))
				{
					if (string.IsNullOrEmpty(sFallbackIndexHint))
					{
						return sSql; // IndexHint not valid - use no index hint
					}
					sIndexHint = sFallbackIndexHint;
				}

				if (sTableAlias == null)
				{
					sTableAlias = "";
				}
				// Trimming first lets a ';' followed by spaces or a newline be removed as well.
				sSql = sSql.TrimEnd();

				// trim last ...;
				if (sSql.EndsWith(";"))
				{
					sSql = sSql.Substring(0, sSql.Length - 1);
				}
				// Add where clause indexhint.
				if (sIndexHint.Length != 0 && m_dbInternalConnObject != null)
				{
					sSql = m_dbInternalConnObject.AddIndexHint(sSql, sIndexHint, sTableAlias);
				}
			}
			catch (Exception e)
			{
				Trace.Write(e);
			}
			return sSql;
		}

		/// <summary>
		/// For ORACLE, INDEX hint is used. For MSSQL, WITH (INDEX(index_name)) clause is added in the given sql.
		/// </summary>
		/// <param name="sbSql"></param>
		/// <param name="sIndexHint"></param>
		/// <param name="sTableAlias"></param>
		public void AddIndexHint(ref StringBuilder sbSql, string sIndexHint, string sTableAlias)
		{
			// StringBuilder variant of the rule above. Only the last character is checked for ';',
			// so a ';' followed by whitespace stays. An empty hint only strips that ';', and an
			// empty builder makes the check throw, which is traced.
			if (DisableIndexHints)
			{
				if (DbType == DbProvider.SQLSERVER)
				{
					sTableAlias = DornenoSqlServerConnection.AddTableNameToTableAlias(sIndexHint, sTableAlias);
					sIndexHint = "PRIMARY";
				}
				else
				{
					return;
				}
			}

			if (String.Compare(sIndexHint, "NONE") == 0)
			{
				return;
			}


			try
			{
				string sFallbackIndexHint;
				if (!VaildFilteredIndexHint(sIndexHint, out sFallbackIndexHint))
				{
					if (string.IsNullOrEmpty(sFallbackIndexHint))
					{
						return; // IndexHint not valid - use no index hint
					}
					sIndexHint = sFallbackIndexHint;
				}

				// trim last ...;
				if (sbSql[sbSql.Length - 1] == ';')
				{
					sbSql.Remove(sbSql.Length - 1, 1);
				}
				// Add where clause indexhint.
				if (sIndexHint.Length != 0 && m_dbInternalConnObject != null)
				{
					m_dbInternalConnObject.AddIndexHint(ref sbSql, sIndexHint, sTableAlias);
				}
			}
			catch (Exception e)
			{
				Trace.Write(e);
			}
		}

		/// <summary>
		/// Hints without "_FIDX" are always valid. A filtered-index hint is valid only on SQL
		/// Server, and only where IndexExists finds the index in its cache or the database.
		/// Otherwise false is returned with a fallback from GetDefaultIndexInsteadOfFilteredIndex;
		/// a null fallback means "use no hint". An error also returns false, with no fallback.
		/// </summary>
		public bool VaildFilteredIndexHint(string sIndexHint, out string sFallbackIndexHint)
		{
			sFallbackIndexHint = null;
			try
			{
				if (string.IsNullOrEmpty(sIndexHint)) // If no hint, no problem!
				{
					return true;
				}
				if (sIndexHint.IndexOf("_FIDX") < 0) // Not a filtered index -  OK
				{
					return true;
				}
				if (DbType != DbProvider.SQLSERVER || IndexExists(sIndexHint, false) == false)
				{
					// Filtered index is not available. Must not fail sql statement.
					sFallbackIndexHint = GetDefaultIndexInsteadOfFilteredIndex(sIndexHint);
					return false;
				}
				return true;
			}
			catch (Exception ex)
			{
				Trace.WriteLine(ex);
			}
			sFallbackIndexHint = null;
			return false;
		}

		/// <summary>
		/// Fixed mapping from filtered-index names to ordinary index names. Unknown names are
		/// logged as a warning and return null, as ITEM_FIDXACTWAITLINK does.
		/// </summary>
		private string GetDefaultIndexInsteadOfFilteredIndex(string sIndexHint)
		{

			switch (sIndexHint)
			{           // Use actual index as fallback
				case "ITEM_FIDXADRCONTAINER":
				case "ITEM_FIDXCHILDCONTAINER":
					return "ITEM_IDX4";
				case "ITEM_FIDXTABLEVALUES":
					return "ITEM_IDX7";
				case "ITEM_FIDXACTWAITLINK":
					return null; // No alternative available
				default:
					Trace.WriteLine("No fallback index hint present for " + sIndexHint, "WARNING");
					break;
			}

			return null;
		}

		public string GetBlobColumn(string sTable, string sKeyField, string sKeyValue,
			string sBlobColumnName)
		{
			return GetBlobColumn(sTable, sKeyField, sKeyValue, sBlobColumnName, "");
		}

		/// <summary>
		/// Delegates to the vendor object; without one, the field name is returned unchanged.
		/// </summary>
		public string UpperWhenNeeded(string sFieldName)
		{
			if (m_dbInternalConnObject != null)
			{
				return m_dbInternalConnObject.UpperWhenNeeded(sFieldName);
			}
			return sFieldName;
		}

		public string RTrimWhenNeeded(string sFieldName)
		{
			if (m_dbInternalConnObject != null)
			{
				return m_dbInternalConnObject.RTrimWhenNeeded(sFieldName);
			}
			return sFieldName;
		}

		/// <summary>
		/// Only the three main vendors transform the field; ODBC and Access get it unchanged.
		/// </summary>
		public string AllUpper(string sFieldName)
		{
			string sData = string.Empty;
			switch (DbType)
			{
				case DbProvider.MYSQL:
				case DbProvider.SQLSERVER:
				case DbProvider.ORACLE:
					sData = m_dbInternalConnObject.AllUpper(sFieldName);
					break;
				default:
					sData = sFieldName;
					break;
			}
			return sData;
		}

		public string GetBlobColumn(string sTable, string sKeyField, string sKeyValue,
			string sBlobColumnName, string sCond)
		{
			byte[] btContent;
			return GetBlobColumn(sTable, sKeyField, sKeyValue, sBlobColumnName, sCond, false, out btContent);
		}

		/// <summary>
		/// Reads one blob or memo value as text, and optionally as bytes too. The SELECT uses
		/// WITH(NOLOCK) on SQL Server and the encoded key. Managed Oracle access, and the Oracle
		/// client when configured, use their own LOB readers, typed by the column's cached Oracle
		/// data type. Other providers run a normal query: string columns are returned directly, and
		/// byte[] columns are decoded as UTF-16 with NUL characters removed. Only the first row is
		/// used; any miss or error yields an empty string.
		/// </summary>
		public string GetBlobColumn(string sTable, string sKeyField, string sKeyValue, string sBlobColumnName, string sCond, bool bUseByteArray, out byte[] btRet)
		{
			btRet = null;
			string sText;
			try
			{
				sKeyField = sKeyField.GetSafeSqlSymbolList();
				sBlobColumnName = sBlobColumnName.GetSafeSqlSymbolList();
				sTable = sTable.GetSafeSqlSymbolList();
				StringBuilder sb = new StringBuilder("SELECT " + sKeyField + ", " + sBlobColumnName + " FROM " + sTable);
				if (DbType == DbProvider.SQLSERVER)
				{
					sb.Append(" WITH(NOLOCK)");
				}
				sb.Append(" WHERE " + sKeyField + " = " + SqlEncode(sKeyValue));
				if (sCond.Length > 0)
				{
					sb.Append(" AND " + sCond);
				}
				string sSql = sb.ToString();

				if (m_bUsingManageDataAccess)
				{
					DornenoOracleDALob derconn = new DornenoOracleDALob(this, m_App, false);

					if (bUseByteArray)
					{
						if ((btRet = derconn.FetchOracleBlob(sSql)) != null)
						{
							sText = System.Text.Encoding.Unicode.GetString(btRet).Replace("\0", "");
						}
						else
						{
							return String.Empty;
						}
					}
					else
					{
						sText = derconn.FetchOracleString(sSql, GetOracleDADataTypeFromColumn(sTable, sBlobColumnName));
					}
					return sText;
				}
				else if (DbType == DbProvider.ORACLE && m_App != null && m_App.Config.UseOracleDataClient) // Use OracleClient instead of Odbc
				{
					DornenoOracleLob conn = new DornenoOracleLob(this, m_App, false);

					if (bUseByteArray)
					{
						if ((btRet = conn.FetchOracleBlob(sSql)) != null)
						{
							sText = System.Text.Encoding.Unicode.GetString(btRet).Replace("\0", "");
						}
						else
						{
							return String.Empty;
						}
					}
					else
					{
						sText = conn.FetchOracleString(sSql, GetOracleDataTypeFromColumn(sTable, sBlobColumnName));
					}
					return sText;
				}

				System.Data.DataSet ds = new System.Data.DataSet();

				SqlQuery(sSql, ds, "ITEM");

				if (ds != null)
				{
					if (ds.Tables.Count > 0 && ds.Tables["ITEM"].Rows.Count > 0 && ds.Tables["ITEM"].Columns.Contains(sBlobColumnName))
					{
						// sTable.GetType() is typeof(string), so this tests whether the column
						// arrived as a string column.
						if (ds.Tables["ITEM"].Columns[sBlobColumnName].DataType.Equals(sTable.GetType()))
						{
							string sTemp = ds.Tables["ITEM"].Rows[0][sBlobColumnName].ToString();
							if (DbType == DbProvider.MYSQL)
							{
								sTemp = sTemp.Replace('\u0080', '€');  // In utf8 mb3 codepage, €-sign (x'E282AC') is not reconized as a valid unicode character.
							}
							if (bUseByteArray)
							{
								// The bytes returned for a string column are its UTF-16 encoding,
								// matching how byte columns are decoded below.
								btRet = System.Text.Encoding.Unicode.GetBytes(sTemp);
							}
							return sTemp;
						}
						else
						{
							try
							{
								object oContent = ds.Tables["ITEM"].Rows[0][sBlobColumnName];
								if (oContent is byte[])
								{
									if (bUseByteArray)
									{
										btRet = (byte[])oContent;
									}
									sText = System.Text.Encoding.Unicode.GetString((byte[])oContent).Replace("\0", "");
									return sText;
								}
							}
							catch
							{ }
						}
					}
				}
			}
			catch (Exception e)
			{
				Trace.Write(e);
			}
			return string.Empty;
		}

		/// <summary>
		/// Queries USER_TAB_COLUMNS.DATA_TYPE once per table and column and caches the answer in
		/// the app's in-memory cache, even when it is empty. The usual character and LOB types are
		/// mapped to OracleType; unknown types and lookup errors default to Char. Without an App
		/// the query runs on every call.
		/// </summary>
		internal OracleType GetOracleDataTypeFromColumn(string sTableName, string sColumnName)
		{
			string sDataType = string.Empty;
			string sKey = "DATATYPE." + sTableName + "." + sColumnName;
			OracleType iDataType = OracleType.Char;

			try
			{
				var o = m_App?.Cache.InMemoryCache[sKey];
				if (o == null)
				{
					// The names are compared with UPPER(...) of the stored names, so callers must
					// pass them in upper case to get a match.
					sDataType = SqlFirstString("SELECT DATA_TYPE FROM USER_TAB_COLUMNS WHERE UPPER(TABLE_NAME)=" + SqlEncode(sTableName) + " AND UPPER(COLUMN_NAME)=" + SqlEncode(sColumnName));
					if (m_App != null)
					{
						m_App.Cache.InMemoryCache[sKey] = sDataType; //may return "" empty
					}
				}
				else
				{
					sDataType = o.ConvertNullAndTrim();
				}
				if (sDataType != null && sDataType.Length > 0)
				{
					switch (sDataType)
					{
						case "VARCHAR":
						case "VARCHAR2":
							iDataType = OracleType.VarChar;
							break;
						case "CHAR":
							iDataType = OracleType.Char;
							break;
						case "CLOB":
							iDataType = OracleType.Clob;
							break;
						case "BLOB":
							iDataType = OracleType.Blob;
							break;
						case "LONG RAW":
							iDataType = OracleType.LongRaw;
							break;
						case "LONG":
							iDataType = OracleType.LongVarChar;
							break;
					}
				}
			}
			catch
			{ }
			return iDataType;
		}

		/// <summary>
		/// Same lookup and cache key as GetOracleDataTypeFromColumn, mapped to the managed client's
		/// OracleDbType; both methods read the same cached string.
		/// </summary>
		internal Oracle.ManagedDataAccess.Client.OracleDbType GetOracleDADataTypeFromColumn(string sTableName, string sColumnName)
		{
			string sDataType = string.Empty;
			string sKey = "DATATYPE." + sTableName + "." + sColumnName;
			Oracle.ManagedDataAccess.Client.OracleDbType iDataType = Oracle.ManagedDataAccess.Client.OracleDbType.Char;

			try
			{
				var o = m_App?.Cache.InMemoryCache[sKey];
				if (o == null)
				{
					sDataType = SqlFirstString("SELECT DATA_TYPE FROM USER_TAB_COLUMNS WHERE UPPER(TABLE_NAME)=" + SqlEncode(sTableName) + " AND UPPER(COLUMN_NAME)=" + SqlEncode(sColumnName));
					if (m_App != null)
					{
						m_App.Cache.InMemoryCache[sKey] = sDataType; //may return "" empty
					}
				}
				else
				{
					sDataType = o.ConvertNullAndTrim();
				}
				if (sDataType != null && sDataType.Length > 0)
				{
					switch (sDataType)
					{
						case "VARCHAR":
						case "VARCHAR2":
							iDataType = Oracle.ManagedDataAccess.Client.OracleDbType.Varchar2;
							break;
						case "CHAR":
							iDataType = Oracle.ManagedDataAccess.Client.OracleDbType.Char;
							break;
						case "CLOB":
							iDataType = Oracle.ManagedDataAccess.Client.OracleDbType.Clob;
							break;
						case "BLOB":
							iDataType = Oracle.ManagedDataAccess.Client.OracleDbType.Blob;
							break;
						case "LONG RAW":
							iDataType = Oracle.ManagedDataAccess.Client.OracleDbType.LongRaw;
							break;
						case "LONG":
							iDataType = Oracle.ManagedDataAccess.Client.OracleDbType.Long;
							break;
					}
				}
			}
			catch
			{ }
			return iDataType;
		}

		public int CommandTimeout
		{
			get { return m_iCommandTimeout; }
			set { m_iCommandTimeout = value; }
		}

		public string ConnectionString
		{
			get { return m_sConnectionString; }
		}

		public string ConnectionStringQuanoBexIni
		{
			get { return m_sConnectionStringQuanoBexIni; }
		}

		public const string ALLOWED_WILD_CARDS = "*|%";

		/// <summary>
		/// In seconds; used both as the default command timeout and in the SQL Server connection
		/// string.
		/// </summary>
		public const int SQLSERVER_TIMEOUT = 30;

		public string SqlWildcard
		{
			get { return "%"; }
		}

		/// <summary>
		/// The three main vendors build their own null-replacement expression. ODBC data links get
		/// an empty string, and Access gets the column padded with spaces and no replacement.
		/// </summary>
		public virtual string IsNull(string sColumn, object oReplaceValue, bool bStringColumn)
		{
			string sColumnIsNull = string.Empty;
			string sData = string.Empty;

			switch (DbType)
			{
				case DbProvider.MYSQL:
				case DbProvider.SQLSERVER:
				case DbProvider.ORACLE:
					sColumnIsNull = m_dbInternalConnObject.IsNull(sColumn, oReplaceValue, bStringColumn);
					break;
				case DbProvider.ODBCDATALINK:
					break;
				default:
					sColumnIsNull = " " + sColumn + " ";

					break;
			}
			return (sColumnIsNull);
		}

		/// <summary>
		/// Wraps a date expression so that only its date part is compared: TRUNC on Oracle, CAST AS
		/// DATE on SQL Server, DATE() on MySQL, and no change elsewhere.
		/// </summary>
		public string DatePart(string sDateColumn)
		{
			string format = "{0}";
			switch (DbType)
			{
				case DbProvider.ORACLE:
					format = "TRUNC({0})"; //oracle
					break;
				case DbProvider.SQLSERVER:
					format = "CAST({0} AS DATE)"; //ms sql
					break;
				case DbProvider.MYSQL:
					format = "DATE({0})"; //mysql
					break;
			}
			return String.Format(format, sDateColumn);
		}

		/// <summary>
		/// Gives the difference in days, new minus old. For example, ("A", "B") on SQL Server gives
		/// "DATEDIFF(DAY, CAST(B AS DATE), CAST(A AS DATE))". Without bUseTime both sides are
		/// truncated to dates first; with time, Oracle subtraction gives fractional days. Other
		/// providers get an empty format and so an empty string.
		/// </summary>
		public string DateDiff(string sNewDate, string sOldDate, bool bUseTime = false)
		{
			var sql = String.Empty;
			switch (DbType)
			{
				case DbProvider.ORACLE:
					sql = "{0} - {1}";
					break;
				case DbProvider.SQLSERVER:
					sql = "DATEDIFF(DAY, {1}, {0})";
					break;
				case DbProvider.MYSQL:
					sql = "DATEDIFF({0}, {1})";
					break;
			}

			if (!bUseTime)
			{
				sNewDate = DatePart(sNewDate);
				sOldDate = DatePart(sOldDate);
			}

			return String.Format(sql, sNewDate, sOldDate);
		}
		/// <summary>
		/// Date-Time Function :  Current Date&amp;Time
		/// Oracle, SQL Server &amp; MySQL
		/// </summary>
		public string DateTimeNow
		{
			get
			{
				string sDate = String.Empty;
				switch (DbType)
				{
					case DbProvider.ORACLE:
						sDate = "SYSDATE";
						break;
					case DbProvider.SQLSERVER:
						sDate = "GETDATE()";
						break;
					case DbProvider.MYSQL:
						sDate = "NOW()";
						break;
				}
				return sDate;
			}
		}

		/// <summary>
		/// Handles Mapping
		/// </summary>
		public MissingSchemaAction MissingSchemaAction
		{
			set { m_msaAction = value; }
			get { return m_msaAction; }
		}

		/// <summary>
		/// Clearing the prefix makes GetDbSessionCacheKey rebuild it; the prefix comes from the
		/// connection string, not from this name.
		/// </summary>
		public string DatabaseName
		{
			set
			{
				m_sDatabaseName = value;
				m_sCurrentDbContextCachePrefix = null;
			}
			get { return m_sDatabaseName; }
		}

		public string DatabaseServer
		{
			set { m_sDatabaseServer = value; }
			get { return m_sDatabaseServer; }
		}

		public string DatabaseUser
		{
			set { m_sDatabaseUser = value; }
			get
			{
				if (m_sDatabaseUser == null)
				{
					m_sDatabaseUser = string.Empty;
				}
				return m_sDatabaseUser;
			}
		}

		public bool SupportsSubSelects
		{
			get { return ((m_dbInternalConnObject != null) && m_dbInternalConnObject.SupportsSubSelects); }
		}

		/// <summary>
		/// Static setting shared by every instance in the process; it defaults to true.
		/// </summary>
		public static bool UseOracleDataAccess
		{
			set { m_bUseOracleDA = value; }
			get { return m_bUseOracleDA; }
		}

		/// <summary>
		/// For MySql, Ms Sql and Oracle, is building a "Case when  Field_a &amp; Bit >0 then true else false" sql-statement.
		/// For other DB-types is an empty string returned
		/// </summary>
		/// <param name="sFieldName"></param>
		/// <param name="iBit"></param>
		/// <returns></returns>
		public string SqlBit(string sFieldName, int iBit)
		{
			return SqlBit(sFieldName, iBit, false);
		}

		/// <summary>
		/// For MySql, Ms Sql and Oracle, is building a "Case when  Field_a &amp; Bit >0 then true else false" or "Case when  Field_a &amp; Bit &lt;=0 then true else false" (if Bits are inverted)sql-statement.
		/// For other DB-types is an empty string returned
		/// </summary>
		/// <param name="sFieldName"></param>
		/// <param name="iBit"></param>
		/// <param name="bInvert"></param>
		/// <returns></returns>
		public string SqlBit(string sFieldName, int iBit, bool bInvert)
		{
			string sData = string.Empty;
			try
			{
				switch (DbType)
				{
					case DbProvider.MYSQL:
					case DbProvider.SQLSERVER:
					case DbProvider.ORACLE:
						if (m_dbInternalConnObject != null)
						{
							sData = m_dbInternalConnObject.SqlBit(sFieldName, iBit, bInvert);
						}
						break;
				}
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}
			return sData;
		}

		/// <summary>
		/// Rechecks the connection under a timed lock on the static lock object, with exception
		/// stack traces suppressed in the meantime. Success needs no error, an App, and
		/// BackgroundTaskValidForThisServer; anything else takes the failure branch. On success, a
		/// connection previously marked lost is marked restored: caches are cleared, the SERVICE
		/// ORM session is dropped, and exception logging resumes. The first failure logs the error,
		/// turns exception logging off, and clears the pool and session when no message is known.
		/// </summary>
		public bool ValidConnection()
		{
			bool bLogExceptionStackTrace = true;
			try
			{
				if (m_App != null && m_App.dtl != null)
				{
					bLogExceptionStackTrace = m_App.dtl.LogExceptionStackTrace;
					m_App.dtl.LogExceptionStackTrace = false; //Prohibit the exception message.
				}

				bool bErr = false;
				using (TimedLock.Lock(m_objLockObject))
				{
					m_iConnectionError = -1;	// recheck
					bErr = DatabaseConnectionError;
				}

				if (!bErr && m_App != null && m_App.BackgroundTaskValidForThisServer())
				{
					if (m_bConnectionDown)
					{
						m_bConnectionDown = false;
						if (m_App != null)
						{
							m_App.Cache.InMemoryCache.Clear();
							m_App.Cache.StaticCache.Clear();
							RemoveSession();
							Trace.WriteLine("Database connection restored");
							if (m_App.dtl != null)
							{
								m_App.dtl.LogExceptions = true;
							}
						}
					}
					if (m_App != null && m_App.dtl != null)
					{
						m_App.dtl.LogExceptionStackTrace = bLogExceptionStackTrace; // Restore value
					}
					return true;
				}
				else
				{
					if (!m_bConnectionDown)
					{
						m_bConnectionDown = true;

						if (m_App != null)
						{

							if (m_App.dtl != null)
							{
								m_App.dtl.LogExceptions = false;
							}

							if (String.IsNullOrWhiteSpace(DatabaseConnectionErrorMessage))
							{
								Trace.WriteLine("Database connection lost, but no error message found. Clearing connection pool");
								m_dbInternalConnObject.ClearPool(Connection);
								RemoveSession();
							}
							else
							{
								Trace.WriteLine("Database down: " + DatabaseConnectionErrorMessage);
							}
						}

						// Random pause of 500 to 2499 ms, taken only on the transition to down;
						// later failures return false at once.
						Thread.Sleep(500 + new Random().Next(2000));
					}
				}
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}
			return false;
		}

		public static bool ValidConnection(Dorneno.DornenoApp.App appl)
		{
			return appl.DataConn.ValidConnection();
		}

		public bool ConnectionProblem
		{
			get
			{
				return m_bConnectionProblem;
			}
		}

		/// <summary>
		/// Acts only when bExecOneByOne is false and the provider is neither Oracle nor SQL Server.
		/// It runs an UPDATE on the view. If that throws, it tries the UPDATE ... FROM form. If
		/// that throws too, it counts the matching rows and updates each selected row in sAdoTbl
		/// separately.
		/// </summary>
		public void UpdateSqlView(string sUpdTable, string sViewTables, string sSetPart, string sWherePart,
				string sUpdFlds, string sSelFlds, string sAdoTbl, string sAdoKey, string sOraHint,
				bool bExecOneByOne)
		{
			string sQry;
			DataSet ds = new DataSet();
			if (bExecOneByOne == false)
			{
				if (DbType != DbProvider.ORACLE && DbType != DbProvider.SQLSERVER)
				{
					sQry = "UPDATE " + sViewTables + " " + sSetPart + " " + sWherePart;
					try
					{
						SqlExec(sQry);
					}
					catch
					{
						try
						{
							sQry = "UPDATE " + sUpdTable + " " + sSetPart + " FROM " +
									sViewTables + " " + sWherePart;
							SqlExec(sQry);
						}
						catch
						{
							sQry = "SELECT ";
							if (DbType == DbProvider.ORACLE)
							{
								if (sOraHint.Length == 0)
								{
									sOraHint = "INDEX(A) Db.Index(B) Db.Index(C)";
								}
								sQry += "/*+ " + sOraHint + " */ ";
							}
							string sCntQry = sQry + " COUNT(*) FROM " + sViewTables +
										" " + sWherePart;
							if (Convert.ToInt32("0" + SqlFirstString(sCntQry)) > 0)
							{

								int i = 1;
								sQry += sSelFlds + " FROM " + sViewTables + " " + sWherePart;
								SqlQuery(sQry, ds, "ITEM");
								sQry = "";
								if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
								{
									string[] sFlds = sUpdFlds.Split(new char[] { ',' });
									foreach (DataRow dr in ds.Tables[0].Rows)
									{
										StringBuilder sb = new StringBuilder();
										foreach (DataColumn dc in ds.Tables[0].Columns)
										{
											sb.Append(dc.ColumnName.ToUpper().Trim());
											sb.Append("=");
											sb.Append(SqlEncode(dr[dc]));
										}
										if (sb.Length > 0)
										{
											sQry = "UPDATE " + sAdoTbl + " SET " + sb.ToString() + " WHERE " + sAdoKey + "-" + SqlEncode(dr[sAdoKey].ConvertNullAndTrim());
											SqlExec(sQry);
										}
										i++;
									}
								}
							}
						}
					}
				}
			}

		}

		/// <summary>
		/// Without an external search engine, the three main vendors are asked on every read while
		/// the cache stays -1, because their answer is returned without being stored. Other
		/// providers, and a configured external search, cache 0. The setter forces the cached
		/// value.
		/// </summary>
		public bool FullTextEnabled
		{
			get
			{
				if (m_iFullTextEnabled == -1)  // prevent new connection just to check if table exists
				{
					try
					{
						if (ExternalSearchConfigured)
						{
							m_iFullTextEnabled = 0;
						}
						else
						{
							switch (DbType)
							{
								case DbProvider.MYSQL:
								case DbProvider.SQLSERVER:
								case DbProvider.ORACLE:
									return (m_dbInternalConnObject != null) ? m_dbInternalConnObject.FullTextEnabled : false;
								default:
									m_iFullTextEnabled = 0;
									break;
							}
						}
					}
					catch (Exception e)
					{
						Trace.WriteLine(e);
					}
				}
				return (m_iFullTextEnabled == 1);
			}
			set
			{
				m_iFullTextEnabled = value ? 1 : 0;
			}
		}

		private bool ExternalSearchConfigured
		{
			get
			{
				return m_App != null && m_App.Config.ExternalSearchEngineConfigured;
			}
		}

		/// <summary>
		/// -1 makes the next FullTextEnabled read ask the vendor again.
		/// </summary>
		public void ResetFullTextEnabled()
		{
			m_iFullTextEnabled = ExternalSearchConfigured ? 0 : -1;
		}

		/// <summary>
		/// Returns whatever the vendor object's Connection gives, or null before initialisation.
		/// Callers in this class dispose each connection they get after one statement.
		/// </summary>
		public IDbConnection Connection
		{
			get
			{
				if (m_dbInternalConnObject != null)
				{
					return m_dbInternalConnObject.Connection;
				}
				return null;
			}
		}

		/// <summary>
		/// Creates each missing table from its TableInfo query, then its triggers. A statement
		/// succeeds when SqlExec does not return -1; on SQL Server and Access the table is also
		/// looked up again. The result holds the outcome of the last table actually created, and is
		/// true when none needed creating.
		/// </summary>
		public bool CreateTable(Dorneno.DornenoApp.ITableInfo[] tables, bool cleanDB)
		{
			bool bResult = false;
			string sQry = string.Empty;
			try
			{
				bResult = true;
				foreach (var ti in tables)
				{
					var ti1 = (TableInfo)(ti);
					if (ti1.TableName.Length > 0)
					{
						if (!TableExists(ti1.TableName))
						{
							sQry = ti1.ToQuery();
							if (sQry.Length > 0)
							{
								bResult = (SqlExec(sQry) != -1);
								if (DbType == DbProvider.SQLSERVER || DbType == DbProvider.MSACCESSODBC)
								{
									bResult = TableExists(ti1.TableName);
								}
								if (bResult)
								{
									ti1.CreateTriggerQuery(this);
								}
							}
						}
					}
				}
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}
			return bResult;
		}

		/// <summary>
		/// Providers other than the four listed, meaning ODBC data links, report true without
		/// checking. An error reports false.
		/// </summary>
		public virtual bool TableExists(string sTableName)
		{
			bool bResult = true;
			try
			{
				switch (DbType)
				{
					case DbProvider.MYSQL:
					case DbProvider.ORACLE:
					case DbProvider.SQLSERVER:
					case DbProvider.MSACCESSODBC:
						return m_dbInternalConnObject.TableExists(sTableName);
					default:
						break;
				}
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
				bResult = false;
			}
			return bResult;
		}

		/// <summary>
		/// Loads the ITEM schema once by creating a container for the ROOT item while
		/// MissingSchemaAction is AddWithKey, then restores the previous action. Returns null when
		/// the column is unknown or loading fails.
		/// </summary>
		public DataColumn GetDataColumnFromSchema(string sItemColumnName)
		{
			try
			{
				if (m_dtItemSchema == null)
				{
					MissingSchemaAction msaAction = MissingSchemaAction;
					MissingSchemaAction = MissingSchemaAction.AddWithKey;
					GaltaNiaContainer diSchema = new GaltaNiaContainer("ROOT", m_App);
					m_dtItemSchema = diSchema.ItemDataRow.Table;
					MissingSchemaAction = msaAction;
				}
				if (m_dtItemSchema != null)
				{
					// ITEM stores SEQUENCE as IT_SEQUENCE; GetColumnSizeInDatabase uses the same
					// mapping.
					if (String.Compare(sItemColumnName, "SEQUENCE") == 0)
					{
						sItemColumnName = "IT_SEQUENCE";
					}
					int column = m_dtItemSchema.Columns.IndexOf(sItemColumnName);
					if (column >= 0)
					{
						return (m_dtItemSchema.Columns[column]);
					}
				}
			}
			catch (Exception e)
			{
				Trace.Write(e);
			}
			return null;
		}

		/// <summary>
		/// sp_fulltext_table N'[owner].[tablename]','stop_change_tracking'
		/// </summary>
		public bool DisableFullTextChangeTracking()
		{
			// Stops SQL Server full-text change tracking on ITEM, but only when it is known to be
			// running and full-text is on. Returns true only if tracking was stopped; callers keep
			// that value to decide whether to restart it.
			try
			{
				if (m_dbProvider == DbProvider.SQLSERVER && m_bSqlServerFTChangeTrackingEnabled == true && FullTextEnabled)
				{
					string sOwner = GetSqlServerDbOwner();
					if (sOwner.Length > 0)
					{
						SqlExec("exec sp_fulltext_table N'[" + sOwner + "].[ITEM]', 'stop_change_tracking'");
						m_bSqlServerFTChangeTrackingEnabled = false;
						return true;
					}
				}
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}
			return false;
		}

		/// <summary>
		/// sp_fulltext_table N'[owner].[tablename]','start_change_tracking'
		/// </summary>
		public void EnableFullTextChangeTracking()
		{
			// Restarts tracking only if this instance recorded it as stopped.
			try
			{
				if (m_dbProvider == DbProvider.SQLSERVER && m_bSqlServerFTChangeTrackingEnabled == false && FullTextEnabled)
				{
					string sOwner = GetSqlServerDbOwner();
					if (sOwner.Length > 0)
					{
						SqlExec("exec sp_fulltext_table N'[" + sOwner + "].[ITEM]', 'start_change_tracking'");
						m_bSqlServerFTChangeTrackingEnabled = true;
					}
				}
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}
		}

		/// <summary>
		/// Gets the owner of the ITEM table from SYSOBJECTS, or "dbo" when the query returns
		/// nothing. Other providers and errors give an empty string, which callers treat as "do
		/// nothing".
		/// </summary>
		private string GetSqlServerDbOwner()
		{
			try
			{
				if (m_dbProvider == DbProvider.SQLSERVER)
				{
					string sDbOwnerSql =
						"SELECT USER_NAME(O.UID) " +
						"FROM DBO.SYSOBJECTS O " +
						"WHERE OBJECTPROPERTY(O.ID, N'ISTABLE') = 1 AND O.NAME = 'ITEM'";
					string sDbOwner = SqlFirstString(sDbOwnerSql);
					if (sDbOwner.Length == 0)
					{
						sDbOwner = "dbo";
					}
					return (sDbOwner);
				}
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}
			return "";
		}

		/// <summary>
		/// Starts collecting undo SQL. Returns false when a collection is already running, and
		/// leaves that collection as it is.
		/// </summary>
		public bool StartUndoTransaction()
		{
			bool bResult = false;
			if (m_stUndoStack == null)
			{
				m_stUndoStack = new Stack();
				bResult = true;
			}
			return bResult;
		}

		/// <summary>
		/// Writes the collected statements to the file, replacing any existing file, and ends the
		/// collection. When no collection is running, nothing happens.
		/// </summary>
		public void EndUndoTransaction(string sFileName)
		{
			StringBuilder sb = GetUndoSqlsFromStack();
			if (sb != null)
			{
				if (File.Exists(sFileName))
				{
					File.Delete(sFileName);
				}
				// File.OpenWrite does not truncate, so deleting first keeps no leftover bytes from
				// a longer earlier file.
				using (StreamWriter outfile = new StreamWriter(File.OpenWrite(sFileName)))
				{
					outfile.Write(sb.ToString());
					outfile.Flush();
				}
				m_stUndoStack = null;
			}
		}

		/// <summary>
		/// Ends the collection and returns its text, or null when none was running.
		/// </summary>
		public StringBuilder EndUndoTransaction()
		{
			StringBuilder sb = GetUndoSqlsFromStack();
			if (sb != null)
			{
				m_stUndoStack.Clear();
				m_stUndoStack = null;
			}
			return sb;
		}

		public void AppendUndoTransaction(string sSQL)
		{
			// Ignored unless a collection is running; each statement gets a trailing ';'.
			if (UndoTransactionInProgress && sSQL != null)
			{
				if (sSQL.Trim().EndsWith(";") == false)
				{
					sSQL = sSQL + ";";
				}
				//Note: PUSH will insert at TOP, when popped comes of top and is then LAST IN FIRST OUT
				m_stUndoStack.Push(sSQL);
			}
		}

		/// <summary>
		/// Appends the collected statements to the file and empties the stack, keeping the
		/// collection open. When none is running, the Clear call throws and the error is traced.
		/// </summary>
		public void FlushUndoTransaction(string sFileName)
		{
			try
			{
				StringBuilder sb = GetUndoSqlsFromStack();
				if (sb != null)
				{
					// With append set to true, the StreamWriter adds to the end of an existing
					// file.
					using (StreamWriter outfile = new StreamWriter(sFileName, true))
					{
						outfile.Write(sb.ToString());
						outfile.Flush();
					}
				}
				m_stUndoStack.Clear();
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}
		}

		/// <summary>
		/// Enumerating a Stack yields the newest entry first, so the script lists statements in
		/// reverse order of recording. For example, pushing "A;" then "B;" produces "B;" then "A;".
		/// Oracle scripts get a closing COMMIT, and the builder's capacity allows 150 characters
		/// per statement.
		/// </summary>
		private StringBuilder GetUndoSqlsFromStack()
		{
			try
			{
				if (UndoTransactionInProgress)
				{
					StringBuilder sb = new StringBuilder((m_stUndoStack.Count + 1) * 150);
					foreach (object obj in m_stUndoStack)
					{
						sb.Append(obj);
						sb.Append(Environment.NewLine);
					}
					if (m_dbProvider == DbProvider.ORACLE && sb.Length > 0)
					{
						sb.Append("COMMIT;"); //Ms SQL doesn't like this....and Exec doesn't do this
						sb.Append(Environment.NewLine);
					}
					return sb;
				}
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}
			return null;
		}

		public bool UndoTransactionInProgress
		{
			get
			{
				return (m_stUndoStack != null);
			}
		}

		/// <summary>
		/// Probes by selecting the column for the key "DUMMY". An unknown column makes the query
		/// fail and leaves no table, while a known column returns an empty table that has the
		/// column. Unlike ColumnExists, the answer is not cached.
		/// </summary>
		public bool ItemColumnExists(string sColumnName)
		{
			try
			{
				DataSet objDS = new DataSet();
				string sSql = "SELECT " + sColumnName + " FROM ITEM WHERE ITEM_KEY ='DUMMY'";
				SqlQuery(sSql, objDS, "ITEM");
				if (objDS != null && objDS.Tables.Count > 0)
				{
					return (objDS.Tables[0].Columns.Count > 0);
				}
			}
			catch (Exception e)
			{
				Trace.Write(e);
			}
			return false;
		}

		public bool TimeCriticalProcess
		{
			get { return m_bTimeCritical; }
			set { m_bTimeCritical = value; }
		}

		/// <summary>
		/// True when the last query failed because of a timeout.
		/// </summary>
		public bool TimeoutOccurred
		{ get { return m_bTimeOut; } }

		private string ApplicationName
		{
			get
			{
				try
				{
					// Computed once per instance. Under w3wp the name comes from the site URL:
					// ADMIN.NET, Connect, the direct web service or the app id. Plain "Dorneno" is
					// used when there is no base URL.
					if (m_sApplicationName.Length == 0)
					{
						string sName = (m_App != null) ? m_App.AppId : "NoAppId";
						bool bAddPrefix = true;

						// Extract application name from executing assembly entry point
						Assembly assem = Assembly.GetEntryAssembly();
						// Outside IIS, an entry assembly named, for example, MyService gives
						// "Dorneno-MyService".
						if( assem != null )
						{
							sName = assem.GetName().Name;
						}
						else
						{
							Process proc = System.Diagnostics.Process.GetCurrentProcess();
							if (proc != null)
							{
								sName = proc.ProcessName;
							}
						}
						// Override with service name if running in IIS service process
						if (string.Compare(sName, "w3wp", true) == 0)
						{
							// Inspect configured path to determine website
							string sBaseUrl = m_App.Config.BaseUrl.ToLower();

							// Try to extract website from base url
							if (sBaseUrl.IndexOf("/admin") >= 0) sName = "ADMIN.NET";
							else
							{
								string sUrl = m_App.Config.RequestUrl.ToLower();
								if (sUrl.IndexOf("/connect/") >= 0) sName = "Connect";
								else if (sUrl.IndexOf("/decosdirect/decosdirect.asmx") >= 0) sName = "DornenoDirect";
								else if (sBaseUrl.Length == 0)
								{
									bAddPrefix = false;
								}
								else
								{
									sName = m_App.AppId;
								}
							}
						}
						if (bAddPrefix)
						{
							m_sApplicationName = "Dorneno-" + sName;
						}
						else
						{
							m_sApplicationName = "Dorneno";
						}

						if (m_sApplicationName.Length > 128)
						{
							// Must be max 128 characters or else SQL connection will not open (per SQL Help)
							m_sApplicationName = m_sApplicationName.Substring(0, 128);
						}
					}
				}
				catch (Exception e)
				{
					Trace.WriteLine(e);
				}

				return m_sApplicationName;
			}
		}

		/// <summary>
		/// Returns the named table from a fresh DataSet, or null for blank SQL, a failed query or a
		/// missing table.
		/// </summary>
		public virtual DataTable GetDataTable(string sSql, Db.Index diIndex, string sTableName)
		{
			DataTable dtResult = null;
			try
			{
				DataSet dsTmp = new DataSet();
				if (sSql.Trim().Length > 0)
				{
					this.SqlQuery(sSql, dsTmp, sTableName, diIndex);

					if (dsTmp.Tables.Count > 0 && dsTmp.Tables[sTableName] != null)
					{
						dtResult = dsTmp.Tables[sTableName];
					}
				}
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}
			return dtResult;
		}

		/// <summary>
		/// determine if a column exists in "ITEMREL" table.
		/// </summary>
		/// <param name="sColumnName">Column name in "ITEMREL" table </param>
		/// <returns></returns>
		public bool ItemRelColumnExists(string sColumnName)
		{
			return ColumnExists(sColumnName, "ITEMREL", "ITEMREL_KEY");
		}

		/// <summary>
		/// Same "DUMMY" probe as ItemColumnExists, against any table and its key column. The answer
		/// is cached per table and column in the app's in-memory cache. DoNotLogNextSqlException
		/// keeps the expected failure for a missing column out of the log.
		/// </summary>
		public bool ColumnExists(string sColumnName, string sTableName, string sPrimaryKeyColumnName)
		{
			try
			{
				string sKey = "ColumnExists." + sTableName + "." + sColumnName;

				object oColumnExists = (m_App != null) ?
					m_App.Cache.InMemoryCache[sKey] : null;

				if (oColumnExists != null)
				{
					return oColumnExists.ConvertNullToBool();
				}

				DataSet objDS = new DataSet();
				string sSql = "SELECT " + sColumnName + " FROM " + sTableName + " WHERE " + sPrimaryKeyColumnName + " ='DUMMY'";
				DoNotLogNextSqlException = true;
				SqlQuery(sSql, objDS, "TEST");
				if (objDS != null && objDS.Tables.Count > 0)
				{
					bool bColumnExists = (objDS.Tables[0].Columns.Count > 0);
					if (m_App != null)
					{
						m_App.Cache.InMemoryCache[sKey] = bColumnExists;
					}
					return bColumnExists;
				}
			}
			catch (Exception e)
			{
				Trace.Write(e);
			}
			return false;
		}

		#region ItemColumnSizes
		/// <summary>
		/// Process-wide caches keyed "TABLE.COLUMN" in upper case. ReadAllItemColumnSizes fills the
		/// ITEM entries in bulk; other tables are added one query at a time.
		/// </summary>
		private static ConcurrentDictionary<string, int> m_cdColumnSizesInDatabase = new ConcurrentDictionary<string, int>();
		private static ConcurrentDictionary<string, string> m_cdColumnDatatypeInDatabase = new ConcurrentDictionary<string, string>();
		/// <summary>
		/// Set once ReadAllItemColumnSizes has run. It is static, so the first instance to read
		/// ITEM decides the cached ITEM values for every connection in the process.
		/// </summary>
		private static bool m_bColumnSizesInDatabaseInitialized = false;

		/// <summary>
		/// Returns the column's size, or -1 when unknown. ITEM columns come from the bulk cache,
		/// with SEQUENCE mapped to IT_SEQUENCE. Other tables are queried once, and the answer,
		/// including -1, is cached. Access reads the OLE DB schema and returns without caching. On
		/// Oracle the length is DATA_LENGTH when the column has no CHAR_USED value, otherwise
		/// CHAR_LENGTH.
		/// </summary>
		public int GetColumnSizeInDatabase(string sTableName, string sColumnName)
		{
			int iRet = -1;
			try
			{
				if (string.Compare(sTableName, "ITEM", true) == 0)
				{
					if (String.Compare(sColumnName, "SEQUENCE", true) == 0) //This need special mapping til sql-server
					{
						sColumnName = "IT_SEQUENCE";
					}
					if (!m_bColumnSizesInDatabaseInitialized)
					{
						ReadAllItemColumnSizes();
					}
				}

				string sKey = (sTableName + "." + sColumnName).ToUpper();

				// On a miss, TryGetValue sets iRet to 0, which is why it is reset to -1 below.
				if (m_cdColumnSizesInDatabase.TryGetValue(sKey, out iRet))
				{
					return iRet;
				}

				string sSql = string.Empty;
				iRet = -1;
				switch (DbType)
				{
					case DbProvider.MSACCESSODBC:
						using (var con = Connection)
						{
							con.Open();
							// Casts the connection to OleDbConnection, so this branch needs the
							// Access vendor object to supply one.
							DataTable dtSchema = ((OleDbConnection)con).GetSchema("COLUMNS");
							DataRow[] aCols = dtSchema.Select("COLUMN_NAME = " + SqlEncode(sColumnName) + "AND TABLE_NAME = " + SqlEncode(sTableName));
							if (aCols != null && aCols.Length > 0)
							{
								iRet = aCols[0]["CHARACTER_MAXIMUM_LENGTH"].ConvertNullToInt32();
							}
						}
						return iRet;

					case DbProvider.MYSQL:
						sSql = "SELECT CHARACTER_MAXIMUM_LENGTH AS COLUMNLENGTH FROM INFORMATION_SCHEMA.COLUMNS " +
								" WHERE TABLE_NAME = " + SqlEncode(sTableName) +
								" AND TABLE_SCHEMA = " + SqlEncode(DatabaseName) +
								" AND COLUMN_NAME = " + SqlEncode(sColumnName);
						break;

					case DbProvider.ORACLE:
						string sColumnLengthAlias = "CHAR_LENGTH AS COLUMNLENGTH";	//Default, if EXCEPTION -> nvarchar is length in BYTES, 
						// A count above zero means the column has no CHAR_USED value, so its
						// length is taken from DATA_LENGTH.
						bool bByteSemantics = SqlFirstNum("SELECT COUNT(COLUMN_NAME) AS USEDATALENGTH FROM USER_TAB_COLS" +
															" WHERE TABLE_NAME = " + SqlEncode(sTableName) +
															" AND COLUMN_NAME = " + SqlEncode(sColumnName) +
															" AND CHAR_USED IS NULL").ConvertNullToBool();
						if (bByteSemantics) //ONLY BYTE SEMANTICS -> Change to Datalength as length.
						{
							sColumnLengthAlias = "DATA_LENGTH AS COLUMNLENGTH";
						}
						sSql = "SELECT " + sColumnLengthAlias + " FROM USER_TAB_COLS" +
								" WHERE TABLE_NAME = " + SqlEncode(sTableName) +
								" AND COLUMN_NAME = " + SqlEncode(sColumnName);

						break;

					case DbProvider.SQLSERVER:
						sSql = "SELECT SYSCOLUMNS.LENGTH AS COLUMNLENGTH" +
								" FROM SYSOBJECTS, SYSCOLUMNS" +
								" WHERE SYSOBJECTS.ID = SYSCOLUMNS.ID" +
								" AND (SYSOBJECTS.XTYPE = 'U') AND SYSOBJECTS.NAME = " + SqlEncode(sTableName) + " AND SYSCOLUMNS.NAME = " + SqlEncode(sColumnName);
						break;
				}
				if (sSql.Length > 0)
				{
					iRet = SqlFirstNum(sSql);
				}
				m_cdColumnSizesInDatabase.TryAdd(sKey, iRet);
			}
			catch (Exception e)
			{
				Trace.Write(e);
			}
			return iRet;
		}

		/// <summary>
		/// Like GetColumnSizeInDatabase, but returns the data type name. ITEM comes from the bulk
		/// cache. Other tables are queried through the app's DataConn on every call, since the
		/// result of a direct query is not added to the cache. On an unsupported provider the
		/// result is null, because TryGetValue resets sResult on a miss.
		/// </summary>
		public string GetColumnDatatypeInDatabase(string sTableName, string sColumnName)
		{
			string sResult = string.Empty;
			try
			{
				if (string.Compare(sTableName, "ITEM", true) == 0)
				{
					if (String.Compare(sColumnName, "SEQUENCE", true) == 0) //This need special mapping til sql-server
					{
						sColumnName = "IT_SEQUENCE";
					}
					if (!m_bColumnSizesInDatabaseInitialized)
					{
						ReadAllItemColumnSizes();
					}
				}

				string sKey = (sTableName + "." + sColumnName).ToUpper();

				if (m_cdColumnDatatypeInDatabase.TryGetValue(sKey, out sResult))
				{
					return sResult;
				}


				string sSql = null;

				// Uses the app's current DataConn, which may be a different instance from this
				// one.
				switch (m_App.DataConn.DbType)
				{
					case DbProvider.ORACLE:
					case DbProvider.ORACLEDA:
						sSql = "SELECT DATA_TYPE FROM USER_TAB_COLUMNS WHERE TABLE_NAME=" + SqlEncode(sTableName) + " AND COLUMN_NAME=" + SqlEncode(sColumnName);
						break;
					case DbProvider.SQLSERVER:
						sSql = "SELECT DATA_TYPE FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = " + SqlEncode(sTableName) + " AND COLUMN_NAME = " + SqlEncode(sColumnName);
						break;
					case DbProvider.MYSQL:
						sSql = "SELECT DATA_TYPE FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_SCHEMA=" + SqlEncode(m_App.DataConn.DatabaseName) + " AND TABLE_NAME = " + SqlEncode(sTableName) + " AND COLUMN_NAME = " + SqlEncode(sColumnName);
						break;
				}

				if (sSql != null)
				{
					sResult = m_App.DataConn.SqlFirstString(sSql);
				}
			}
			catch (Exception e)
			{
				Trace.Write(e);
			}
			return sResult;
		}

		/// <summary>
		/// Reads every ITEM column once per process and fills both caches. Columns are read by
		/// position: name, length, numeric digits, then precision on SQL Server. Numeric fields use
		/// the digits (precision minus scale) and other fields the length, while Oracle text
		/// columns use CHAR_LENGTH. On SQL Server a precision of exactly half the length replaces
		/// it, so length 100 with precision 50 gives 50. The initialised flag is set even when the
		/// provider has no query.
		/// </summary>
		private void ReadAllItemColumnSizes()
		{
			string sSql = string.Empty;
			switch (DbType)
			{
				case DbProvider.MYSQL:
					sSql = "SELECT COLUMN_NAME AS COLNAME, CHARACTER_MAXIMUM_LENGTH AS COLUMNLENGTH," +
							" NUMERIC_PRECISION - NUMERIC_SCALE AS NUMDIGITS, DATA_TYPE as DATATYPE" +
							" FROM INFORMATION_SCHEMA.COLUMNS " +
							" WHERE TABLE_NAME='ITEM' AND TABLE_SCHEMA=" + SqlEncode(DatabaseName);

					break;

				case DbProvider.ORACLE:

					sSql = "SELECT COLUMN_NAME AS COLNAME, DATA_LENGTH AS COLUMNLENGTH," +
							" DATA_PRECISION - DATA_SCALE AS NUMDIGITS,  CHAR_LENGTH AS CHARLENGTH, DATA_TYPE AS DATATYPE" +
							" FROM ALL_TAB_COLS" +
							" WHERE TABLE_NAME='ITEM' AND OWNER=" + SqlEncode(DatabaseUser);


					break;

				case DbProvider.SQLSERVER:
					sSql = "SELECT SYSCOLUMNS.NAME AS COLNAME, SYSCOLUMNS.LENGTH AS COLUMNLENGTH," +
							" SYSCOLUMNS.PREC - SYSCOLUMNS.SCALE AS NUMDIGITS, SYSCOLUMNS.PREC," +
							" SYSTYPES.NAME AS DATATYPE" +
							" FROM SYSOBJECTS, SYSCOLUMNS, SYSTYPES" +
							" WHERE SYSOBJECTS.ID = SYSCOLUMNS.ID" +
							" AND SYSCOLUMNS.XTYPE = SYSTYPES.XTYPE" +
							" AND SYSTYPES.NAME <> 'SYSNAME'" +
							" AND (SYSOBJECTS.XTYPE = 'U') AND SYSOBJECTS.NAME='ITEM'";
					break;
			}
			if (sSql.Length > 0)
			{
				DataSet dsData = new DataSet();
				SqlQuery(sSql, dsData, "COLS");
				if (dsData.Tables.Count > 0)
				{
					int iDataType = dsData.Tables[0].Columns.IndexOf("DATATYPE");
					foreach (DataRow dr in dsData.Tables[0].Rows)
					{
						string sColName = dr[0].ConvertNullAndTrim().ToUpper();
						App.FieldType iFieldtype = DornenoApp.App.ItemFieldType(sColName);
						int iSize = (iFieldtype == App.FieldType.NUMERIC) ? dr[2].ConvertNullToInt32() : dr[1].ConvertNullToInt32();
						// MSSQL "precision" for datetime is 2x the maxlength.
						if (DbType == DbProvider.SQLSERVER)
						{
							int iPrecision = dr[3].ConvertNullToInt32();
							if (iPrecision > 0 && iPrecision == iSize >> 1)
							{
								iSize = iPrecision;
							}
						}
						// Use the character length for Oracle text columns.
						if (DbType == DbProvider.ORACLE && iFieldtype == App.FieldType.TEXT)
						{
							iSize = dr["CHARLENGTH"].ConvertNullToInt32();
						}

						m_cdColumnSizesInDatabase.TryAdd("ITEM." + sColName, iSize);
						m_cdColumnDatatypeInDatabase.TryAdd("ITEM." + sColName, dr[iDataType].ConvertNullAndTrim());
					}
				}
				dsData.Dispose();
			}
			m_bColumnSizesInDatabaseInitialized = true;
		}
		#endregion ItemColumnSizes

		#region Update DornenoUser ITEM_KEY
		/// <summary>
		/// Delegates to the vendor object. Without one, or on error, returns false with an empty
		/// index name.
		/// </summary>
		public bool DornenoUserPrimaryKeyIsUpdated(out string sDornenoUserPrimaryIndex)
		{
			bool bResult = false;
			sDornenoUserPrimaryIndex = string.Empty;
			try
			{
				if (m_dbInternalConnObject != null)
				{
					return m_dbInternalConnObject.DornenoUserPrimaryKeyIsUpdated(out sDornenoUserPrimaryIndex);
				}
			}
			catch (Exception e)
			{
				Trace.Write(e);
			}
			return bResult;
		}

		/// <summary>
		/// The script first deletes rows with a NULL ITEM_KEY, then adds the vendor's statements.
		/// Each statement must end with ';' and CR LF for DornenoUserPrimaryKeyUpdate to split it.
		/// On error the exception message is appended to the script.
		/// </summary>
		public string DornenoUserPrimaryKeyUpdateSqlText(string sDornenoUserPrimaryIndex)
		{
			StringBuilder sb = new StringBuilder();

			try
			{
				sb.Append("DELETE FROM DORNENO_USER WHERE ITEM_KEY IS NULL;\r\n");
				switch (DbType)
				{
					case DbProvider.SQLSERVER:
					case DbProvider.MYSQL:
					case DbProvider.ORACLE:
						sb.Append(m_dbInternalConnObject.DornenoUserPrimaryKeyUpdateSqlText(sDornenoUserPrimaryIndex));
						break;
				}
			}
			catch (Exception e)
			{
				Trace.Write(e);
				sb.Append(e.Message);
			}
			return sb.ToString();
		}

		/// <summary>
		/// Runs the script one statement at a time. ";\r\n" is turned into a \x0001 marker and
		/// split on it, so a ';' not followed by CR LF stays inside its statement. Returns an error
		/// message, or an empty string on success; single failing statements are only traced by
		/// SqlExec.
		/// </summary>
		public string DornenoUserPrimaryKeyUpdate(string sDornenoUserPrimaryIndex)
		{
			string sResult = string.Empty;
			try
			{
				string sText = this.DornenoUserPrimaryKeyUpdateSqlText(sDornenoUserPrimaryIndex);

				foreach (string sSql in sText.Replace(";\r\n", "\x0001").Split('\x0001'))
				{
					if (sSql.Trim().Length > 0)
					{
						this.SqlExec(sSql.Trim());
					}
				}
			}
			catch (Exception e)
			{
				Trace.Write(e);
				sResult = e.Message;
			}
			return sResult;
		}
		#endregion

		/// <summary>
		/// Resolves a file name against the configured SQL directory and returns the path only if
		/// the file exists; otherwise returns an empty string.
		/// </summary>
		private string GetSqlFilePath(string sFileName)
		{
			try
			{
				if (m_App != null)
				{
					string sDirPath = m_App.Config.SQLDirPath;
					if (sDirPath.Length > 0 && sFileName.Length > 0)
					{
						string sPath = string.Empty;
						sPath = DornenoGlobal.AssemblePath(sDirPath, sFileName);
						if (DornenoFSO.FileExists(sPath))
						{
							return sPath;
						}
					}
				}
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}
			return string.Empty;
		}

		/// <summary>
		/// Accepts either a name in the SQL directory or a full path to an existing file. The file
		/// is read with its detected encoding and opened with FileShare.ReadWrite, so other
		/// processes may have it open.
		/// </summary>
		public bool ProcessSqlFile(string sQueryFile)
		{
			bool bResult = false;
			string sPath = string.Empty;
			try
			{
				sPath = GetSqlFilePath(sQueryFile);
				if (sPath.Length < 1 && File.Exists(sQueryFile))
				{
					sPath = sQueryFile; //sQueryFile is a full path to an existing file.
				}

				if (sPath.Length > 0)
				{
					Encoding enc = DornenoGlobal.GetFileEncoding(sPath);
					using (FileStream fs = new FileStream(sPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
					{
						using (StreamReader sr = new StreamReader(fs, enc))
						{
							bResult = ProcessSqlStream(sr, Path.GetFileName(sPath));
						}
					}
				}
				else
				{
					Trace.WriteLine("File not found :" + sPath);
				}
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}
			return bResult;
		}

		public event Dorneno.DornenoApp.Item.ProgressChanged OnProcessSqlProgress;

		public bool ProcessSqlStream(StreamReader sr)
		{
			return ProcessSqlStream(sr, string.Empty);
		}

		/// <summary>
		/// Executes a script line by line. Lines are trimmed, "--" comments outside string literals
		/// are cut, and lines are joined until a ';' outside a literal ends a statement. A line
		/// "BEGIN" starts a block that ends at a line "/", with parameter parsing switched off.
		/// "#include file" runs another file at once. "key.MEMO=value" and "key.SESSION_MEMO=value"
		/// statements set memos instead of running SQL. DROP/CREATE Db.Index and DROP TABLE are
		/// refused, and COMMIT runs only on Oracle.
		/// </summary>
		private bool ProcessSqlStream(StreamReader sr, string sSqlFileName)
		{
			int iCommand = -1;
			int iPos = -1;
			bool bTo215 = false;
			bool bResult = false;
			// With no App the flag is recorded as true, but the finally block still writes it to
			// m_App.Config, so this method needs an App.
			bool bPrevDisableSqlParameterParsing = (m_App == null) ? true : m_App.Config.DisableSqlParameterParsing;

			try
			{
				if (sr != null)
				{
					bTo215 = DisableFullTextChangeTracking();
					iCommand = CommandTimeout;
					// Each script statement gets 300 seconds instead of the normal timeout; the
					// finally block restores the old value.
					CommandTimeout = 300;

					string sDone = string.Empty;
					string sRead;
					bool bInsideStringLiteral = false;
					bool bInsideBeginEnd = false;
					while ((sRead = sr.ReadLine()) != null)
					{
						// Progress reports the stream's byte position, and only for the outermost
						// file.
						if (m_iProcessSqlRecursionDepth == 0 && OnProcessSqlProgress != null && sr.BaseStream != null)
						{
							int newpos = (int)sr.BaseStream.Position;
							if (newpos != iPos)
							{
								iPos = newpos;
								OnProcessSqlProgress(newpos, "ProcessSqlStream");
							}
						}

						sRead = sRead.Trim();
						int iMemoPos = -1;
						int iMemo215Pos = -1;
						//if the line starts with #include, do nested call for that file.
						if (sRead.Length > 7 && string.Compare(sRead.Substring(0, 8), "#include", true) == 0)
						{
							// For example, #include "extra.sql" runs extra.sql from the SQL
							// directory, then discards the line and any partial statement
							// collected so far.
							string sIncludeName = sRead.Substring(8).Trim();
							if (sIncludeName.StartsWith("\""))
							{
								// Surrounding double quotes are optional and are removed.
								sIncludeName = sIncludeName.Substring(1);
							}
							if (sIncludeName.EndsWith("\""))
							{
								sIncludeName = sIncludeName.Substring(0, sIncludeName.Length - 1);
							}

							if (sIncludeName.Length > 0)
							{
								m_iProcessSqlRecursionDepth++;
								ProcessSqlFile(sIncludeName.Trim());
								m_iProcessSqlRecursionDepth--;
							}
							sRead = string.Empty;
							sDone = string.Empty;
						}
						if (string.Compare(sRead, "BEGIN", true) == 0)
						{
							bInsideBeginEnd = true;
							// Parsing stays off after the block ends; it is restored only when the
							// whole stream finishes.
							m_App.Config.DisableSqlParameterParsing = true;
						}
						if (sRead == "/")
						{
							bInsideBeginEnd = false;
							sRead = string.Empty;
						}

						bInsideStringLiteral = InsideStringLiteral(ref sRead, bInsideStringLiteral);

						// Inside a block, lines keep their line breaks; outside, they are joined
						// with single spaces.
						sDone = (sDone + (bInsideBeginEnd ? Environment.NewLine : " ") + sRead).Trim();

						if (bInsideBeginEnd == false && !bInsideStringLiteral && sDone.EndsWith(";"))
						{
							sDone = sDone.Substring(0, sDone.Length - 1);

							iMemoPos = sDone.IndexOf(".MEMO=");
							iMemo215Pos = sDone.IndexOf(".SESSION_MEMO=");
							// A memo assignment is recognised only when ".MEMO=" lies within the
							// first 32 characters, or ".SESSION_MEMO=" within the first 64. The
							// value is decoded by DecMemoVal, so "ABC.MEMO=a%SC%b" sets the memo
							// of item ABC to "a;b".
							if (iMemoPos > 0 && iMemoPos <= 32)
							{
								string sMemoInfo = m_App.Item.SetItemMemo(sDone.Substring(0, iMemoPos),
									DecMemoVal(sDone.Substring(iMemoPos + 6)))
									? "been set successfully" : "not been set";
								Trace.WriteLine("Memo for ItemKey " + sDone.Substring(0, iMemoPos) + " has " + sMemoInfo + ".");
							}
							else if (iMemo215Pos > 0 && iMemo215Pos <= 64)
							{
								m_App.Config.SetGlobalMemo(sDone.Substring(0, iMemo215Pos),
										DecMemoVal(sDone.Substring(iMemo215Pos + 14)), false);
								Trace.WriteLine("Processed sessionmemo for ItemKey " + sDone.Substring(0, iMemo215Pos) + ".");
							}
							else if (sDone.ToUpper().IndexOf("DROP Db.Index") > -1 || sDone.ToUpper().IndexOf("CREATE Db.Index") > -1 || sDone.ToUpper().IndexOf("DROP TABLE") > -1)
							{
								Trace.WriteLine("Invalid SQL : " + sDone);
							}
							else
							{
								if (DbType == DbProvider.SQLSERVER && sDone.Trim().StartsWith("CREATE TABLE ", StringComparison.InvariantCultureIgnoreCase))
								{
									// Make PK NONCLUSTERED For improved performance (especially AUDIT_DETAILS).
									int iPos2 = sDone.IndexOf("PRIMARY KEY", StringComparison.InvariantCultureIgnoreCase);
									if (iPos2 > 0 && sDone.IndexOf("PRIMARY KEY NONCLUSTERED", StringComparison.InvariantCultureIgnoreCase) < 0)
									{
										sDone = sDone.Substring(0, iPos2) + "PRIMARY KEY NONCLUSTERED" + sDone.Substring(iPos2 + "PRIMARY KEY".Length);
									}
								}

								int iChg = 0;
								// COMMIT lines are skipped except on Oracle; iChg stays 0, so they
								// are not logged as failures.
								if (!sDone.StartsWith("COMMIT", StringComparison.InvariantCultureIgnoreCase) || DbType == DbProvider.ORACLE)
								{
									iChg = SqlExec(sDone);
								}
								// A statement is logged when it failed (SqlExec returned -1) while
								// exception tracing is on, and every statement is logged while
								// profiling.
								if ((TraceSqlExecExceptions && iChg < 0) || m_App != null && m_App.Config.IsProfiling)
								{
									Trace.WriteLine((sSqlFileName + " ").TrimStart() + "Statement: " + sDone + " affected " + iChg.ToString() + " rows.");
								}
							}
							sDone = string.Empty;
						}

					}
					bResult = true;
				}
			}
			catch (Exception e)
			{
				Trace.Write(e);
			}
			finally
			{
				if (bTo215)
				{
					EnableFullTextChangeTracking();
				}
				if (iCommand != -1)
				{
					if (CommandTimeout != iCommand)
					{
						CommandTimeout = iCommand;
					}
				}
				m_App.Config.DisableSqlParameterParsing = bPrevDisableSqlParameterParsing;
			}
			return bResult;
		}

		/// <summary>
		/// Tracks single-quote state across lines, flipping at each quote, so a doubled quote ''
		/// flips twice and leaves the state unchanged. Outside a literal, two consecutive '-' cut
		/// the line just before the first of them: "X = 1 -- note" becomes "X = 1 ". The returned
		/// state carries into the next line.
		/// </summary>
		private bool InsideStringLiteral(ref string sReadLine, bool bInsideStringLiteral)
		{
			int iMinusSigns = 0;
			for (int i = 0; i < sReadLine.Length; i++)
			{
				char c = sReadLine[i];
				if (c == '\'')
				{
					bInsideStringLiteral = !bInsideStringLiteral;
				}
				// Ignore anything within -- comment, except ' i comment... must be treated....
				if (!bInsideStringLiteral && c == '-')
				{
					iMinusSigns++;
					if (iMinusSigns == 2)
					{
						sReadLine = sReadLine.Substring(0, i - 1); // Cut the comment
						break;
					}
				}
				else
				{
					iMinusSigns = 0;
				}
			}
			return bInsideStringLiteral;
		}

		/// <summary>
		/// Decodes %SC% to ';', %CR% to CR and %LF% to LF, so "a%CR%%LF%b" becomes "a", CR LF, "b".
		/// </summary>
		private static string DecMemoVal(string sSource)
		{
			var sb = new StringBuilder(sSource);
			sb.Replace("%SC%", ";");
			sb.Replace("%CR%", "\r");
			sb.Replace("%LF%", "\n");
			return (sb.ToString());
		}

		/// <summary>
		/// Numeric results of UpgradeDbVersion. It also returns 1 when the upgrade singleton cannot
		/// be acquired.
		/// </summary>
		private enum UpgradeDbResult
		{
			UPGRADE_FAIL = -1,
			UPGRADE_SUCCESS = 0,
			ALREADY_UPGRADED = 1,
		}

		/// <summary>
		/// Runs pending upgrade scripts under the DbUpgrade Singleton; if Acquire(15) fails, 1 is
		/// returned. When the database is already up to date, it migrates user-profile values and
		/// returns 1. Otherwise it runs every DornenoD* and DORRITIA20* file whose target version
		/// is newer, in list order. It then cleans unused strings, migrates profiles and stores the
		/// last successful target version in GLOBAL_VAR. Returns 0 when at least one file
		/// succeeded, and -1 when none did or an exception occurred.
		/// </summary>
		public int UpgradeDbVersion()
		{
			string sLastTargetVersion = string.Empty;
			using (var sng = new Singleton(m_App, SingletonTask.DbUpgrade))
			{
				if (!sng.Acquire(15))
				{
					return 1;
				}
				try
				{
					string sCurrentDatabaseVersion = CurrentDatabaseVersion;

					// A database at version 001.014 or older that already has IT_SEQUENCE is
					// treated as 001.015.
					if (String.Compare(sCurrentDatabaseVersion, "001.014") <= 0 && ItemColumnExists("IT_SEQUENCE"))
					{
						sCurrentDatabaseVersion = "001.015";
					}
					string sTargetDatabaseVersion = TargetDatabaseVersion;
					if (DornenoGlobal.DatabaseVersionIsUpToDate(sCurrentDatabaseVersion, sTargetDatabaseVersion))
					{
						ConvertUserProfileUserValues();
						// ALREADY UPGRADED
						return ((int)UpgradeDbResult.ALREADY_UPGRADED);
					}

					// The %1 and %2 placeholders of the status text receive the display forms of
					// the current and target versions.
					m_App.Item.Status = m_App.LoadString("BACKGROUNDSERVICE_UPGRADEDB_STATUS")
											.Replace("%1", DornenoGlobal.FormatDatabaseVersionForDisplay(sCurrentDatabaseVersion))
											.Replace("%2", DornenoGlobal.FormatDatabaseVersionForDisplay(sTargetDatabaseVersion));
					Trace.WriteLine(m_App.Item.Status);

					m_App.Item.SetProgress(0);

					// Failures of individual upgrade statements are not traced while the scripts
					// run; the finally block switches tracing back on.
					TraceSqlExecExceptions = false;

					bool bTo215 = DisableFullTextChangeTracking();

					// Avoid parsing SQL params in Evdabexxxx sql-scripts. (Nothing to parse)
					bool bPrevDisableSqlParameterParsing = m_App.Config.DisableSqlParameterParsing;
					if (DbType == DbProvider.ORACLE || DbType == DbProvider.ORACLEDA)
					{
						m_App.Config.DisableSqlParameterParsing = true;
					}

					// Process SQL upgrade scripts, but skip SQL scripts with target versions newer than the DLL version.
					List<string> lSqlUpgradeFiles = new List<string>(GetSqlUpgradeFiles(ALL_SQL_FILE_WILDCARD));
					// Each list is already sorted by name, and the DORRITIA files are appended
					// after the DornenoD files, so all DornenoD files run first.
					lSqlUpgradeFiles.AddRange(GetSqlUpgradeFiles(DORRITIA_SQL_FILE_WILDCARD));
					string[] asSqlUpgradeFiles = lSqlUpgradeFiles.ToArray();
					int iFirstFile = -1; // Index (of first processed file) used for computing progress percent;
					for (int iFile = 0; iFile < asSqlUpgradeFiles.Length; iFile++)
					{
						ProcessUpgradeSqlFile(ref sLastTargetVersion, sng, sCurrentDatabaseVersion, asSqlUpgradeFiles, ref iFirstFile, iFile);
					}

					m_App.Config.DisableSqlParameterParsing = bPrevDisableSqlParameterParsing;

					CleanDornenoStringNullDescriptions();

					ConvertUserProfileUserValues();

					// Set new DB version after all upgrade scripts are processed:
					if (sLastTargetVersion.Length > 0)
					{
						// Only the version of the last file that succeeded is stored; a file that
						// fails does not stop the later ones.
						Trace.WriteLine(String.Format("Set database version to {0} after upgrade.", sLastTargetVersion));
						SqlExec("UPDATE GLOBAL_VAR SET SESSION_VALUE=" +
								SqlEncode(sLastTargetVersion) +
								" WHERE SESSION_VARIABLE='DECOSDB_VERSION'");
					}

					m_App.Item.SetProgress(100);

					if (bTo215)
					{
						EnableFullTextChangeTracking();
					}
					// UPGRADE SUCCESS
				}
				catch (Exception e)
				{
					Trace.Write(e);
					return ((int)UpgradeDbResult.UPGRADE_FAIL);
				}
				finally
				{
					TraceSqlExecExceptions = true;
				}
			}
			return (sLastTargetVersion.Length > 0) ? (int)UpgradeDbResult.UPGRADE_SUCCESS : (int)UpgradeDbResult.UPGRADE_FAIL;
		}

		/// <summary>
		/// Refreshes the singleton and skips files whose target is not newer than the current
		/// version. Progress is measured from the first file actually run. With 10 files and the
		/// first pending file at index 4, file 7 reports 100*(7-4)/(10-4) = 50. A successful file
		/// becomes the last target version and is added to the version list.
		/// </summary>
		private void ProcessUpgradeSqlFile(ref string sLastTargetVersion, Singleton sng, string sCurrentDatabaseVersion, string[] asSqlUpgradeFiles, ref int iFirstFile, int iFile)
		{
			sng.Update(); // Update file activity flag.
			string sUpgradeFile = asSqlUpgradeFiles[iFile];
			string sSqlFileTargetVersion = SqlFileTargetVersion(sUpgradeFile, string.Empty);
			if (!DornenoGlobal.DatabaseVersionIsUpToDate(sCurrentDatabaseVersion, sSqlFileTargetVersion))
			{
				if (iFirstFile == -1)
				{
					iFirstFile = iFile;
				}
				// 100 * ([iFile] - [First-index]) / ([Files-Count] - [First count]) percent of the current buildprocess is processed
				m_App.Item.SetProgress(100 * (iFile - iFirstFile) / (asSqlUpgradeFiles.Length - iFirstFile));
				if (ProcessSqlFile(sUpgradeFile))
				{
					sLastTargetVersion = sSqlFileTargetVersion;
					UpdateDbVersionList(sLastTargetVersion);
				}
				else
				{
					Trace.WriteLine("Failed to process " + sUpgradeFile);
				}
			}
		}

		/// <summary>
		/// Migrates user-profile values once the link table exists. The migration object decides
		/// whether migration is still needed, and errors are only traced.
		/// </summary>
		private void ConvertUserProfileUserValues()
		{
			try
			{
				if (VerifyUserProfileUserTable())
				{
					UserProfileUserMigration upum = new UserProfileUserMigration(m_App);
					if (upum.NeedsMigration())
					{
						upum.MigrateLinkedUserProfileValues();
					}
					else
					{
						Trace.WriteLine("UserProfileUserMigration: Already done.");
					}
				}
			}
			catch (Exception e)
			{
				Trace.Write(e);
			}
		}

		///<summary>
		/// Verify that USERPROFILE_USER table exists. If it can't be created, return false
		/// to skip USER profile feature.
		///</summary>
		public bool VerifyUserProfileUserTable()
		{
			// Creates the link table with a two-column primary key and one index per column. The
			// statement results are ignored; the final existence check decides the answer.
			try
			{
				if (!TableExists("USERPROFILE_USER"))
				{
					Trace.WriteLine("UserProfileUserMigration: USERPROFILE_USER table does not exist, attempting to create it.");
					SqlExec("CREATE TABLE USERPROFILE_USER (" +
							  "USERPROFILE_KEY VARCHAR(32)," +
							  "\tUSER_KEY VARCHAR(32)," +
							  "\tPRIMARY KEY (USERPROFILE_KEY, USER_KEY)" +
							")");
					SqlExec("CREATE INDEX USERPROFILE_USER_IDX1 ON USERPROFILE_USER(USERPROFILE_KEY)");
					SqlExec("CREATE INDEX USERPROFILE_USER_IDX2 ON USERPROFILE_USER(USER_KEY)");

					return TableExists("USERPROFILE_USER");
				}
				return true;
			}
			catch (Exception e)
			{
				Trace.Write(e);
			}
			return false;
		}

		/// <summary>
		/// Cleans the unused DORNENO_STRING records with NULL description and then drops
		/// and recreates the table to free up unused space.
		/// This aborts if it can't copy records to a temporary table.
		/// </summary>
		private void CleanDornenoStringNullDescriptions()
		{
			// Raises the timeout to 600 seconds and turns parameter parsing off for the duration.
			// First, strings used by fields shown in lists or forms get a non-NULL description.
			// Then it counts non-fixed SINGULAR strings with a 32-character key and a NULL
			// description. If any exist, all other rows are copied to DORNENO_STRING_TMP. Only if
			// the copy has rows is the original dropped, the copy renamed and the unique index
			// rebuilt. Other providers do nothing.
			int timeout = CommandTimeout;
			CommandTimeout = 600;
			bool bPrevDisableSqlParameterParsing = m_App.Config.DisableSqlParameterParsing;
			m_App.Config.DisableSqlParameterParsing = true;

			try
			{
				string cleanUpStringsSql = null;
				string countEmptyStringsSql = "SELECT COUNT(*) FROM DORNENO_STRING WHERE DESCRIPTION IS NULL AND STRING_TYPE='SINGULAR' AND FIXED='0' AND LENGTH(STRING_KEY)=32";
				switch (DbType)
				{
					case DbProvider.ORACLE:
						// Oracle gets a single space, because Oracle stores an empty string as
						// NULL.
						cleanUpStringsSql = "UPDATE DORNENO_STRING SET DESCRIPTION = COALESCE(DESCRIPTION,' ') " +
								"WHERE STRING_KEY IN (SELECT DISTINCT S.STRING_KEY FROM DORNENO_STRING S, ITEMFIELD F " +
								"WHERE (F.SHOW_IN_LIST='1' OR F.SHOW_IN_FORM='1') AND S.STRING_KEY=F.STRING_KEY " +
								"AND S.DESCRIPTION IS NULL)";
						break;
					case DbProvider.SQLSERVER:
						cleanUpStringsSql = "UPDATE S SET DESCRIPTION='' FROM ITEMFIELD F, DORNENO_STRING S " +
								"WHERE (F.SHOW_IN_LIST='1' OR F.SHOW_IN_FORM='1') AND S.STRING_KEY = F.STRING_KEY " +
								"AND S.DESCRIPTION IS NULL";
						// SQL Server's length function is LEN, so the count query is changed to
						// match.
						countEmptyStringsSql = countEmptyStringsSql.Replace(" LENGTH(", " LEN(");
						break;
					case DbProvider.MYSQL:
						cleanUpStringsSql = "UPDATE DORNENO_STRING S JOIN ITEMFIELD F ON (F.SHOW_IN_LIST='1' OR F.SHOW_IN_FORM='1') AND S.STRING_KEY = F.STRING_KEY AND S.DESCRIPTION IS NULL SET S.DESCRIPTION = ''";
						break;
				}
				if (cleanUpStringsSql != null)
				{
					m_App.DataConn.SqlExec(cleanUpStringsSql);

					if (DbType == DbProvider.ORACLE)
					{
						m_App.DataConn.SqlExec("COMMIT");
					}

					int iEmptyCount = SqlFirstNum(countEmptyStringsSql);
					Trace.WriteLine(String.Format("Found {0} unused DORNENO_STRING record(s) with NULL descriptions.", iEmptyCount));

					if (iEmptyCount > 0)
					{
						// An existing DORNENO_STRING_TMP is dropped first, because each copy
						// statement creates the table itself.
						if (TableExists("DORNENO_STRING_TMP"))
						{
							Trace.WriteLine("Dropping existing table DORNENO_STRING_TMP");
							SqlExec("DROP TABLE DORNENO_STRING_TMP");
						}

						string copyToTmpTableSql = null;
						string renameTmpTableSql = null;
						string recreateIndexSql = "CREATE UNIQUE INDEX DORNENO_STRING_IDX1 ON DORNENO_STRING(STRING_KEY, LANGUAGE_CODE, STRING_TYPE)";
						switch (DbType)
						{
							case DbProvider.ORACLE:
								copyToTmpTableSql = "CREATE TABLE DORNENO_STRING_TMP UNRECOVERABLE AS " +
															"SELECT * FROM DORNENO_STRING " +
															"WHERE DESCRIPTION IS NOT NULL " +
															"OR FIXED='1' " +
															"OR STRING_TYPE<>'SINGULAR' " +
															"OR LENGTH(STRING_KEY) < 32";
								renameTmpTableSql = "RENAME DORNENO_STRING_TMP TO DORNENO_STRING";
								recreateIndexSql += " UNRECOVERABLE";
								break;
							case DbProvider.SQLSERVER:
								// SQL Server uses LEN instead of LENGTH
								copyToTmpTableSql = ("SELECT * INTO DORNENO_STRING_TMP FROM DORNENO_STRING" +
															" WHERE DESCRIPTION IS NOT NULL" +
															" OR FIXED='1'" +
															" OR STRING_TYPE<>'SINGULAR'" +
															" OR LENGTH(STRING_KEY) < 32").Replace(" LENGTH(", " LEN(");
								renameTmpTableSql = "sp_rename 'DORNENO_STRING_TMP' , 'DORNENO_STRING'";
								break;
							case DbProvider.MYSQL:
								copyToTmpTableSql = "CREATE TABLE DORNENO_STRING_TMP ENGINE=MyISAM AS " +
															"SELECT * FROM DORNENO_STRING " +
															"WHERE DESCRIPTION IS NOT NULL " +
															"OR FIXED='1' " +
															"OR STRING_TYPE<>'SINGULAR' " +
															"OR LENGTH(STRING_KEY) < 32";
								renameTmpTableSql = "RENAME TABLE DORNENO_STRING_TMP TO DORNENO_STRING";
								break;
						}

						SqlExec(copyToTmpTableSql);

						// The copy's row count is the only check before the DROP; when zero rows
						// were copied, the original table is kept.
						int iCopiedCount = SqlFirstNum("SELECT COUNT(*) FROM DORNENO_STRING_TMP");
						if (iCopiedCount > 0)
						{
							Trace.WriteLine(String.Format("Copied {0} records to DORNENO_STRING_TMP", iCopiedCount));

							SqlExec("DROP TABLE DORNENO_STRING");
							Trace.WriteLine("Dropped old DORNENO_STRING table");

							SqlExec(renameTmpTableSql);
							Trace.WriteLine("Renamed DORNENO_STRING_TMP to DORNENO_STRING");

							// The copy carries only data, so the unique index is created again on
							// the renamed table; on Oracle it is built UNRECOVERABLE like the
							// copy.
							SqlExec(recreateIndexSql);
							Trace.WriteLine("Recreated DORNENO_STRING_IDX1 index");
						}
						else
						{
							Trace.WriteLine("Failed to copy records to DORNENO_STRING_TMP");
						}
					}
					else
					{
						Trace.WriteLine("Not necessary to clean the DORNENO_STRING table.");
					}
				}
			}
			catch (Exception e)
			{
				Trace.Write(e);
			}
			// Restored after the try block, so an exception inside it still restores both
			// settings.
			CommandTimeout = timeout;
			m_App.Config.DisableSqlParameterParsing = bPrevDisableSqlParameterParsing;
		}

		/// <summary>
		/// Returns full paths for SQLfiles in the sql dir matching the sqlfile wildcard.
		/// </summary>
		/// <param name="sSqlFileWildcard"></param>
		/// <returns></returns>
		private string[] GetSqlUpgradeFiles(string sSqlFileWildcard)
		{
			// Lists the matching files in the SQL directory (trailing '\\' removed) and keeps
			// those the DLL version allows, sorted by name.
			return (SortedValidSqlUpgradeFiles(
				Directory.GetFiles(m_App.Config.SQLDirPath.TrimEnd('\\'), sSqlFileWildcard),
				m_App.Config.DllVersion));
		}

		/// <summary>
		/// Keeps files whose name yields a target version; for 20xx targets, the version must also
		/// be no later than the one derived from the DLL. The result is sorted with List.Sort's
		/// default string ordering.
		/// </summary>
		public static string[] SortedValidSqlUpgradeFiles(string[] asSqlFiles, string sDllVersion)
		{
			// Calculate current database version from DLL version
			string sCurrentDbVersion = DbVersionFromDllVersion(sDllVersion);

			// Pick SQL files to apply now, ie. those with target version not later than that of the DLL
			List<string> lSqlFilesNow = new List<string>();
			foreach (string sFile in asSqlFiles)
			{
				string sSqlFileTargetVersion = SqlFileTargetVersion(sFile, string.Empty);
				if (IncludeSqlUpgradeFileForOlderOrSameVersion(sCurrentDbVersion, sSqlFileTargetVersion))
				{
					lSqlFilesNow.Add(sFile);
				}
			}

			// Sort files by name
			lSqlFilesNow.Sort();

			return (lSqlFilesNow.ToArray());
		}

		/// <summary>
		/// For example, with DLL version "2024.03.631": target "6.2.001" is kept, target
		/// "2024.05.100" is dropped, and an empty target is dropped.
		/// </summary>
		public static bool IncludeSqlUpgradeFileForOlderOrSameVersion(string sDbVersionFromDllVersion, string sSqlFileTargetVersion)
		{
			return ((sSqlFileTargetVersion.Length > 0) &&
					// Disregard SQL files with 20xx target version greater than that of the DLL
					(!sSqlFileTargetVersion.StartsWith("20") || (String.Compare(sSqlFileTargetVersion, sDbVersionFromDllVersion) <= 0)));
		}

		/// <summary>
		/// Only 20xx versions are adjusted. The stored version is first capped at the version
		/// derived from the DLL. Above the fallback it must be confirmed by the list: either it
		/// sorts below the oldest entry of a full 20-entry list, or it starts with a listed prefix.
		/// An unconfirmed version, or one with an empty list, becomes the fallback. Example:
		/// "2024.03.631" with list "2023.11|2024.03" is kept; with list "2023.11" it becomes
		/// "2021.01.630". A DLL version giving no database version caps the result to empty.
		/// </summary>
		public static string GetCurrentDatabaseVersion(string sDbVersion, string sDbVersionList, string sDllVersion)
		{
			// Only apply new-style version (2020.xx.xyz) to DornenoDB_VERSION global var.
			if (sDbVersion.StartsWith("20"))
			{
				// Override with latest version set from DLL file version
				string sDbVersionFromDllVersion = DbVersionFromDllVersion(sDllVersion);
				if (String.Compare(sDbVersion, sDbVersionFromDllVersion) > 0)
				{
					sDbVersion = sDbVersionFromDllVersion;
				}

				if (String.Compare(sDbVersion, DBVERSION_FALLBACK) > 0)
				{
					bool found = false;
					if (!String.IsNullOrEmpty(sDbVersionList)) // Must have value in GLOBAL_VAR
					{
						// Check if last 20 DB versions were upgraded
						string[] asVersions = sDbVersionList.Split(new char[] { '|' });
						Array.Sort(asVersions);

						if (asVersions.Length >= DBVERSION_MAX_LISTITEMS)
						{
							// With a full list, a version older than every entry counts as
							// confirmed, matching the way AddDbVersionToList drops the oldest
							// entries.
							found = (String.Compare(sDbVersion, asVersions[0]) < 0);
						}

						// Search for a listed DB version the current version starts with.
						if (!found)
						{
							foreach (string sVersion in asVersions)
							{
								if (sDbVersion.StartsWith(sVersion))
								{
									found = true;
									break;
								}
							}
						}
					}

					// If not found in list of last 20 versions, assume Wrongly high database version, eg. after
					// migrating database to new upgrade scheme with no backward version check.
					if (!found)
					{
						sDbVersion = DBVERSION_FALLBACK;
					}
				}
			}

			return (sDbVersion);
		}

		/// <summary>
		/// Update GLOBAL_VAR with DB version by appending to a list with last 20 versions
		/// </summary>
		/// <param name="sLastTargetVersion"></param>
		private void UpdateDbVersionList(string sLastTargetVersion)
		{
			if (
					// Only add 2020.09 style versions
					sLastTargetVersion.StartsWith("20") &&
					// Ignore wrongly set versions
					(String.Compare(sLastTargetVersion, DBVERSION_FALLBACK) > 0)
				)
			{
				// The list is read through the app's global variables and saved only when
				// AddDbVersionToList changed it.
				string sDbVersionList = m_App.Config.GetGlobalVar(DECOSDB_VERSIONLIST, true);

				if (AddDbVersionToList(sLastTargetVersion, ref sDbVersionList))
				{
					// Save list to GLOBAL_VAR
					m_App.Config.SetGlobalVar(DECOSDB_VERSIONLIST, sDbVersionList, null, true);
				}
			}
		}

		/// <summary>
		/// Adds the 7-character prefix of the version, for example "2024.03" from "2024.03.631",
		/// unless that text already occurs anywhere in the list. The list is then sorted, and
		/// entries are dropped from the front until 20 remain. The version must have at least 7
		/// characters, or Substring throws. With an empty list, Split yields one empty entry, so
		/// the result is "|2024.03".
		/// </summary>
		public static bool AddDbVersionToList(string sLastTargetVersion, ref string sDbVersionList)
		{
			// Cut to the first 7 characters of the version
			sLastTargetVersion = sLastTargetVersion.Substring(0, DBVERSION_LISTITEM_LENGTH);

			// Add version to list if not already present
			if (sDbVersionList.IndexOf(sLastTargetVersion) < 0)
			{
				List<string> lVersions = new List<string>(sDbVersionList.Split(new char[] { '|' }));
				lVersions.Add(sLastTargetVersion);
				lVersions.Sort();

				// Limit to last 20 versions.
				while (lVersions.Count > DBVERSION_MAX_LISTITEMS)
				{
					lVersions.RemoveAt(0);
				}

				sDbVersionList = String.Join("|", lVersions);
				return (true);
			}
			return (false);
		}

		/// <summary>
		/// Create new style database version (YYYY.MM.NNN) from DLL version.
		/// </summary>
		/// <param name="sDllVersion"></param>
		/// <returns></returns>
		public static string DbVersionFromDllVersion(string sDllVersion)
		{
			// Needs at least three parts and a major version of 2019 or later; otherwise it
			// returns an empty string. A patch of "630" becomes "631" when the major sorts after
			// "2022", and any version at or after "2024.08.6" gets patch "632". Examples:
			// "2023.5.630" gives "2023.05.631", "2024.10.700" gives "2024.10.632", and
			// "2022.1.630" gives "2022.01.630".
			var asDllVersionParts = sDllVersion.Split('.');

			if (asDllVersionParts.Length >= 3 &&
				int.TryParse(asDllVersionParts[0], out var iMajorVersion) &&
				iMajorVersion >= 2019)
			{
				if (asDllVersionParts[2] == "630" && string.Compare(asDllVersionParts[0], "2022") > 0)
				{
					asDllVersionParts[2] = "631";
				}
				if (string.Compare(DbVersionFromVersionParts(asDllVersionParts), "2024.08.6") >= 0)
				{
					asDllVersionParts[2] = "632";
				}
				return DbVersionFromVersionParts(asDllVersionParts);
			}
			return String.Empty;
		}

		/// <summary>
		/// Pad minor version with leading zero, eg '8' => '08'
		/// </summary>
		/// <param name="asDllVersionParts"></param>
		/// <returns></returns>
		private static String DbVersionFromVersionParts(string[] asDllVersionParts)
		{
			// Parts after the third are ignored, so ["2024","3","631","12"] gives "2024.03.631".
			return String.Format("{0}.{1}.{2}",
					asDllVersionParts[0],				//major version (2020)
					asDllVersionParts[1].PadLeft(2, '0'),  //minor version (10)
					asDllVersionParts[2]);											//point suffix (100).
		}

		/// <summary>
		/// Find highest target version number of a sql update file localized in the sql dir.
		/// If found no file, use CurrentDatabaseVersion to never break the upgrade process.
		/// </summary>
		/// <param name="sSqlFileWildcard"></param>
		/// <param name="sCurrentTargetVersion"></param>
		/// <returns></returns>
		private string GetTargetDatabaseVersion(string sSqlFileWildcard, string sCurrentTargetVersion = null)
		{
			// Starts from the current database version and takes the target of the last file in
			// name order, with the current version as the default when the name gives none. With
			// no files it uses sCurrentTargetVersion, if one was given.
			string sVersion = CurrentDatabaseVersion;
			try
			{
				string[] filepath = GetSqlUpgradeFiles(sSqlFileWildcard);
				if (filepath.Length > 0)
				{
					sVersion = SqlFileTargetVersion(filepath[filepath.Length - 1], sVersion);
				}
				else if (sCurrentTargetVersion != null)
				{
					sVersion = sCurrentTargetVersion;
				}
			}
			catch (Exception e)
			{
				Trace.Write(e);
			}
			return sVersion;
		}

		/// <summary>
		/// Parse SQL file path ending with either with EvdaBexxyz-targetversion.sql
		/// or DECOSD-targetversion.sql or DORRITIA20target.sql
		/// </summary>
		/// <param name="sFilePath"></param>
		/// <param name="sDefault"></param>
		/// <returns></returns>
		public static string SqlFileTargetVersion(string sFilePath, string sDefault)
		{
			// Derives a version from the upper-cased file name by its prefix. For example,
			// "DORNENOD6.2.001" gives "6.2.001", and "EVDABEX001.X-1.015" gives "1.015", the text
			// after the last '-'. A result that is not dot-separated digits is traced and replaced
			// by sDefault, and names with no known prefix also get sDefault.
			string sResult = sDefault;
			try
			{
				string sFile = Path.GetFileNameWithoutExtension(sFilePath).ToUpper();

				if (sFile.StartsWith("BELTALIN.") ||
					sFile.StartsWith("DORNENOD6."))
				{
					sResult = sFile.Substring("DORNENOD".Length);
				}
				else if (sFile.StartsWith("EVDABEX001."))
				{
					int iPos = sFile.LastIndexOf('-');
					if (iPos > 0 && iPos < sFile.Length - 1)
					{
						sResult = sFile.Substring(iPos + 1);
					}
				}
				else if (sFile.StartsWith("DORRITIA20")) // Target version is prefixed with "DORRITIA"
				{
					sResult = sFile.Substring(3);    // Suffix is 4+2 numbers (YYYY.MM).
				}

				if (String.Compare(sResult, sDefault) != 0 && !new Regex(@"^\d+(\.\d+)*$").IsMatch(sResult))
				{
					Trace.WriteLine(String.Format("Incorrect database version [{0}] derived from SQL file name [{1}].", sResult, sFile));
					sResult = sDefault;
				}
			}
			catch (Exception e)
			{
				Trace.Write(e);
			}

			return sResult;
		}

		/// <summary>
		/// Find highest target version number of a sql update file localized in the sql dir.
		/// If found be no file, use CurrentDatabaseVersion to prohibit an upgrade process.
		/// </summary>
		public string TargetDatabaseVersion
		{
			get
			{
				// Picks the DornenoD6 family, unless this is an online server other than the JOIN
				// site. If the result is below "6.0.000" it uses BeltaLin instead, and if that is
				// below "5.2.000", EvdaBex001. The DORRITIA call then returns its last file's
				// target, or keeps the earlier result when there are no such files. These are
				// plain string comparisons, so "10.0.000" sorts below "6.0.000".
				string sVersion = CurrentDatabaseVersion;

				// Use new vars only for normal (evdabex) and join online.
				if (!ConfigDornenoOnline.IsDornenoOnlineServer || ConfigDornenoOnline.IsJoinWebsite(m_App))
				{
					sVersion = GetTargetDatabaseVersion(JOIN_SQL_FILE_WILDCARD);
				}
				if (String.Compare(sVersion, "6.0.000") < 0)
				{
					sVersion = GetTargetDatabaseVersion(D52_SQL_FILE_WILDCARD);
				}
				if (String.Compare(sVersion, "5.2.000") < 0)
				{
					sVersion = GetTargetDatabaseVersion(OLD_SQL_FILE_WILDCARD);
				}
				sVersion = GetTargetDatabaseVersion(DORRITIA_SQL_FILE_WILDCARD, sVersion);
				return (sVersion);
			}
		}

		/// <summary>
		/// Reads DECOSDB_VERSION (default "001.005") and the version list from GLOBAL_VAR and
		/// normalises them against the DLL version. Without an App the result is an empty string.
		/// </summary>
		public string CurrentDatabaseVersion
		{
			get
			{
				if (m_App != null)
				{
					string sDbVersion = m_App.Config.GetGlobalVar("DECOSDB_VERSION", "001.005", null, true);
					string sDbVersionList = m_App.Config.GetGlobalVar(DECOSDB_VERSIONLIST, true);
					return (GetCurrentDatabaseVersion(sDbVersion, sDbVersionList, m_App.Config.DllVersion));
				}
				return string.Empty;
			}
		}

		/// <summary>
		/// Locate 'best' indexhint for sql statement.
		/// </summary>
		/// <param name="sCondition"></param>
		/// <param name="sTableAlias"></param>
		/// <param name="defaultHint"></param>
		/// <returns></returns>
		public string FindBestIndexHint(string sCondition, string sTableAlias, Db.Index defaultHint = Db.Index.NONE)
		{
			// Upper-cases the condition and appends '.' to an alias that lacks one. It searches
			// the extra index fields first, then the standard list. A found field maps to a fixed
			// index name; a field found by the extra search with no fixed name maps to "ITEM_IDX"
			// plus the field name. For example, condition "I.SURNAME = 'X'" with alias "I" gives
			// ITEM_IDX9. When nothing is found, the default hint's name is returned, or an empty
			// string.
			string sHint = string.Empty;
			string sIndexHintField = string.Empty;
			try
			{
				if (sTableAlias.Length > 0 && sTableAlias.IndexOf('.') == -1)
				{
					sTableAlias += ".";
				}

				sCondition = sCondition.ConvertNullAndTrim().ToUpper();
				if (sCondition.Length > 0)
				{
					bool bFindExtraIndexField = true;
					// First try with the extra index fields
					sIndexHintField = FindBestIndexHintField(sCondition, sTableAlias, bFindExtraIndexField);
					// If none found, then try with the standard index fields
					if (sIndexHintField.Length <= 0)
					{
						bFindExtraIndexField = false;
						sIndexHintField = FindBestIndexHintField(sCondition, sTableAlias, bFindExtraIndexField);
					}

					if (sIndexHintField.Length > 0)
					{
						sHint = GetFixedFieldIndexHint(sIndexHintField);
						if (sHint.Length == 0 & bFindExtraIndexField)
						{
							// Taken from Server-Setup -> ExtraIndexes
							sHint = "ITEM_IDX" + sIndexHintField;
						}
					}
				}

				if (sHint.Length == 0 && defaultHint != Db.Index.NONE)
				{
					sHint = defaultHint.ToString();
				}
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}
			return sHint;
		}

		/// <summary>
		/// Cached candidate field lists, cleared by InitialiseDatabaseVendorConnection; the extra
		/// list also contains the standard fields.
		/// </summary>
		private string[] m_aExtraIndexFields;
		private string[] m_aStandardIndexFields;

		/// <summary>
		/// Builds and caches the candidate list on first use: the fixed fields, MARK except on
		/// Oracle, and for the extra search the configured ExtraIndexes without duplicates. If the
		/// range check allows an index, fields are tried in list order. An equality wins unless it
		/// compares IT_EXTID with NULL. A date field bounded on both sides wins, and so does a LIKE
		/// whose pattern does not start with '%'. A rejected equality or LIKE ends the search with
		/// no field, instead of trying the next one.
		/// </summary>
		private string FindBestIndexHintField(string sCondition, string sTableAlias, bool bFindExtraIndexField)
		{
			string[] aIndexFields = bFindExtraIndexField ? m_aExtraIndexFields : m_aStandardIndexFields;
			string sField = string.Empty;
			try
			{
				if (aIndexFields == null)
				{
					// The leading '|' produces an empty first entry, which the search skips.
					var list = new List<string>("|IT_SEQUENCE|COMPANY|SUBJECT2|SURNAME|EMAIL1|IT_EXTID".Split('|'));

					if (DbType != Db.DbProvider.ORACLE) // Let Oracle choose Index
					{
						list.Add("MARK");
					}

					if (bFindExtraIndexField && m_App != null)
					{
						// Fetch the configured index field(s)
						aIndexFields = m_App.Config.ExtraIndexes.ToUpper().Split('|');
						foreach (var extraField in aIndexFields)
						{
							if (!list.Contains(extraField)) // prevent duplicates
							{
								list.Add(extraField);
							}
						}
					}
					aIndexFields = list.ToArray();
					if (bFindExtraIndexField)
					{
						m_aExtraIndexFields = aIndexFields;
					}
					else
					{
						m_aStandardIndexFields = aIndexFields;
					}
				}

				if (aIndexFields.Length > 0 && MayUseExtraIndex(sCondition, sTableAlias, aIndexFields))
				{
					foreach (string field in aIndexFields)
					{
						if (field.Length > 0)
						{
							string sIndexField = field.Trim();
							string sFieldName = sTableAlias + sIndexField;
							// The UPPER(x) and ISNULL(x, '') wrappers are removed and double
							// spaces collapsed, so both the "X =" and "X=" forms can be found.
							string sFilter = sCondition.Replace("UPPER(" + sFieldName + ")", sFieldName);
							sFilter = sFilter.Replace("ISNULL(" + sFieldName + ", '')", sFieldName);
							sFilter = sFilter.Replace("  ", " "); // Remove double spaces

							// search for '=' clause
							int iPos = sFilter.IndexOf(sFieldName + " =");
							if (iPos < 0)
							{
								iPos = sFilter.IndexOf(sFieldName + "=");
							}
							if (iPos >= 0)
							{
								if (DisallowedNullValue(ref sFilter, iPos, sIndexField))
								{
									// Skip EXTID null
									break;
								}

								sField = sIndexField;
								// bingo!
								break;
							}

							if (IsExtraIndexDateCondition(sCondition, sIndexField, sTableAlias))
							{
								sField = sIndexField;
								break;
							}

							// Or at least an LIKE clause that does not search with a leading wildcard
							iPos = sFilter.IndexOf(sFieldName + " LIKE");
							if (iPos >= 0)
							{
								// Discard checks with filter with leading wildcard.
								int iFilterStartPos = sFilter.IndexOf('\'', iPos);
								// When the first quote after LIKE is the start of "'%", the
								// pattern begins with a wildcard and the field is rejected.
								int iFilterWildCardStartPos = sFilter.IndexOf("'%", iPos);
								if (iFilterStartPos == iFilterWildCardStartPos)
								{
									break;
								}
								// bingo!
								sField = sIndexField;
								break;
							}
						}
					}
				}
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}
			return sField;
		}

		/// <summary>
		/// Only IT_EXTID is checked. It moves past the '=' and any whitespace, then reports whether
		/// "null" in any case starts there, looking at most 6 characters ahead. So "IT_EXTID =
		/// NULL" is disallowed, while "IT_EXTID = 'NULLX'" is not, because the quote comes first.
		/// </summary>
		internal static bool DisallowedNullValue(ref string sFilter, int iPos, string sField)
		{
			if (sField == "IT_EXTID")
			{
				// search sFilter after index "=", skip whitespaces, and check whether the remaining string starts with "null"
				iPos = sFilter.IndexOf('=', iPos) + 1;
				for (; iPos < sFilter.Length && char.IsWhiteSpace(sFilter[iPos]); iPos++) ;
				int iLen = Math.Min(6, sFilter.Length - iPos);
				return (iPos < sFilter.Length && sFilter.IndexOf("null", iPos, iLen, StringComparison.OrdinalIgnoreCase) == iPos);
			}
			return false;
		}

		/// <summary>
		/// After removing "ITEM_KEY &lt;&gt;" inequalities, a condition with neither '&lt;' nor
		/// '&gt;' allows the index. A condition with both allows it only when some candidate is a
		/// date field bounded on both sides, and one with only '&lt;' or only '&gt;' never does.
		/// </summary>
		private bool MayUseExtraIndex(string sCondition, string sTableAlias, string[] aIndexFields)
		{
			bool bExtraIndexCanBeUsed = false;
			try
			{
				sCondition = sCondition.Replace("UPPER(ITEM_KEY) <>", "");
				sCondition = sCondition.Replace("ITEM_KEY <>", "");
				if (sCondition.IndexOf(">") < 0 && sCondition.IndexOf("<") < 0)
				{
					bExtraIndexCanBeUsed = true;
				}
				else
				{
					if (sCondition.IndexOf(">") >= 0 && sCondition.IndexOf("<") >= 0)
					{
						bExtraIndexCanBeUsed = false;
						foreach (var field in aIndexFields)
						{
							if (IsExtraIndexDateCondition(sCondition, field.Trim().ToUpper(), sTableAlias))
							{
								bExtraIndexCanBeUsed = true;
								break;
							}
						}
					}
				}
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}
			return bExtraIndexCanBeUsed;
		}

		/// <summary>
		/// Applies to date fields only. "alias.FIELD &gt;" and "alias.FIELD &lt;" are replaced with
		/// '~', and the condition is accepted when no other '&lt;' or '&gt;' remains. For example,
		/// "I.DATE1 &gt; X AND I.DATE1 &lt; Y" with alias "I" qualifies.
		/// </summary>
		private bool IsExtraIndexDateCondition(string sCondition, string sField, string sTableAlias)
		{
			bool bIndexField = false;
			try
			{
				if (sTableAlias.Length > 0 && sTableAlias.IndexOf('.') == -1)
				{
					sTableAlias += ".";
				}
				App.FieldType ft = App.ItemFieldType(sField);
				if (ft == App.FieldType.DATE && sCondition.IndexOf(">") >= 0 && sCondition.IndexOf("<") >= 0)
				{
					sCondition = sCondition.Replace(sTableAlias + sField + " >", "~");
					sCondition = sCondition.Replace(sTableAlias + sField + " <", "~");
					if (sCondition.IndexOf(">") < 0 && sCondition.IndexOf("<") < 0 && (sCondition.Split('~').Length == sCondition.Split('~').Length))
					{
						bIndexField = true;
					}
				}
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}
			return bIndexField;
		}

		/// <summary>
		/// Fixed mapping from field to index name. MARK maps only when the provider is not Oracle,
		/// and other fields give an empty string.
		/// </summary>
		public string GetFixedFieldIndexHint(string sFieldName)
		{
			string sResult = string.Empty;
			try
			{
				sFieldName = sFieldName.ConvertNullAndTrim();
				if (sFieldName.Length > 0)
				{
					switch (sFieldName.ToUpper())
					{
						case "COMPANY":
							sResult = "ITEM_IDXCOMPANY";
							break;
						case "IT_SEQUENCE":
							sResult = "ITEM_IDX7";
							break;
						case "EMAIL1":
							sResult = "ITEM_IDX_EMAIL1";
							break;
						case "SUBJECT2":
							sResult = "ITEM_IDX5";
							break;
						case "SURNAME":
							sResult = "ITEM_IDX9";
							break;
						case "IT_ZTC":
							sResult = "ITEM_IDXZ";
							break;
						case "IT_EXTID":
							sResult = "ITEM_IDXEXTID";
							break;
						case "MARK":
							if (DbType != DbProvider.ORACLE)
							{
								sResult = "ITEM_IDXMARKEMAIL";   // MsSql and MySql has its own mixed filtered index and Oracle does not support these...
							}
							break;
					}
				}
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}
			return sResult;
		}

		/// <summary>
		/// Delegates to the vendor object for the three main vendors; other providers get an empty
		/// string.
		/// </summary>
		public string GetFulltextQuery(string sSearch, string sFields, string sFormula,
			string sItemTypes, string sBookListQuery)
		{
			string sSql = string.Empty;
			try
			{
				switch (m_dbProvider)
				{
					case DbProvider.SQLSERVER:
					case DbProvider.MYSQL:
					case DbProvider.ORACLE:
						return m_dbInternalConnObject.GetFulltextQuery(sSearch, sFields, sFormula, sItemTypes, sBookListQuery);
				}
			}
			catch (Exception e)
			{
				Trace.Write(e);
			}
			return sSql;
		}

		/// <summary>
		/// Clears the cached index-field lists and appends the configured connection-string
		/// appendix once, skipping it when its text already occurs. It then creates the vendor
		/// object for m_dbProvider, passing "InitDb" together with the App, this instance and the
		/// connection string. ORACLEDA is turned into ORACLE with the managed-client flag set, so
		/// later provider switches treat it as Oracle. Any other provider, including ODBCDATALINK,
		/// only logs a warning and keeps the previous vendor object.
		/// </summary>
		public void InitialiseDatabaseVendorConnection()
		{
			try
			{
				m_aStandardIndexFields = null;
				m_aExtraIndexFields = null;

				if (m_App != null && !String.IsNullOrEmpty(m_App.Config.ConnectionStringAppendix))
				{
					if (m_sConnectionString.IndexOf(m_App.Config.ConnectionStringAppendix) < 0)
					{
						if (!m_sConnectionString.EndsWith(";"))
						{
							m_sConnectionString += ";";
						}
						// For example, "SERVER=s;" with the appendix ";Encrypt=True;" gives
						// "SERVER=s;Encrypt=True;".
						m_sConnectionString += m_App.Config.ConnectionStringAppendix.Trim(";".ToCharArray()) + ";";
					}
				}

				switch (m_dbProvider)
				{
					case DbProvider.MYSQL:
						m_dbInternalConnObject = (IDornenoDatabaseConnection)DornenoObjectManager.InstantiatePluggableObject(
							typeof(IDornenoDatabaseConnection), typeof(DornenoMySqlConnection),
							"InitDb", new object[] { m_App, this, m_sConnectionString });
						break;
					case DbProvider.SQLSERVER:
						m_dbInternalConnObject = (IDornenoDatabaseConnection)DornenoObjectManager.InstantiatePluggableObject(
							typeof(IDornenoDatabaseConnection), typeof(DornenoSqlServerConnection),
							"InitDb", new object[] { m_App, this, m_sConnectionString });
						break;
					case DbProvider.ORACLE:
						m_dbInternalConnObject = (IDornenoDatabaseConnection)DornenoObjectManager.InstantiatePluggableObject(
							typeof(IDornenoDatabaseConnection), typeof(DornenoOracleConnection),
							"InitDb", new object[] { m_App, this, m_sConnectionString });
						break;
					case DbProvider.ORACLEDA:
						m_dbProvider = DbProvider.ORACLE;
						m_bUsingManageDataAccess = true;
						m_dbInternalConnObject = (IDornenoDatabaseConnection)DornenoObjectManager.InstantiatePluggableObject(
							typeof(IDornenoDatabaseConnection), typeof(DornenoOracleDAConnection),
							"InitDb", new object[] { m_App, this, m_sConnectionString });
						break;
					case DbProvider.MSACCESSODBC:
						m_dbInternalConnObject = (IDornenoDatabaseConnection)DornenoObjectManager.InstantiatePluggableObject(
							typeof(IDornenoDatabaseConnection), typeof(DornenoAccessDataConn),
							"InitDb", new object[] { m_App, this, m_sConnectionString });
						break;
					default:
						Trace.WriteLine(String.Format("dbProvider ({0}) unknown", m_dbProvider.ConvertNullAndTrim()), "WARNING");
						break;
				}
			}
			catch (Exception e)
			{
				Trace.Write(e);
			}
		}

		/// <summary>
		/// Opens a second connection for blob storage with the same credentials. On SQL Server the
		/// database name gets "_blob", and on Oracle the user name does; with Azure or S3 storage
		/// configured the names stay unchanged. MySQL, Access and ODBC throw NotSupportedException.
		/// The new connection is returned whether or not ValidConnection succeeds; the result is
		/// only logged.
		/// </summary>
		public IElsaRio CreateFileStorageDataConn()
		{
			// PostFix is added to the database name to indicate the data connection is delivering blobs for FileStorage purposes.
			string sFileStoragePostFixAppend = FILESTORAGEDBPOSTFIX;
			if (!string.IsNullOrEmpty(m_App.Config.AzureStorageConnectionString) || !string.IsNullOrEmpty(m_App.Config.S3ServiceUrl))
			{
				sFileStoragePostFixAppend = string.Empty; // No postfix needed with https-storage
			}
			IElsaRio dbconn = new DefaultDb();
			switch (DbType)
			{
				case DbProvider.SQLSERVER:
					string sDbName = DatabaseName + sFileStoragePostFixAppend;
					dbconn.InitDb(m_App, this.DbType,
						this.DatabaseServer, sDbName, this.DatabaseUser, this.m_sDecryptedPassword);
					break;
				case DbProvider.ORACLE:
					string sConnectUser = DatabaseUser + sFileStoragePostFixAppend;
					dbconn.InitDb(m_App, this.m_bUsingManageDataAccess ? DbProvider.ORACLEDA : this.DbType,
						this.DatabaseName, sConnectUser, this.m_sDecryptedPassword);
					break;

				// FileStorage is not supported on these platforms.
				case DbProvider.MYSQL:
				case DbProvider.MSACCESSODBC:
				case DbProvider.ODBCDATALINK:
					string sSqlProvider = DbType.ToString() + " is not supported by the FileStorage database connection";
					Trace.Write(sSqlProvider);
					throw new NotSupportedException(sSqlProvider);
				default:
					break;
			}
			Trace.Write("The FileStorage Connection is valid: " + dbconn.ValidConnection().ToString());
			return dbconn;
		}

		/// <summary>
		/// CreateAuditDbConnection
		/// </summary>
		/// <param name="sConnectionString"></param>
		/// <returns></returns>
		public IElsaRio CreateAuditDbConnection(string sConnectionString)
		{
			// Builds a separate connection marked IsAuditDb before InitDb runs, and without an
			// App, so post-initialisation work and ORM sessions are skipped for it. An invalid
			// string or any error returns null.
			try
			{
				ConnectionStringTranslator cst = new ConnectionStringTranslator(sConnectionString);
				if (cst.IsValidConnectionString)
				{
					DefaultDb db = new DefaultDb() { IsAuditDb = true };
					db.InitDb(null, sConnectionString, cst.DbType);
					return db;
				}
			}
			catch (Exception ex)
			{
				Trace.Write(ex);
			}
			return null;
		}

		#region Server Version Control

		public string ServerVersion
		{
			get { return m_dbInternalConnObject.ServerVersion; }
		}

		#endregion Server Version Control

		/// <summary>
		/// All these overloads end in the SqlCommandParam form; an empty parameter array leaves
		/// CmdParams null.
		/// </summary>
		public IDbCommand CreateCommand(string sSql, params CommandParameter[] dbCmdParams)
		{
			return CreateCommand(sSql, Index.NONE, string.Empty, dbCmdParams);
		}

		public IDbCommand CreateCommand(string sSql, Index dbIndex, string sTableAlias, params CommandParameter[] dbCmdParams)
		{
			CommandParameterCollection cmdParams = null;
			if (dbCmdParams != null && dbCmdParams.Length > 0)
			{
				cmdParams = new CommandParameterCollection();
				for (int i = 0; i < dbCmdParams.Length; i++)
				{
					cmdParams.Add(dbCmdParams[i]);
				}
			}
			return (CreateCommand(sSql, dbIndex, sTableAlias, cmdParams));
		}

		public IDbCommand CreateCommand(string sSql, CommandParameterCollection dbCmdParams)
		{
			return CreateCommand(sSql, Index.NONE, string.Empty, dbCmdParams);
		}

		public IDbCommand CreateCommand(string sSql, Index dbIndex, string sTableAlias, CommandParameterCollection dbCmdParams)
		{
			return CreateCommand(new SqlCommandParam { Sql = sSql, IndexHint = dbIndex, TableAlias = sTableAlias, CmdParams = dbCmdParams });
		}

		public string FormatParam(string sParamName)
		{
			// Avoid double @-sign
			if (m_dbInternalConnObject != null && !sParamName.StartsWith(m_dbInternalConnObject.ParameterChar))
			{
				return m_dbInternalConnObject.ParameterChar + sParamName;
			}
			return sParamName;
		}

		public bool AddParamToSqlStatement(ref string sSql, ref CommandParameterCollection CmdParams,
					string sColumnName, string sTableAlias, string sTableName, object oParamValue,
					DbDataType ParamDataType = DbDataType.ftUnknown)
		{
			return AddParamToSqlStatement(ref sSql, ref CmdParams, SqlOp.NONE, sColumnName, sTableAlias, sTableName, oParamValue, ParamDataType);
		}

		/// <summary>
		/// Appends "AND" or "OR", the optional alias with '.', then "COLUMN=" and the formatted
		/// parameter name to the SQL. The value is added to the parameter collection, which is
		/// created when null. The parameter name is the lower-cased column name passed through
		/// FirstUpper, and SqlOp.Equal also emits AND.
		/// </summary>
		public bool AddParamToSqlStatement(ref string sSql, ref CommandParameterCollection CmdParams, SqlOp op, string sColumnName,
					string sTableAlias, string sTableName, object oParamValue, DbDataType ParamDataType = DbDataType.ftUnknown)
		{
			try
			{
				string sParamNameInSql = sColumnName.ToLower().FirstUpper(); //Oracle & Mysql nee citated param names
				if (!sSql.EndsWith(" "))
				{
					sSql += " ";
				}
				switch (op)
				{
					case SqlOp.AND:
					case SqlOp.Equal:
						sSql += "AND ";
						break;
					case SqlOp.OR:
						sSql += "OR ";
						break;
					case SqlOp.NONE:
					default:
						break;
				}
				if (sTableAlias.Length > 0)
				{
					sSql += sTableAlias;
					if (!sTableAlias.EndsWith("."))
					{
						sSql += ".";
					}
				}
				sSql += sColumnName + "=" + FormatParam(sParamNameInSql);
				if (CmdParams == null)
				{
					CmdParams = new CommandParameterCollection();
				}
				CmdParams.Add(sParamNameInSql, oParamValue, ParamDataType, sTableName);
				return true;
			}
			catch (Exception e)
			{
				Trace.Write(e);
			}
			return false;
		}

		/// <summary>
		/// Construction errors are traced and return null.
		/// </summary>
		public virtual Dorneno.DornenoApp.IDornenoBulkInsert CreateBulkInsert()
		{
			try
			{
				return new BulkInsert(this);
			}
			catch (Exception e)
			{
				Trace.Write(e);
			}
			return null;
		}

		/// <summary>
		/// Collection of server messages from last call
		/// </summary>
		public NameValueCollection ServerMessages
		{
			get { return m_dbInternalConnObject.ServerMessages; }
		}

		/// <summary>
		/// Verifies existence of indexes and builds a script to (re)create them if needed
		/// </summary>
		/// <returns>Change script (empty if no changes)</returns>
		public string VerifyIndexes()
		{
			// Walks every Index value that IndexRequired allows and lets VerifyIndex append DROP
			// and CREATE statements for indexes that are missing or have wrong columns. The script
			// is returned, not run.
			StringBuilder sbScriptToBeExecuted = new StringBuilder();
			string sLastTablename = string.Empty;
			DataTable tblIndexes = null;
			foreach (Db.Index idx in Enum.GetValues(typeof(Db.Index)))
			{
				if (IndexRequired(idx))
				{
					VerifyIndex(idx, sbScriptToBeExecuted, ref tblIndexes, ref sLastTablename);
				}
			}
			return sbScriptToBeExecuted.ToString();
		}

		/// <summary>
		/// Acts only on SQL Server, and not for a filtered-unique index without a condition. It
		/// compares the expected comma-separated columns with the index's actual columns. Any
		/// missing column or include column produces a DROP, if the index exists, and a CREATE with
		/// INCLUDE and WHERE clauses, appended to the script. Returns true when statements were
		/// added.
		/// </summary>
		public bool VerifyIndex(Db.Index index, StringBuilder sbScriptToBeExecuted, ref DataTable tblIndexes, ref string sLastTable)
		{
			try
			{
				string sTable, sExpected, sCondition, sIncludeColumns;
				IndexType indexType;
				if (IndexProperties.Get(index, out sTable, out sExpected, out indexType, out sCondition, out sIncludeColumns))
				{
					if (indexType == IndexType.FilteredUnique && String.IsNullOrEmpty(sCondition) || DbType != DbProvider.SQLSERVER)
					{
						return false;
					}
					if (String.Compare(sTable, sLastTable, true) != 0)
					{
						tblIndexes = (TableExists(sTable)) ? GetIndexes(sTable) : null;
					}
					if (tblIndexes != null)
					{
						// Each matching (name, column) row removes its column from the expected
						// set, so any columns left over are missing from the index.
						HashSet<string> setFields = new HashSet<string>(sExpected.Split(',').Select(s => s.Trim()));
						foreach (DataRow drIndex in tblIndexes.Rows)
						{
							string sName = drIndex["NAME"].ConvertNullAndTrim();
							string sField = drIndex["FIELD"].ConvertNullAndTrim().ToUpper();
							if (String.Compare(sName, index.ToString(), true) == 0)
							{
								if (setFields.Contains(sField))
								{
									setFields.Remove(sField);
								}
							}
						}
						if (setFields.Count > 0 || MissingIncludeColumns(sTable, index, sIncludeColumns))
						{
							if (IndexExists(index))
							{
								// MySQL and SQL Server need the table name in DROP INDEX; other
								// syntaxes drop by index name only.
								string sScript = "DROP INDEX " + index.ToString() + ((DbType == DbProvider.MYSQL || DbType == DbProvider.SQLSERVER) ? " ON " + sTable + ";" : ";");
								sbScriptToBeExecuted.AppendLine(sScript);
							}
							// Produces, for example, "CREATE UNIQUE INDEX X ON T(A,B)", or "CREATE
							// INDEX X ON T(A,B)" with a double space when the index is not unique.
							string sSql = String.Format(CREATE_INDEX_FORMAT_STRING, index.ToString(), sTable, sExpected, (indexType == IndexType.Unique) ? "UNIQUE" : "");
							if (m_dbProvider == DbProvider.SQLSERVER)
							{
								if (!String.IsNullOrEmpty(sIncludeColumns))
								{
									sSql += " INCLUDE (" + sIncludeColumns + ")";
								}
								if (indexType == IndexType.FilteredUnique && !String.IsNullOrEmpty(sCondition))
								{
									sSql += " WHERE " + sCondition;
								}

							}
							if (m_dbProvider == DbProvider.ORACLE)
							{
								string[] fields;
								switch (index)
								{
									case Db.Index.ITEM_IDXPARENT: // "ITEM_IDXPARENT" : "PARENT_KEY,UPPER(EMAIL1)"
									case Db.Index.ITEM_IDXCHILD:    // "ITEM_IDXCHILD" : "CHILD_KEY,UPPER(EMAIL1)"
									case Db.Index.ITEM_IDXCHILD2:   // "ITEM_IDXCHILD2" : "UPPER(EMAIL1),CHILD_KEY"
										fields = sExpected.Split(',');
										if (fields.Length > 0)
										{
											sSql = String.Format(CREATE_INDEX_FORMAT_STRING, index.ToString(), sTable,
																"UPPER(" + fields[0] + ")," + fields[1],
																(indexType == IndexType.Unique) ? "UNIQUE" : "");
										}
										break;
									case Db.Index.ITEM_IDXPARENT2:  // "ITEM_IDXPARENT2" : "UPPER(EMAIL1),PARENT_KEY"
										fields = sExpected.Split(',');
										if (fields.Length > 0)
										{
											sSql = String.Format(CREATE_INDEX_FORMAT_STRING, index.ToString(), sTable,
																fields[0] + ",UPPER(" + fields[1] + ")",
																(indexType == IndexType.Unique) ? "UNIQUE" : "");
										}
										break;
								}
							}
							sbScriptToBeExecuted.AppendLine(sSql + ";");
							return true;
						}
					}
				}
			}
			catch (Exception e)
			{
				Trace.Write(e);
			}
			return false;
		}

		/// <summary>
		/// On SQL Server, runs one sys.index_columns query per include column and logs each missing
		/// one as a warning.
		/// </summary>
		private bool MissingIncludeColumns(string sIndexTable, Dorneno.DornenoApp.Db.Index index, string sIncludeColumns)
		{
			if (!String.IsNullOrEmpty(sIncludeColumns) && m_dbProvider == DbProvider.SQLSERVER)
			{
				string[] as_IncludeColumns = sIncludeColumns.Split(',');
				string sIndex = index.ToString();
				int missingColumnCount = 0;
				foreach (string sIncludeColumn in as_IncludeColumns)
				{
					string query = string.Format("SELECT count(*) FROM  sys.indexes i JOIN sys.index_columns ic " +
						"ON ic.object_id = i.object_id and i.index_id = ic.index_id JOIN sys.columns c ON ic.object_id = c.object_id AND ic.column_id = c.column_id " +
						"WHERE OBJECT_NAME(i.[object_id]) = {0} and i.name = {1} and ic.is_included_column = 1 and c.name = {2}", SqlEncode(sIndexTable), SqlEncode(sIndex), SqlEncode(sIncludeColumn.Trim()));
					if (SqlFirstNum(query) == 0)
					{
						missingColumnCount++;
						Trace.WriteLine(String.Format("Index {0} on table {1} is missing include column {2}", sIndex, sIndexTable, sIncludeColumn), "WARNING");
					}
				}
				return (missingColumnCount > 0);
			}
			return false;
		}

		const string CREATE_INDEX_FORMAT_STRING = "CREATE {3} INDEX {0} ON {1}({2})";

		/// <summary>
		/// ITEM_IDX19 is required only with KeepOutdatedCache, BOOKEVENT_IDX40 never, and every
		/// other index always.
		/// </summary>
		private bool IndexRequired(Db.Index index)
		{
			switch (index)
			{
				case Index.ITEM_IDX19:
					return (m_App.Config.KeepOutdatedCache);
				case Index.BOOKEVENT_IDX40:
					return (false);
				default:
					return (true);
			}
		}

		/// <summary>
		/// Returns NAME/FIELD rows, one per indexed column, for the table's non-primary indexes.
		/// Access reads the OLE DB schema, and MySQL uses SHOW INDEX while skipping FULLTEXT and
		/// PRIMARY. Oracle reports the expression of function-based indexes with the UPPER("
		/// wrapper removed, so UPPER("EMAIL1") appears as EMAIL1. SQL Server reads the sys views,
		/// and a failed query there gives null instead of an empty table.
		/// </summary>
		private DataTable GetIndexes(string sTableName)
		{
			DataTable tblIndexes = new DataTable("indexes");
			tblIndexes.Columns.Add("NAME", typeof(string));
			tblIndexes.Columns.Add("FIELD", typeof(string));

			IDbConnection dbConn = this.Connection;
			string sSql = string.Empty;

			switch (DbType)
			{
				case DbProvider.MSACCESSODBC:
					dbConn.Open();
					DataTable db = ((OleDbConnection)(object)(dbConn)).GetSchema("indexes");
					// The table name is placed directly, in quotes, into the DataTable filter
					// expression.
					DataRow[] rows = db.Select("primary_key = False AND table_name = '" + sTableName + "'");

					foreach (DataRow row in rows)
					{
						tblIndexes.Rows.Add(new object[] { row["INDEX_NAME"], row["COLUMN_NAME"] });
					}
					dbConn.Close();
					dbConn.Dispose();
					break;
				case DbProvider.MYSQL:
					DataTable dbIndex = GetDataTable("SHOW INDEX FROM " + sTableName, Index.NONE, "indexes");
					if (dbIndex != null)
					{
						foreach (DataRow row in dbIndex.Rows)
						{
							if (row["index_type"].ConvertNullAndTrim() != "FULLTEXT" && row["key_name"].ConvertNullAndTrim() != "PRIMARY")
							{
								tblIndexes.Rows.Add(new object[] { row["KEY_NAME"], row["COLUMN_NAME"] });
							}
						}
					}
					break;
				case DbProvider.ORACLE:

					sSql = string.Format("SELECT I.INDEX_NAME AS NAME, E.COLUMN_EXPRESSION AS FUNCTIONFIELD, I.COLUMN_NAME AS FIELD FROM USER_IND_COLUMNS I LEFT OUTER JOIN USER_IND_EXPRESSIONS E ON I.INDEX_NAME = E.INDEX_NAME AND I.COLUMN_POSITION = E.COLUMN_POSITION WHERE I.TABLE_NAME = {0}", SqlEncode(sTableName));
					DataTable dbDataAgType = GetDataTable(sSql, Index.NONE, "indexes");

					if (dbDataAgType != null)
					{
						foreach (DataRow row in dbDataAgType.Rows)
						{
							string sName = row["NAME"].ConvertNullAndTrim();
							string sFunctionField = row["FUNCTIONFIELD"].ConvertNullAndTrim();
							string sField = row["FIELD"].ConvertNullAndTrim();

							if (sFunctionField.Length > 0)
							{
								sField = sFunctionField.Replace("UPPER(\"", "").Replace("\")", "");
							}

							tblIndexes.Rows.Add(new object[] { sName, sField });
						}
					}
					break;

				case DbProvider.SQLSERVER:
					sSql = string.Format(@"SELECT  sys.indexes.name as NAME, sys.columns.name as FIELD
FROM sys.tables, sys.indexes, sys.index_columns, sys.columns 
WHERE (sys.tables.object_id = sys.indexes.object_id AND sys.tables.object_id = sys.index_columns.object_id AND sys.tables.object_id = sys.columns.object_id
AND sys.indexes.index_id = sys.index_columns.index_id AND sys.index_columns.column_id = sys.columns.column_id) 
AND sys.tables.name = {0} AND is_primary_key = 0"
, SqlEncode(sTableName));
					tblIndexes = GetDataTable(sSql, Index.NONE, "indexes");
					break;
			}

			return (tblIndexes);
		}

		/// <summary>
		/// Check existence of an Index in the database. 
		/// </summary>
		/// <param name="idx"></param>
		/// <returns></returns>
		public bool IndexExists(Db.Index idx)
		{
			return IndexExists(idx.ToString());
		}

		/// <summary>
		/// Check existence of an Index in the database. 
		/// </summary>
		/// <param name="sIndexName"></param>
		/// <param name="bDontCache"></param>
		/// <returns></returns>
		public bool IndexExists(string sIndexName, bool bDontCache = false)
		{
			// The table is the text before the first '_' of the index name, so ITEM_IDX7 is looked
			// up on ITEM. The answer is cached process-wide under "DATABASENAME.INDEX" unless
			// bDontCache is set. Audit connections report false for any index without "AUDIT" in
			// its name, and a name without '_' reports false.
			try
			{
				if (IsAuditDb && sIndexName.IndexOf("AUDIT", StringComparison.OrdinalIgnoreCase) < 0)
				{
					return false; // No need check this all ways...
				}

				sIndexName = sIndexName.ToUpper();

				string sKey = DatabaseName + "." + sIndexName;

				bool bExists;

				if (bDontCache || !m_dicIndexExistsCache.TryGetValue(sKey, out bExists))
				{
					bExists = false;

					int iPos = sIndexName.IndexOf('_');
					if (iPos > 0)
					{
						string sTableName = sIndexName.Substring(0, iPos);
						using (DataTable dt = GetIndexes(sTableName))
						{
							bExists = (dt.Select("NAME=" + SqlEncode(sIndexName)).Length != 0);
						}
					}
					if (!bDontCache)
					{
						m_dicIndexExistsCache.TryAdd(sKey, bExists);
					}
				}
				return bExists;
			}
			catch (Exception e)
			{
				Trace.Write(e);
			}
			return false;
		}

		/// <summary>
		/// MockIndexExists writes keys of '.' plus the name, which is the key IndexExists uses when
		/// DatabaseName is empty; the name must already be in upper case to be found.
		/// </summary>
		private static ConcurrentDictionary<string, bool> m_dicIndexExistsCache = new ConcurrentDictionary<string, bool>();

		internal static void MockIndexExists(string sIndexName, bool bIndexExists)
		{
			string sKey = "." + sIndexName;
			m_dicIndexExistsCache[sKey] = bIndexExists;
		}

		/// <summary>
		/// Produces "CAST(field AS type) AS field " from the ITEM field type. Text uses the
		/// database type and size, so a VARCHAR column of size 100 gives "CAST(F AS VARCHAR(100))
		/// AS F ". Memo uses CHAR, numeric DECIMAL, and date DATE on Oracle or DATETIME elsewhere.
		/// Other types give an empty string.
		/// </summary>
		public string CastAsItemFieldType(string sField)
		{
			string sCast = string.Empty;
			try
			{
				App.FieldType ft = App.ItemFieldType(sField);
				string sSql = "CAST(%FIELD% AS %TYPE%) AS %FIELD% ";
				switch (ft)
				{
					case App.FieldType.TEXT:
						string sType = this.GetColumnDatatypeInDatabase("ITEM", sField) + "(" + this.GetColumnSizeInDatabase("ITEM", sField) + ")";
						sCast = sSql.Replace("%TYPE%", sType.ToUpper());
						break;
					case App.FieldType.MEMO:
						sCast = sSql.Replace("%TYPE%", "CHAR");
						break;
					case App.FieldType.NUMERIC:
						sCast = sSql.Replace("%TYPE%", "DECIMAL");
						break;
					case App.FieldType.DATE:
						if (m_App.DataConn.DbType == DbProvider.ORACLE)
						{
							sCast = sSql.Replace("%TYPE%", "DATE");
						}
						else
						{
							sCast = sSql.Replace("%TYPE%", "DATETIME");
						}
						break;
				}
				sCast = sCast.Replace("%FIELD%", sField);
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}
			return sCast;
		}

		#region Plural extra methods.

		/// <summary>
		/// Main statement path: it pre-processes the command and sets the timeout except on MySQL.
		/// It then runs ExecuteNonQuery on a fresh connection that is disposed afterwards; for ODBC
		/// it runs the SQL text on an opened ODBC connection. Returns the affected row count, 0
		/// when pre-processing rejected the command, and -1 after an exception.
		/// PostProcessSqlStatement runs in every case.
		/// </summary>
		public virtual int SqlExec(SqlCommandParam sqlCmd)
		{
			var sqlContext = new SqlCmdContext();
			try
			{
				int iAffectedRows = 0;

				sqlContext = PreProcessSqlStatement(sqlCmd);

				if (sqlContext != null)
				{
					// MySQL commands keep their own timeout setting.
					if (DbType != DbProvider.MYSQL)
					{
						sqlCmd.DbCommand.CommandTimeout = CommandTimeout;
					}

					TraceSqlExecInit(sqlContext.Stopwatch);

					switch (m_dbProvider)
					{
						case DbProvider.MYSQL:
						case DbProvider.SQLSERVER:
						case DbProvider.ORACLE:
						case DbProvider.MSACCESSODBC:
							using (var con = Connection)
							{
								con.TryOpen();
								sqlCmd.DbCommand.Connection = con;
								iAffectedRows = sqlCmd.DbCommand.ExecuteNonQuery();
							}
							break;
						case DbProvider.ODBCDATALINK:	// MySql or other ODBC DataSource
							using (OdbcConnection conn = GetOdbcConnection())
							{
								using (OdbcCommand cmd = new OdbcCommand(sqlCmd.Sql, conn))
								{
									// The ODBC path runs the SQL text, not the prepared command,
									// on its own command object with the instance timeout.
									cmd.CommandTimeout = m_iCommandTimeout;
									iAffectedRows = cmd.ExecuteNonQuery();
								}
							}
							break;
					}
				}
				return iAffectedRows;
			}
			catch (Exception ex)
			{
				// For example, a duplicate-key INSERT whose message contains "CONSTRAINT" is
				// neither traced nor counted, but it still returns -1.
				if (ex.Message.ToUpper().IndexOf("CONSTRAINT") < 0 || !sqlCmd.Sql.ToUpper().StartsWith("INSERT"))
				{
					if (TraceSqlExecExceptions)
					{
						Trace.WriteLine("Exception in SQL Query: " + sqlCmd.Sql);
						Trace.WriteLine(ex);
					}
					m_iSqlExceptions++;
				}
			}
			finally
			{
				PostProcessSqlStatement(sqlCmd.DbCommand, sqlContext);
			}
			return -1;
		}

		public virtual DateTime SqlFirstDate(SqlCommandParam sqlCmd)
		{
			return SqlFirstObject(sqlCmd).ConvertNullToDate();
		}

		public virtual int SqlFirstNum(SqlCommandParam sqlCmd)
		{
			return SqlFirstObject(sqlCmd).ConvertNullToInt32();
		}

		/// <summary>
		/// Fills a DataSet through the vendor's data adapter and returns the first row of the first
		/// table, or null; the row stays attached to its table. ODBC fills a DataTable from the SQL
		/// text. On error the connection-problem flag takes the context's Sleep value. With
		/// ThrowErrorOnTimeOut the exception is rethrown after post-processing.
		/// </summary>
		public virtual DataRow SqlFirstRow(SqlCommandParam sqlCmd)
		{
			var sqlContext = new SqlCmdContext();
			try
			{
				var dtData = new DataTable();

				sqlContext = PreProcessSqlStatement(sqlCmd);

				if (sqlContext != null)
				{
					switch (m_dbProvider)
					{
						case DbProvider.MYSQL:
						case DbProvider.SQLSERVER:
						case DbProvider.ORACLE:
							using (var conn = m_dbInternalConnObject.Connection)
							{
								var dsData = new DataSet();
								sqlCmd.DbCommand.Connection = conn;
								var da = m_dbInternalConnObject.GetDataAdapter(sqlCmd.DbCommand);
								// DbDataAdapter.Fill opens a closed connection itself and closes
								// it again afterwards.
								da.Fill(dsData);
								if (dsData.Tables.Count > 0 && dsData.Tables[0].Rows.Count > 0)
								{
									return dsData.Tables[0].Rows[0];
								}
							}
							break;
						case DbProvider.ODBCDATALINK:
							using (var conn = GetOdbcConnection(false))
							{
								using (var da = new OdbcDataAdapter(sqlCmd.Sql, conn))
								{
									da.Fill(dtData);
								}
							}
							break;
					}

					if (dtData.Rows.Count > 0)
					{
						return (dtData.Rows[0]);
					}
				}
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
				m_bConnectionProblem = sqlContext.Sleep;
				if (m_App.Config.ThrowErrorOnTimeOut)
				{
					throw;
				}
			}
			finally
			{
				PostProcessSqlStatement(sqlCmd.DbCommand, sqlContext);
			}
			return (null);
		}

		public virtual string SqlFirstString(SqlCommandParam sqlCmd)
		{
			return SqlFirstObject(sqlCmd).ConvertNullAndTrim();
		}

		/// <summary>
		/// Fills dsResult through ExecuteSqlQuery after pre-processing; nothing happens when
		/// pre-processing rejects the command. A timeout (SqlException -2, or a message mentioning
		/// "timeout") sets TimeoutOccurred. With ThrowErrorOnTimeOut any error is rethrown, and
		/// PostProcessSqlStatement is then skipped.
		/// </summary>
		public virtual void SqlQuery(DataSet dsResult, string sTableName, SqlCommandParam sqlCmd)
		{
			SqlCmdContext sqlContext = PreProcessSqlStatement(sqlCmd);
			if (sqlContext != null)
			{
				try
				{
					ExecuteSqlQuery(dsResult, sTableName, sqlCmd);
				}
				catch (SqlException ex)
				{
					m_bTimeOut = (ex.Number == -2);
					if (!m_bTimeOut)
					{
						if (DoNotLogNextSqlException)
						{
							DoNotLogNextSqlException = false;
						}
						else
						{
							Trace.WriteLine("Exception in SQL Query: " + sqlCmd.Sql + "; " + ex.Message);
						}
						m_iSqlExceptions++;
					}
					if (m_App.Config.ThrowErrorOnTimeOut)
					{
						throw;
					}
				}
				catch (Exception e)
				{
					Trace.WriteLine("Exception in SQL Query: " + sqlCmd.Sql + "; " + e.Message);
					m_bConnectionProblem = sqlContext.Sleep;
					m_bTimeOut = (e.Message.ToLower().IndexOf("timeout") >= 0);
					m_iSqlExceptions++;
					if (m_App.Config.ThrowErrorOnTimeOut)
					{
						throw;
					}
				}
				PostProcessSqlStatement(sqlCmd.DbCommand, sqlContext);
			}
		}

		/// <summary>
		/// Vendor providers fill dsResult through the vendor object with the start and maximum
		/// record counts; ODBC uses an adapter on the SQL text with this instance's
		/// MissingSchemaAction. Exceptions reach the caller. GetItemDataTableColumns calls this
		/// directly, without pre-processing.
		/// </summary>
		protected virtual void ExecuteSqlQuery(DataSet dsResult, string sTableName, SqlCommandParam sqlCmd)
		{
			if (DbType != DbProvider.MYSQL)
			{
				sqlCmd.DbCommand.CommandTimeout = CommandTimeout;
			}

			switch (m_dbProvider)
			{
				case DbProvider.MYSQL:
				case DbProvider.SQLSERVER:
				case DbProvider.ORACLE:
				case DbProvider.MSACCESSODBC:
					m_dbInternalConnObject.SqlQuery(sqlCmd.DbCommand, dsResult, sTableName, sqlCmd.StartRecord, sqlCmd.MaxRecords);
					break;
				case DbProvider.ODBCDATALINK:
					using (var conn = GetOdbcConnection(false))
					{
						using (OdbcDataAdapter da = new OdbcDataAdapter(sqlCmd.Sql, conn))
						{
							da.SelectCommand.CommandTimeout = m_iCommandTimeout;
							if (da.MissingSchemaAction != MissingSchemaAction)
							{
								da.MissingSchemaAction = MissingSchemaAction;
							}
							// Fill skips the first StartRecord rows; a MaxRecords of 0 returns all
							// the remaining rows.
							da.Fill(dsResult, sqlCmd.StartRecord, sqlCmd.MaxRecords, sTableName);
						}
					}
					break;
			}
		}

		/// <summary>
		/// Builds a text command on a connection from the vendor object. When the enum IndexHint is
		/// set, the hint is added to Sql in place; IndexHintName is not used here. Each parameter
		/// is added through the vendor, and statement caching is set. On error the partly built
		/// command, or null, is returned.
		/// </summary>
		public virtual IDbCommand CreateCommand(SqlCommandParam sqlCmd)
		{
			IDbCommand dbCmd = null;
			try
			{
				dbCmd = m_dbInternalConnObject.Connection.CreateCommand();

				if (sqlCmd.IndexHint != Index.NONE)
				{
					sqlCmd.Sql = AddIndexHint(sqlCmd.Sql, sqlCmd.IndexHint, sqlCmd.TableAlias);
				}

				dbCmd.CommandType = CommandType.Text;
				dbCmd.CommandText = sqlCmd.Sql;
				if (sqlCmd.CmdParams != null && sqlCmd.CmdParams.Count > 0)
				{
					for (int i = 0; i < sqlCmd.CmdParams.Count; i++)
					{
						m_dbInternalConnObject.AddParameter(dbCmd, sqlCmd.CmdParams[i]);
					}
				}
				m_dbInternalConnObject.SetStatementCache(dbCmd, sqlCmd.AddStatementToCache);
			}
			catch (Exception ex)
			{
				Trace.Write(ex);
			}
			return dbCmd;
		}

		public bool OracleDataAccessClientInstalled
		{
			get
			{
				try
				{
					if (m_dbProvider == DbProvider.ORACLE)
					{
						return (DornenoOracleConnection.OracleDataAccessClientInstalled);
					}
				}
				catch (Exception e)
				{
					Trace.WriteLine(e);
				}
				return false;
			}
		}

		/// <summary>
		/// Reads DisableIndexHints from configuration once and caches it as 0 or 1. While the
		/// instance is initialising, or during the read itself, it reports false without caching,
		/// so hints behave as enabled until the value is known.
		/// </summary>
		private bool DisableIndexHints
		{
			get
			{
				if (m_iDisableIndexHints < 0 && !m_bInsideDisableIndexHints && !Initializing)
				{
					m_bInsideDisableIndexHints = true;
					m_iDisableIndexHints = (m_App != null && m_App.Config.DisableIndexHints) ? 1 : 0;
					m_bInsideDisableIndexHints = false;
				}
				return m_iDisableIndexHints > 0;
			}
		}

		public void SetSqlCommandContext(IDataAdapter da, SqlCommandParam sqlCmd)
		{
			m_dbInternalConnObject.SetSqlCommandContext(da, sqlCmd);
		}


		public void ResetSqlExceptions()
		{
			m_iSqlExceptions = 0;
		}
		
		public int SqlExceptions
		{
			get { return m_iSqlExceptions; }
		}

		/// <summary>
		/// The getter returns the cached ORM session for this connection and context, creating it
		/// if needed. The setter stores a session for the current context, and audit connections
		/// ignore it.
		/// </summary>
		public IDbSession Orm
		{
			get
			{
				return GetDbSession();
			}

			set
			{
				if (!IsAuditDb)
				{
					DbContext dbContext = GetDbContext();
					string cacheKey = "dbsession_" + dbContext;

					m_dicDBSession.AddOrUpdate(cacheKey, value,
						(key, existingVal) =>
						{
							return value;
						});
				}
			}
		}

		/// <summary>
		/// Removes and disposes the session only in the SERVICE context, where there is no HTTP
		/// context; web sessions are kept.
		/// </summary>
		public void RemoveSession()
		{
			if (!IsAuditDb)
			{
				DbContext dbContext = GetDbContext();
				if (dbContext == DbContext.SERVICE)
				{
					string cacheKey = GetDbSessionCacheKey(dbContext);
					IDbSession session = null;

					if (m_dicDBSession.TryRemove(cacheKey, out session))
					{
						session.Dispose();
					}
				}
			}
		}

		public bool Initializing
		{
			get
			{
				return m_bInitializing;
			}
		}

		/// <summary>
		/// Marks a connection to the audit database, which is only used to analyze user actions.
		/// </summary>
		public bool IsAuditDb
		{
			get;
			set;
		}

		/// <summary>
		/// Looks up the session by connection-string hash and context. On a miss it creates one
		/// under objLock, after initialising the extended field configuration. On an online server,
		/// a SERVICE process exits when creation runs out of memory, or when creation fails more
		/// than 15 minutes after the process start. Audit connections always get null.
		/// </summary>
		IDbSession GetDbSession()
		{
			IDbSession dbSession = null;
			if (!IsAuditDb)
			{
				DbContext dbContext = GetDbContext();
				string cacheKey = GetDbSessionCacheKey(dbContext);

				if (!m_dicDBSession.TryGetValue(cacheKey, out dbSession))
				{
					lock (Dorneno.DataConn.DefaultDb.objLock)
					{
						InitExtendedFieldConfiguration();

						NhibernateDbProvider dbProvider = TranslateDbProvider(m_dbProvider);
						int hresult = 0;
						try
						{
							// Get dbSession from dictionary or insert it if it does not exist.
							dbSession = new DbSession(ConnectionString, dbProvider, dbContext, m_nhDialect);
							// AddOrUpdate with a function returning the existing value keeps the
							// first session stored for the key. The returned value is the one kept
							// in the dictionary.
							dbSession = m_dicDBSession.AddOrUpdate(cacheKey, dbSession, (key, existingVal) =>
							{
								return existingVal;
							});
						}
						catch (Exception ex)
						{
							hresult = ex.HResult;
							if (ex is OutOfMemoryException || ex.Message.Contains("System.OutOfMemoryException"))
							{
								if (dbContext == DbContext.SERVICE && Dorneno.DornenoApp.ConfigDornenoOnline.IsDornenoOnlineServer)
								{
									Trace.WriteLine("Exiting JOIN Online process because it is out of memory", "WARNING");
									System.Environment.Exit(hresult);
								}
							}
							Trace.Write(ex);
						}

						// If no dbsession, let the online service process restart when at least 15 minutes have elapsed since process start.
						if (dbSession == null && dbContext == DbContext.SERVICE && Dorneno.DornenoApp.ConfigDornenoOnline.IsDornenoOnlineServer)
						{
							var elapsed = DateTime.UtcNow.Subtract(m_dtUtcStarted);
							if (elapsed.TotalMinutes > 15)
							{
								Trace.WriteLine(String.Format("Exiting JOIN Online process after {0:0.0} minutes of activity because ORM dbSession could not be created.", elapsed.TotalMinutes), "WARNING");
								System.Environment.Exit(hresult);
							}
						}
					} // lock objLock
				} // m_dicDBSession.TryGetValue(cacheKey, out dbSession)
			} // !IsAuditDb
			return dbSession;
		}

		/// <summary>
		/// Static, so it is measured from the type's initialisation in this process.
		/// </summary>
		readonly static DateTime m_dtUtcStarted = DateTime.UtcNow;

		/// <summary>
		/// Determine the current database dialect to use with nhibernate.
		/// For MsSql the version is derived from @@VERSION
		/// </summary>
		/// <returns></returns>
		NhibernateDialect DetermineNHibernateDialect()
		{
			// The DATABASEVERSION setting, from the ini file or the app settings, names the
			// dialect directly. For SQL Server without that setting, the year after "Microsoft SQL
			// Server " in @@VERSION is used, so "Microsoft SQL Server 2019 ..." gives MsSql2019.
			// Without an App, or without a year that parses, it uses 2005. A name that is not an
			// enum member leaves the default dialect.
			NhibernateDialect dialect = default(NhibernateDialect);
			string sDbVersion = string.Empty;

			// Fetch db version from connected app or directly from config files.
			if (m_App != null && m_App.Config.ConnectedWithIniFile)
			{
				sDbVersion = m_App.Config.IniFile.IniReadValue("DATABASEVERSION");
			}
			else
			{
				sDbVersion = System.Configuration.ConfigurationManager.AppSettings.Get("DATABASEVERSION");
			}

			// Determine the database vendor version automatically for ms sql
			if (m_dbProvider == DbProvider.SQLSERVER && string.IsNullOrEmpty(sDbVersion))
			{
				int toYear = 2005;
				if (m_App != null)
				{
					string sVersion = SqlFirstString("SELECT @@VERSION");

					if (sVersion.StartsWith("Microsoft SQL Server ") && int.TryParse(sVersion.Substring("Microsoft SQL Server ".Length, 4), out int iYear))
					{
						toYear = iYear;
					}
				}
				sDbVersion = string.Format("MsSql{0}", toYear);
			}

			Enum.TryParse(sDbVersion, out dialect);

			return dialect;
		}

		/// <summary>
		/// Passes the ITEM column names to the ORM's extended field mapping; audit connections and
		/// DBONLY start-up skip it.
		/// </summary>
		protected void InitExtendedFieldConfiguration()
		{
			if (!IsAuditDb && App.InitializationFlags != App.InitFlags.DBONLY)
			{
				Dorneno.EvdaBex.Orm.Mapping.ExtendedFieldConfiguration.Init(GetItemDataTableColumns());
			}
		}

		string[] m_asItemDataTableColumns;

		/// <summary>
		/// Returns the upper-cased ITEM column names. It looks first in the instance field, then in
		/// the shared web cache (one-hour absolute expiry, keyed by database name). Failing both,
		/// it reads the ROOT item directly with ExecuteSqlQuery and stores the result. ORM_REFRESH
		/// start-up always bypasses the instance field. An empty result is traced as an error, and
		/// audit connections get whatever the field holds.
		/// </summary>
		private string[] GetItemDataTableColumns()
		{
			try
			{
				if (!IsAuditDb)
				{
					if (m_asItemDataTableColumns == null || m_asItemDataTableColumns.Length == 0 || App.InitializationFlags == App.InitFlags.ORM_REFRESH)
					{
						m_asItemDataTableColumns = System.Web.HttpRuntime.Cache[ItemfieldsCacheKey] as string[];
						if (m_asItemDataTableColumns != null && m_asItemDataTableColumns.Length > 0)
						{
							return m_asItemDataTableColumns;
						}
						// ITEM_KEY='ROOT' limits the read to one row; only the column list is
						// used.
						IDbCommand dbcmd = CreateCommand(new SqlCommandParam() { IndexHint = Index.NONE, Sql = "SELECT * FROM ITEM WHERE ITEM_KEY = 'ROOT'", AddStatementToCache = false });
						var sqlCmdParam = new SqlCommandParam() { DbCommand = dbcmd };
						var dsItem = new DataSet("ITEM");
						ExecuteSqlQuery(dsItem, "ITEM", sqlCmdParam);
						if (dsItem != null && dsItem.Tables.Count > 0 && dsItem.Tables[0] != null)
						{
							m_asItemDataTableColumns = dsItem.Tables[0].Columns.Cast<DataColumn>().Select(x => x.ColumnName.ToUpper()).ToArray();
							System.Web.HttpRuntime.Cache.Insert(ItemfieldsCacheKey, m_asItemDataTableColumns, null, DateTime.Now.AddHours(1), System.Web.Caching.Cache.NoSlidingExpiration);
						}
						if (m_asItemDataTableColumns == null || m_asItemDataTableColumns.Length == 0)
						{
							throw new Exception("Failed to retrieve item table column details");
						}
					}
				}
			}
			catch (Exception ex)
			{
				Trace.WriteLine(ex);
			}
			return m_asItemDataTableColumns;
		}

		/// <summary>
		/// Initialise static values afterwards, that depends on a connection db-scheme.
		/// </summary>
		void InitializeItemFieldMap()
		{
			try
			{
				if (!IsAuditDb && !Dorneno.EvdaBex.Orm.Mapping.ItemFieldMap.ShowAsLinkExists)
				{
					Dorneno.EvdaBex.Orm.Mapping.ItemFieldMap.ShowAsLinkExists = ColumnExists("SHOW_AS_LINK", "ITEMFIELD", "ITEMFIELD_KEY");
				}
			}
			catch (Exception ex)
			{
				Trace.Write(ex);
			}
		}

		public string GetItemFields()
		{
			try
			{
				string[] fields = GetItemDataTableColumns();
				if (fields == null || fields.Length == 0)
				{
					return string.Empty;
				}

				// Joins all column names except MEMO with ", ". If no names remain, Aggregate
				// throws, the error is traced, and an empty string is returned.
				return fields.Where(fld => !string.IsNullOrEmpty(fld) && String.Compare(fld, "MEMO", ignoreCase: true) != 0).Aggregate((fld1, fld2) => fld1 + ", " + fld2);
			}
			catch (Exception ex)
			{
				Trace.WriteLine(ex);
			}
			return string.Empty;
		}

		/// <summary>
		/// Clears both the instance copy and the shared cache entry, so the next read queries the
		/// table.
		/// </summary>
		public void ResetItemFieldCache()
		{
			try
			{
				m_asItemDataTableColumns = null;
				if (!IsAuditDb)
				{
					System.Web.HttpRuntime.Cache.Remove(ItemfieldsCacheKey);
				}
			}
			catch (Exception ex)
			{
				Trace.WriteLine(ex);
			}
		}

		const string ITEMFIELDS_CACHEKEY = "ITEMFIELDSCACHE";

		string m_sCurrentDbContextCachePrefix;

		/// <summary>
		/// The key is "dbsession_&lt;hash&gt;_&lt;context&gt;", with the connection-string hash
		/// computed once and kept, for example "dbsession_12345_SERVICE". Without a connection
		/// string it is "dbsession_SERVICE".
		/// </summary>
		string GetDbSessionCacheKey(DbContext ndbContext)
		{
			if (m_sCurrentDbContextCachePrefix == null && !string.IsNullOrEmpty(m_sConnectionString))
			{
				m_sCurrentDbContextCachePrefix = m_sConnectionString.GetHashCode().ToString();
			}

			if (!string.IsNullOrEmpty(m_sCurrentDbContextCachePrefix))
			{
				return string.Format("dbsession_{0}_{1}", m_sCurrentDbContextCachePrefix, ndbContext);
			}
			return string.Format("dbsession_{0}", ndbContext);
		}

		/// <summary>
		/// Process-wide ORM sessions, shared by all instances with the same connection string and
		/// context.
		/// </summary>
		static ConcurrentDictionary<string, IDbSession> m_dicDBSession = new ConcurrentDictionary<string, IDbSession>();

		/// <summary>
		/// ORACLEDA and ORACLE map to Oracle and MySQL to MySql. Every other provider, including
		/// ODBC and Access, maps to MsSql.
		/// </summary>
		NhibernateDbProvider TranslateDbProvider(DbProvider dbProvider)
		{
			switch (dbProvider)
			{
				case DbProvider.ORACLE:
				case DbProvider.ORACLEDA:
					return NhibernateDbProvider.Oracle;
				case DbProvider.MYSQL:
					return NhibernateDbProvider.MySql;
				default:
					return NhibernateDbProvider.MsSql;
			}
		}

		/// <summary>
		/// Returns WEB when an HTTP context exists on this thread, and SERVICE otherwise, including
		/// when reading the context throws.
		/// </summary>
		protected virtual DbContext GetDbContext()
		{
			bool bInsideWebContext = false;
			try
			{
				bInsideWebContext = System.Web.HttpContext.Current != null;
			}
			catch { };
			return (bInsideWebContext) ? DbContext.WEB : DbContext.SERVICE;
		}

		Dorneno.EvdaBex.Orm.NhibernateDialect m_nhDialect;

		// OBJECTS FOR LOCKING
		static private bool m_bUseOracleDA = true;

		/// <summary>
		/// Static lock shared by all instances; it guards post-initialisation work and ORM session
		/// creation.
		/// </summary>
		static object objLock = new object();

		#endregion

	}
}
