// Data-layer helpers that the first commit uses and declares nowhere, written from how DefaultDb
// (297) calls them.
using System;
using System.Data;
using System.IO;
using System.Threading;
using Dorneno.DornenoApp.Db;
using Dorneno.EvdaBex;

namespace Dorneno.DornenoApp
{
	/// <summary>Whether this installation serves several customers online; a plain installation does not.</summary>
	public static partial class ConfigDornenoOnline
	{
		public static bool IsDornenoOnlineServer
		{
			get { return false; }
		}

		public static bool DornenoAppIsSaaS(App app)
		{
			return IsDornenoOnlineServer;
		}

		public static bool IsJoinWebsite(App app)
		{
			return false;
		}
	}

	/// <summary>Reads the vendor of a connection string: a MySQL driver or port, an Oracle provider, else SQL Server.</summary>
	public class ConnectionStringTranslator
	{
		public ConnectionStringTranslator(string sConnectionString)
		{
			string s = (sConnectionString ?? String.Empty).ToUpperInvariant();
			IsValidConnectionString = s.Contains("=");
			if (s.Contains("MYSQL") || s.Contains("PORT=3306"))
				DbType = DbProvider.MYSQL;
			else if (s.Contains("MSDAORA") || s.Contains("ORAOLEDB") || s.Contains("ORACLE"))
				DbType = DbProvider.ORACLE;
			else
				DbType = DbProvider.SQLSERVER;
		}

		public bool IsValidConnectionString { get; private set; }

		public DbProvider DbType { get; private set; }
	}

	public enum IndexType
	{
		Normal,
		Unique,
		FilteredUnique
	}

	/// <summary>
	/// The definitions of the indexes that VerifyIndex checks on SQL Server. No definition ships
	/// with the first commit, so no index is checked.
	/// </summary>
	public static class IndexProperties
	{
		public static bool Get(Index index, out string sTable, out string sExpected, out IndexType indexType, out string sCondition, out string sIncludeColumns)
		{
			sTable = sExpected = sCondition = sIncludeColumns = null;
			indexType = IndexType.Normal;
			return false;
		}
	}

	/// <summary>Monitor.Enter with a time limit, released on Dispose.</summary>
	public sealed class TimedLock : IDisposable
	{
		private readonly object m_objTarget;

		private TimedLock(object objTarget)
		{
			m_objTarget = objTarget;
		}

		public static TimedLock Lock(object objTarget)
		{
			return Lock(objTarget, TimeSpan.FromSeconds(60));
		}

		public static TimedLock Lock(object objTarget, TimeSpan tsTimeout)
		{
			if (!Monitor.TryEnter(objTarget, tsTimeout))
				throw new TimeoutException("Timeout waiting for lock");
			return new TimedLock(objTarget);
		}

		public void Dispose()
		{
			Monitor.Exit(m_objTarget);
		}
	}

}

namespace Dorneno.EvdaBex
{
	/// <summary>File helpers.</summary>
	public static partial class DornenoFSO
	{
		public static bool FileExists(string sPath)
		{
			return !String.IsNullOrEmpty(sPath) && File.Exists(sPath);
		}

		public static void WriteText(string sPath, string sText)
		{
			WriteText(sPath, sText, false);
		}

		public static void WriteText(string sPath, string sText, bool bAppend)
		{
			if (bAppend)
				File.AppendAllText(sPath, sText);
			else
				File.WriteAllText(sPath, sText);
		}

		public static void WriteText(string sPath, string sText, bool bAppend, System.Text.Encoding encoding)
		{
			if (bAppend)
				File.AppendAllText(sPath, sText, encoding);
			else
				File.WriteAllText(sPath, sText, encoding);
		}
	}
}

namespace Dorneno.EvdaBex.Apm
{
	/// <summary>An APM transaction around a unit of work (an item event, a background round), started on the served
	/// Elastic APM agent when it is configured and ended when disposed.</summary>
	public class Transaction : System.IDisposable
	{
		private readonly Elastic.Apm.Api.ITransaction m_tr;

		public Transaction(string sName, string sType) : this(sName, sType, null) { }

		/// <summary>sDistributedTracingData: the caller's trace context as serialized text (null: none).</summary>
		public Transaction(string sName, string sType, string sDistributedTracingData)
		{
			if (Elastic.Apm.Agent.IsConfigured)
				m_tr = Elastic.Apm.Agent.Tracer.StartTransaction(sName, sType, String.IsNullOrEmpty(sDistributedTracingData) ? null : Elastic.Apm.Api.DistributedTracingData.TryDeserializeFromString(sDistributedTracingData));
		}

		/// <summary>The agent's transaction; null when the agent is not configured.</summary>
		public Elastic.Apm.Api.ITransaction Current { get { return m_tr; } }

		public void Dispose()
		{
			if (m_tr != null)
				m_tr.End();
		}

		/// <summary>A span of the running APM transaction, or null when there is none.</summary>
		public static Elastic.Apm.Api.ISpan CreateSpanForCurrentTransaction(string sName, string sType, string sSubType, string sAction)
		{
			var tr = Elastic.Apm.Agent.Tracer.CurrentTransaction;
			return tr == null ? null : tr.StartSpan(sName, sType, sSubType, sAction);
		}
	}
}
