// Stand-in for Oracle's data providers (Oracle.ManagedDataAccess and Oracle.DataAccess), which are
// not served here for .NET Framework and need an Oracle server: the classes the data layer names,
// on System.Data.Common; opening a connection fails with NotSupportedException, so the Oracle paths
// stop at their first connection and the other databases run unchanged.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
#if ORACLE_DATAACCESS
using Oracle.DataAccess.Types;

namespace Oracle.DataAccess.Client
#else
using Oracle.ManagedDataAccess.Types;

namespace Oracle.ManagedDataAccess.Client
#endif
{
	public enum OracleDbType
	{
		Blob, Char, Clob, Date, Decimal, Int16, Int32, Int64, Long, LongRaw, NChar, NClob, NVarchar2, Raw, TimeStamp, Varchar2,
		Int = Int32,
		Varchar = Varchar2
	}

	public sealed class OracleConnection : DbConnection
	{
		private string m_sConnectionString;

		public OracleConnection()
		{
		}

		public OracleConnection(string sConnectionString)
		{
			m_sConnectionString = sConnectionString;
		}

		public event OracleInfoMessageEventHandler InfoMessage;

		public override string ConnectionString { get { return m_sConnectionString; } set { m_sConnectionString = value; } }
		public override string Database { get { return String.Empty; } }
		public override string DataSource { get { return String.Empty; } }
		public override string ServerVersion { get { return String.Empty; } }
		public override ConnectionState State { get { return ConnectionState.Closed; } }

		public override void Open()
		{
			throw new NotSupportedException("There is no Oracle client here.");
		}

		public override void Close()
		{
		}

		public override void ChangeDatabase(string databaseName)
		{
			throw new NotSupportedException("There is no Oracle client here.");
		}

		public new OracleCommand CreateCommand()
		{
			return new OracleCommand(null, this);
		}

		protected override DbCommand CreateDbCommand()
		{
			return CreateCommand();
		}

		protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
		{
			throw new NotSupportedException("There is no Oracle client here.");
		}

		public static void ClearPool(OracleConnection connection)
		{
		}

		internal void OnInfoMessage(OracleInfoMessageEventArgs e)
		{
			InfoMessage?.Invoke(this, e);
		}
	}

	public sealed class OracleCommand : DbCommand
	{
		private readonly OracleParameterCollection m_pcParameters = new OracleParameterCollection();

		public OracleCommand()
		{
		}

		public OracleCommand(string sCommandText)
		{
			CommandText = sCommandText;
		}

		public OracleCommand(string sCommandText, OracleConnection conn)
		{
			CommandText = sCommandText;
			Connection = conn;
		}

		public bool AddToStatementCache { get; set; }
		public int InitialLOBFetchSize { get; set; }
		public int InitialLONGFetchSize { get; set; }
		public override string CommandText { get; set; }
		public override int CommandTimeout { get; set; }
		public override CommandType CommandType { get; set; }
		public override bool DesignTimeVisible { get; set; }
		public override UpdateRowSource UpdatedRowSource { get; set; }
		public new OracleConnection Connection { get; set; }
		public new OracleParameterCollection Parameters { get { return m_pcParameters; } }
		protected override DbConnection DbConnection { get { return Connection; } set { Connection = (OracleConnection)value; } }
		protected override DbParameterCollection DbParameterCollection { get { return m_pcParameters; } }
		protected override DbTransaction DbTransaction { get; set; }

		public override void Cancel()
		{
		}

		public new OracleParameter CreateParameter()
		{
			return new OracleParameter();
		}

		protected override DbParameter CreateDbParameter()
		{
			return CreateParameter();
		}

		public new OracleDataReader ExecuteReader()
		{
			return (OracleDataReader)ExecuteDbDataReader(CommandBehavior.Default);
		}

		public new OracleDataReader ExecuteReader(CommandBehavior behavior)
		{
			return (OracleDataReader)ExecuteDbDataReader(behavior);
		}

		protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
		{
			throw new NotSupportedException("There is no Oracle client here.");
		}

		public override int ExecuteNonQuery()
		{
			throw new NotSupportedException("There is no Oracle client here.");
		}

		public override object ExecuteScalar()
		{
			throw new NotSupportedException("There is no Oracle client here.");
		}

		public override void Prepare()
		{
		}
	}

	public sealed class OracleParameter : DbParameter, IDisposable
	{
		public void Dispose()
		{
		}

		public OracleParameter()
		{
		}

		public OracleParameter(string sName, OracleDbType type)
		{
			ParameterName = sName;
			OracleDbType = type;
		}

		public OracleParameter(string sName, object oValue)
		{
			ParameterName = sName;
			Value = oValue;
		}

		public OracleDbType OracleDbType { get; set; }
		public override DbType DbType { get; set; }
		public override ParameterDirection Direction { get; set; } = ParameterDirection.Input;
		public override bool IsNullable { get; set; }
		public override string ParameterName { get; set; }
		public override int Size { get; set; }
		public override string SourceColumn { get; set; }
		public override bool SourceColumnNullMapping { get; set; }
		public override object Value { get; set; }

		public override void ResetDbType()
		{
		}
	}

	public sealed class OracleParameterCollection : DbParameterCollection
	{
		private readonly List<DbParameter> m_lst = new List<DbParameter>();

		public override int Count { get { return m_lst.Count; } }
		public override object SyncRoot { get { return m_lst; } }
		public override int Add(object value) { m_lst.Add((DbParameter)value); return m_lst.Count - 1; }
		public OracleParameter Add(OracleParameter value) { m_lst.Add(value); return value; }
		public override void AddRange(Array values) { foreach (object o in values) Add(o); }
		public override void Clear() { m_lst.Clear(); }
		public override bool Contains(object value) { return m_lst.Contains((DbParameter)value); }
		public override bool Contains(string value) { return IndexOf(value) >= 0; }
		public override void CopyTo(Array array, int index) { ((ICollection)m_lst).CopyTo(array, index); }
		public override IEnumerator GetEnumerator() { return m_lst.GetEnumerator(); }
		protected override DbParameter GetParameter(int index) { return m_lst[index]; }
		protected override DbParameter GetParameter(string parameterName) { return m_lst[IndexOf(parameterName)]; }
		public override int IndexOf(object value) { return m_lst.IndexOf((DbParameter)value); }
		public override int IndexOf(string parameterName) { return m_lst.FindIndex(p => p.ParameterName == parameterName); }
		public override void Insert(int index, object value) { m_lst.Insert(index, (DbParameter)value); }
		public override void Remove(object value) { m_lst.Remove((DbParameter)value); }
		public override void RemoveAt(int index) { m_lst.RemoveAt(index); }
		public override void RemoveAt(string parameterName) { m_lst.RemoveAt(IndexOf(parameterName)); }
		protected override void SetParameter(int index, DbParameter value) { m_lst[index] = value; }
		protected override void SetParameter(string parameterName, DbParameter value) { m_lst[IndexOf(parameterName)] = value; }
	}

	public sealed class OracleDataAdapter : DbDataAdapter
	{
		public OracleDataAdapter()
		{
		}

		public OracleDataAdapter(OracleCommand cmd)
		{
			SelectCommand = cmd;
		}

		public OracleDataAdapter(string sSelect, OracleConnection conn)
		{
			SelectCommand = new OracleCommand(sSelect, conn);
		}

		public new OracleCommand SelectCommand
		{
			get { return (OracleCommand)base.SelectCommand; }
			set { base.SelectCommand = value; }
		}
	}

	public sealed class OracleCommandBuilder : DbCommandBuilder
	{
		public OracleCommandBuilder(OracleDataAdapter da)
		{
			DataAdapter = da;
		}

		protected override void ApplyParameterInfo(DbParameter parameter, DataRow row, StatementType statementType, bool whereClause)
		{
		}

		protected override string GetParameterName(int parameterOrdinal)
		{
			return ":p" + parameterOrdinal;
		}

		protected override string GetParameterName(string parameterName)
		{
			return ":" + parameterName;
		}

		protected override string GetParameterPlaceholder(int parameterOrdinal)
		{
			return ":p" + parameterOrdinal;
		}

		protected override void SetRowUpdatingHandler(DbDataAdapter adapter)
		{
		}
	}

	/// <summary>No reader is ever made: a command fails before it reads.</summary>
	public abstract class OracleDataReader : DbDataReader
	{
		public abstract OracleClob GetOracleClob(int i);
		public abstract OracleBinary GetOracleBinary(int i);
		public abstract OracleString GetOracleString(int i);
		public abstract object GetOracleValue(int i);
	}

	public sealed class OracleError
	{
		public string Message { get; set; }
		public int Number { get; set; }
	}

	public sealed class OracleErrorCollection : List<OracleError>
	{
	}

	public sealed class OracleInfoMessageEventArgs : EventArgs
	{
		public OracleErrorCollection Errors { get; } = new OracleErrorCollection();
		public string Message { get; set; }
	}

	public delegate void OracleInfoMessageEventHandler(object sender, OracleInfoMessageEventArgs eventArgs);
}

#if ORACLE_DATAACCESS
namespace Oracle.DataAccess.Types
#else
namespace Oracle.ManagedDataAccess.Types
#endif
{
	public sealed class OracleClob
	{
		public bool IsNull { get { return Value == null; } }
		public string Value { get; set; }
		public void Close() { }
	}

	public sealed class OracleBlob
	{
		public bool IsNull { get { return Value == null; } }
		public byte[] Value { get; set; }
		public void Close() { }
	}

	public struct OracleBinary
	{
		public bool IsNull { get { return Value == null; } }
		public byte[] Value { get; set; }
	}

	public struct OracleString
	{
		public bool IsNull { get { return Value == null; } }
		public string Value { get; set; }
	}
}
