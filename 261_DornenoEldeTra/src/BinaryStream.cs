/*
 * Exposes the binary column of one DBinary row, chosen by key, as a System.IO.Stream that either
 * reads or writes the value, with separate paths for Oracle and SQL Server connections. The
 * constructor stores the connection, key and access mode and calls InitStream. In read mode,
 * InitStream opens a single-row reader and records the value's size. In write mode it prepares a
 * writer: a row-locked LOB inside a transaction for Oracle, or a parameterized partial UPDATE
 * command for SQL Server. Read, Write and Seek then move data while Position tracks the offset,
 * and Dispose runs FinishBinaryStream, which ends the Oracle batch, commits, and calls Reset to
 * release every handle. Many failures are only traced, so callers see -1 sizes, null writers or -1
 * byte counts, while Write traces and rethrows.
 */
namespace Dorneno.EldeTra
{
    using System;
    using System.Data;
    using System.Data.OracleClient;
    using System.Text;

    using Dorneno.DornenoApp;
    using Dorneno.EldeTra.Interfaces;

    /// <summary>
    /// One instance serves a single key and a single access mode, both fixed at construction, so a
    /// caller needing to read and then write opens two streams.
    /// </summary>
    internal class BinaryStream : System.IO.Stream, IDbFileStorageStream
    {
        /// <summary>
        /// Sentinel for sizes, positions and byte counts that are not known yet; Length, Read and
        /// FetchBinarySqlReader return it when nothing could be obtained.
        /// </summary>
        private const long NOT_INTIALISED_VALUE = -1L;

        private readonly IDornenoDataConn m_oDataConn;

        /// <summary>
        /// InitStream and CanSeek switch on the exact ReadBlob or WriteBlob value, while CanRead
        /// and CanWrite test it as a bit flag with a bitwise AND.
        /// </summary>
        private readonly IDBinaryAccess m_idbaAccessMode;

        /// <summary>
        /// Used in every WHERE clause after passing through SqlEncode; an empty key makes
        /// ConnectReader return null and FetchBinarySqlWriter do nothing.
        /// </summary>
        private readonly string m_sDBinaryKey = string.Empty;

        private IDataReader m_oDataReader = null;
        private IDbCommand m_cmdDataWriter = null;
        /// <summary>
        /// Set only after BeginBatch has run on it; Reset disposes the readable LOB only when this
        /// flag is true.
        /// </summary>
        private OracleLob m_oReadableBlob = null;
        private bool m_bReadableBlobOpened = false;
        /// <summary>
        /// Set after BeginBatch(ReadWrite) in FetchBinarySqlWriter and cleared again by
        /// FinishBinaryStream once the LOB is closed.
        /// </summary>
        private OracleLob m_oWritableBlob = null;
        private bool m_bWritableBlobOpened = false;
        /// <summary>
        /// Holds the row lock taken by SELECT ... FOR UPDATE; the committed flag tells Reset
        /// whether it still has to roll back.
        /// </summary>
        private OracleTransaction m_oTransaction = null;
        private bool m_oTransactionCommitted = false;
        private bool m_bDisposed = false;
        /// <summary>
        /// DATALENGTH of the stored value, queried on the first Length call in SQL Server write
        /// mode and reused for the rest of the stream's life.
        /// </summary>
        private long m_lActualSqlServerFileSize = NOT_INTIALISED_VALUE;
        private long m_lPosition = NOT_INTIALISED_VALUE;
        /// <summary>
        /// Size captured when the read stream was initialised; while it is set,
        /// FetchBinarySqlReader returns it instead of reconnecting.
        /// </summary>
        private long m_lRetrievedFileSize = NOT_INTIALISED_VALUE;
        /// <summary>
        /// Byte count from the latest Read, cast to int as that call's return value.
        /// </summary>
        private long m_lBytesRead = NOT_INTIALISED_VALUE;


        /// <summary>
        /// InitStream runs right away, so the query, row lock or transaction is already in place
        /// when the constructor returns.
        /// </summary>
        public BinaryStream(IDornenoDataConn oDataConn, string sDBinaryKey, IDBinaryAccess idbaAccessMode)
        {
            m_oDataConn = oDataConn;
            m_sDBinaryKey = sDBinaryKey;
            m_idbaAccessMode = idbaAccessMode;
            InitStream();
        }


        
        /// <summary>
        /// Only an explicit Dispose (bDisposing true) runs FinishBinaryStream, because during
        /// finalisation the reader, LOBs and transaction may already have been finalised.
        /// m_bDisposed is set even when finishing throws, so a second call does nothing.
        /// </summary>
        protected override void Dispose(bool bDisposing)
        {
            if (!m_bDisposed)
            {
                try
                {
                    if (bDisposing) { FinishBinaryStream(); }
                }
                catch (System.Exception exc) { System.Diagnostics.Trace.Write(exc); }
                m_bDisposed = true;
            }
        }


        /// <summary>
        /// Passes false, so finalisation only marks the stream disposed and never commits or rolls
        /// back.
        /// </summary>
        ~BinaryStream()
        {
          Dispose(false);
        }


        #region Private Properties

        private IDornenoDataConn DataConn
        {
            get { return m_oDataConn; }
        }


        private IDBinaryAccess AccessMode
        {
            get { return m_idbaAccessMode; }
        }


        private long RetrievedFileSize
        {
            get { return m_lRetrievedFileSize; }
            set { m_lRetrievedFileSize = value; }
        }


        private IDataReader BinaryReaderSqlServer
        {
            get { return m_oDataReader; }
            set { m_oDataReader = value; }
        }


        private IDbCommand BinaryWriterSqlServer
        {
            get { return m_cmdDataWriter; }
            set { m_cmdDataWriter = value; }
        }


        private OracleLob BinaryReaderOracle
        {
            get { return m_oReadableBlob; }
            set { m_oReadableBlob = value; }
        }


        private OracleLob BinaryWriterOracle
        {
            get { return m_oWritableBlob; }
            set { m_oWritableBlob = value; }
        }


        private OracleTransaction TransactionOracle
        {
            get { return m_oTransaction; }
            set { m_oTransaction = value; }
        }

        #endregion Private Properties


        #region Public Properties

        public bool IsDisposed
        {
            get { return m_bDisposed; }
        }

        #endregion Public Properties


        #region Private Methods

        /// <summary>
        /// Releases the handles in order: reader, SQL Server command, LOBs, then the transaction. A
        /// transaction that FinishBinaryStream never committed is rolled back first, so an
        /// abandoned Oracle write leaves the stored value unchanged. Any exception is traced and
        /// the remaining steps in the try are skipped.
        /// </summary>
        private void Reset()
        {
            try
            {
                if (m_oDataReader != null)
                {
                    m_oDataReader.Dispose();
                    m_oDataReader = null;
                }
                if (m_cmdDataWriter != null)
                {
                    m_cmdDataWriter.Dispose();
                    m_cmdDataWriter = null;
                }
                if (m_oReadableBlob != null && m_bReadableBlobOpened)
                {
                    m_oReadableBlob.Dispose();
                    m_bReadableBlobOpened = false;
                }
                if (m_oWritableBlob != null)
                {
                    if (m_bWritableBlobOpened)
                    {
                        m_oWritableBlob.Dispose();
                        m_bWritableBlobOpened = false;
                    }
                    m_oWritableBlob = null;
                }
                if (m_oTransaction != null)
                {
                    if (!m_oTransactionCommitted)
                    {
                        // Reached when Commit was never called or failed, discarding the LOB
                        // changes made under this transaction.
                        m_oTransaction.Rollback();
                    }
                    m_oTransaction.Dispose();
                    m_oTransaction = null;
                    // Cleared so that a later transaction on this instance starts out as
                    // uncommitted.
                    m_oTransactionCommitted = false;
                }
            }
            catch (System.Exception x) { System.Diagnostics.Trace.WriteLine(x); }
        }


        /// <summary>
        /// Makes sure that the correct IDataReader or IDbCommand has been created.
        /// </summary>
        public void InitStream()
        {
            // Any value other than ReadBlob, WriteBlob or None falls to default, which only traces
            // and leaves the stream without a reader or writer.
            switch (AccessMode)
            {
                case IDBinaryAccess.ReadBlob:

                    // RetrievedFileSize starts at -1, so the first call queries the database;
                    // calling InitStream again in read mode reuses the stored size without
                    // reconnecting.
                    RetrievedFileSize = FetchBinarySqlReader();
                    // Reads always start at offset 0 of the value.
                    Position = 0;
                    return;

                case IDBinaryAccess.WriteBlob:

                    FetchBinarySqlWriter();
                    return;

                case IDBinaryAccess.None:

                    System.Diagnostics.Trace.WriteLine("Stream has not been initiated due to AccessMode being set to IDBinaryAccess.None");
                    return;

                default:

                    System.Diagnostics.Trace.WriteLine("Stream has not been initiated due to AccessMode being set to an invalid value");
                    return;
            }
        }


        /// <summary>
        /// Opens a reader on the binary data field of the record with the current key.
        /// </summary>
        /// <returns>IDataReader - The reader, or null when the key is empty or the connection is not valid</returns>
        private IDataReader ConnectReader()
        {
            // Stays null when the key is empty, the connection is not valid or the query throws;
            // ConnectSqlServerReader and ConnectOracleReader then fail on it, and
            // FetchBinarySqlReader turns that into -1.
            IDataReader oIDataReader = null;
            if (!string.IsNullOrEmpty(m_sDBinaryKey))
            {
                StringBuilder oSql = new StringBuilder();
                oSql.Append("SELECT " + IDBinaryDBFields.DBIN_BIN.ToString());
                oSql.Append(" FROM " + DBTable.DBinary.ToString());
                oSql.Append(" WHERE " + IDBinaryDBFields.DBIN_KEY.ToString() + " = " + DataConn.SqlEncode(m_sDBinaryKey));

                try
                {
                    if (DataConn.ValidConnection())
                    {
                        // The command is disposed after ExecuteReader, but the returned reader
                        // stays open on the connection and is kept by the caller until Reset
                        // disposes it.
                        using (IDbCommand cmdSql = DataConn.Connection.CreateCommand())
                        {
                            cmdSql.CommandType = CommandType.Text;
                            cmdSql.CommandText = oSql.ToString();
                            if (cmdSql.Connection.State != ConnectionState.Open) { cmdSql.Connection.Open(); }
                            // SingleRow limits the result to the keyed row, and SequentialAccess
                            // streams the column, so GetBytes must be asked for increasing
                            // offsets; Read does that by advancing Position after each chunk.
                            oIDataReader = cmdSql.ExecuteReader((CommandBehavior.SingleRow | CommandBehavior.SingleResult | CommandBehavior.SequentialAccess));
                        }
                    }
                }
                catch (System.Exception ioExp) { System.Diagnostics.Trace.WriteLine(ioExp); }
            }
            return oIDataReader;
        }


        /// <summary>
        /// Builds the trace text shown when the SQL Server table lacks the out-of-row option; {0}
        /// is a newline and {1} the table name.
        /// </summary>
        private string GetBlobsOutOfRowExplanation()
        {
            string sMsg = string.Format("The option 'large value types out of row' has NOT been enabled on table {1}{0}"
                                      + "This option must be enabled to avoid timeouts when writing the BLOB value. "
                                      + "Execute the following query to enable it:{0}"
                                      + "EXEC sp_tableoption {1}, 'large value types out of row', 'ON';"
                                      + "{0} For more information, please visit http://msdn.microsoft.com/en-us/library/ms173530.aspx and http://technet.microsoft.com/en-us/library/ms189087.aspx"
                                      , System.Environment.NewLine
                                      , DBTable.DBinary);
            return sMsg;
        }


        /// <summary>
        /// Moves to the only row, then calls GetBytes with a null buffer, which in ADO.NET returns
        /// the field's total length instead of copying data. A 5 MB value, for example, yields
        /// 5242880.
        /// </summary>
        private long ConnectSqlServerReader()
        {
            long lFileSize = NOT_INTIALISED_VALUE;

            BinaryReaderSqlServer = ConnectReader();
            BinaryReaderSqlServer.Read();
            // The SELECT lists a single column, so this guards only against a reader with no
            // columns.
            if (BinaryReaderSqlServer.FieldCount > 0)
            {
                lFileSize = BinaryReaderSqlServer.GetBytes(0, 0, null, 0, 0);
            }

            return lFileSize;
        }


        private IDbCommand CreateBinarySqlServerWriterCommand()
        {
            IDbCommand cmdSqlBinSqlUpdate = DataConn.Connection.CreateCommand();

            StringBuilder oSql = new StringBuilder();
            oSql.Append("UPDATE " + DBTable.DBinary.ToString());
            oSql.Append(" SET " + IDBinaryDBFields.DBIN_BIN.ToString() + ".WRITE(@data, @offset, @length)");
            oSql.Append(" WHERE " + IDBinaryDBFields.DBIN_KEY.ToString() + " = " + DataConn.SqlEncode(m_sDBinaryKey));

            cmdSqlBinSqlUpdate.CommandType = CommandType.Text;
            cmdSqlBinSqlUpdate.CommandText = oSql.ToString();

            IDbDataParameter paramData = cmdSqlBinSqlUpdate.CreateParameter();
            paramData.DbType = DbType.Binary;
            paramData.ParameterName = "@data";
            cmdSqlBinSqlUpdate.Parameters.Add(paramData);

            IDbDataParameter paramOffset = cmdSqlBinSqlUpdate.CreateParameter();
            paramOffset.DbType = DbType.Int64;
            paramOffset.ParameterName = "@offset";
            cmdSqlBinSqlUpdate.Parameters.Add(paramOffset);

            IDbDataParameter paramLength = cmdSqlBinSqlUpdate.CreateParameter();
            paramLength.DbType = DbType.Int64;
            paramLength.ParameterName = "@length";
            cmdSqlBinSqlUpdate.Parameters.Add(paramLength);

            return cmdSqlBinSqlUpdate;
        }


        /// <summary>
        /// Saves the reader in m_oDataReader so that Reset disposes it, then takes the LOB from
        /// column 0. Its Length is the size in bytes.
        /// </summary>
        private long ConnectOracleReader()
        {
            long lFileSize = NOT_INTIALISED_VALUE;

            OracleDataReader oReader = (OracleDataReader)ConnectReader();
            m_oDataReader = oReader;
            oReader.Read();
            BinaryReaderOracle = oReader.GetOracleLob(0);

            // Starting a ReadOnly batch keeps the LOB open across Read calls instead of opening
            // and closing it for each one; the flag below tells Reset to dispose it.
            if (!BinaryReaderOracle.IsBatched)
            {
                // NOTE: BeginBatch is safe. You can do it many times without causing issues and it just get faster :-)
                BinaryReaderOracle.BeginBatch(OracleLobOpenMode.ReadOnly);
            }
            m_bReadableBlobOpened = true;
            lFileSize = BinaryReaderOracle.Length;

            return lFileSize;
        }


        /// <summary>
        /// Runs SELECT ... FOR UPDATE inside the given transaction, so the row stays locked until
        /// FinishBinaryStream commits or Reset rolls back. The returned LOB is kept after the
        /// reader closes and is written to within that same transaction. It returns null when the
        /// query throws (traced) or the reader has no columns.
        /// </summary>
        private OracleLob CreateWritableBinaryLob(OracleConnection oDataConn, OracleTransaction oTransaction)
        {
            OracleLob oWritableBlob = null;

            using (OracleCommand oCmd = oDataConn.CreateCommand())
            {
                oCmd.Transaction = oTransaction;

                StringBuilder oSql = new StringBuilder();
                oSql.Append("SELECT " + IDBinaryDBFields.DBIN_BIN.ToString());
                oSql.Append(" FROM " + DBTable.DBinary.ToString());
                oSql.Append(" WHERE " + IDBinaryDBFields.DBIN_KEY.ToString() + " = " + DataConn.SqlEncode(m_sDBinaryKey));
                oSql.Append(" FOR UPDATE");

                oCmd.CommandType = CommandType.Text;
                oCmd.CommandText = oSql.ToString();

                if (oCmd.Connection.State != ConnectionState.Open) { oCmd.Connection.Open(); }

                try
                {
                    using (OracleDataReader oReader = oCmd.ExecuteReader())
                    {
                        oReader.Read();
                        if (oReader.FieldCount > 0)
                        {
                            oWritableBlob = oReader.GetOracleLob(0);
                        }
                        oReader.Close();
                    }
                }
                catch (System.Exception x) { System.Diagnostics.Trace.WriteLine(x); }

            }
            return oWritableBlob;
        }


        /// <summary>
        /// Returns the cached size when one exists; otherwise it connects a reader for the current
        /// provider. Providers other than Oracle and SQL Server, and any exception, give -1.
        /// </summary>
        private long FetchBinarySqlReader()
        {
            long lFileSize = NOT_INTIALISED_VALUE;
            // Clears the previous read count, so a fresh initialisation does not carry over a
            // stale byte count.
            m_lBytesRead = NOT_INTIALISED_VALUE;

            if (RetrievedFileSize != NOT_INTIALISED_VALUE)
            {
                lFileSize = RetrievedFileSize;
            }
            else
            {
                try
                {
                    switch (DataConn.DbType)
                    {
                        case DornenoApp.Db.DbProvider.Oracle:

                            lFileSize = ConnectOracleReader();
                            break;

                        case DornenoApp.Db.DbProvider.SQLServer:

                            lFileSize = ConnectSqlServerReader();
                            break;

                        case DornenoApp.Db.DbProvider.Undefined:
                        case DornenoApp.Db.DbProvider.MySql:
                        case DornenoApp.Db.DbProvider.OleDb:
                        case DornenoApp.Db.DbProvider.ODBC:

                            break;
                    }
                }
                catch (System.Exception x)
                {
                    System.Diagnostics.Trace.WriteLine(x);
                    lFileSize = NOT_INTIALISED_VALUE;
                }
            }
            return lFileSize;
        }


        /// <summary>
        /// For Oracle it opens the connection, begins a transaction, locks the row and starts a
        /// ReadWrite batch on its LOB. For SQL Server it checks the table option, then prepares the
        /// UPDATE command. Exceptions are traced, leaving the writer null, which
        /// IsBinarySqlWriterNull reports.
        /// </summary>
        private long FetchBinarySqlWriter()
        {
            bool bSuccessfulInitiation = false;

            if (!string.IsNullOrEmpty(m_sDBinaryKey))
            {
                try
                {
                    switch (DataConn.DbType)
                    {
                        case DornenoApp.Db.DbProvider.Oracle:

							OracleConnection oDataConn = (OracleConnection)DataConn.Connection;
                            // The transaction and the FOR UPDATE lock both need an open
                            // connection.
                            if (oDataConn.State != ConnectionState.Open) { oDataConn.Open(); }
                            TransactionOracle = oDataConn.BeginTransaction();
                            BinaryWriterOracle = CreateWritableBinaryLob(oDataConn, TransactionOracle);

							// NOTE: BeginBatch is safe. You can do it many times without causing issues and it just get faster :-)
							BinaryWriterOracle.BeginBatch(OracleLobOpenMode.ReadWrite);
							m_bWritableBlobOpened = true;

                            break;

                        case DornenoApp.Db.DbProvider.SQLServer:

                            // Check metadata to make sure if this binary is going to time out
                            string sSqlBinSqlCheck = "SELECT large_value_types_out_of_row FROM sys.tables WHERE name = " + DataConn.SqlEncode(DBTable.DBinary);
                            // The check only traces a warning when the option is off; the writer
                            // is still created and writes go ahead.
                            if (DataConn.SqlFirstNum(sSqlBinSqlCheck) != 1)
                            {
                                System.Diagnostics.Trace.WriteLine(GetBlobsOutOfRowExplanation());
                            }

                            BinaryWriterSqlServer = CreateBinarySqlServerWriterCommand();
                            break;

                        case DornenoApp.Db.DbProvider.Undefined:
                        case DornenoApp.Db.DbProvider.MySql:
                        case DornenoApp.Db.DbProvider.OleDb:
                        case DornenoApp.Db.DbProvider.ODBC:

                            break;
                    }
                }
                catch (System.Exception x) { System.Diagnostics.Trace.WriteLine(x); }
            }
            return (bSuccessfulInitiation ? 1 : NOT_INTIALISED_VALUE);
        }


        /// <summary>
        /// Lets callers detect a failed write initialisation, since FetchBinarySqlWriter swallows
        /// its exceptions. It returns false when the key is empty and for providers other than
        /// Oracle and SQL Server.
        /// </summary>
        public bool IsBinarySqlWriterNull()
        {
            bool bIsNull = false;
            if (!string.IsNullOrEmpty(m_sDBinaryKey))
            {
                try
                {
                    switch (DataConn.DbType)
                    {
                        case DornenoApp.Db.DbProvider.Oracle:

                            bIsNull = (BinaryWriterOracle == null);
                            break;

                        case DornenoApp.Db.DbProvider.SQLServer:

                            bIsNull = (BinaryWriterSqlServer == null);
                            break;

                        case DornenoApp.Db.DbProvider.Undefined:
                        case DornenoApp.Db.DbProvider.MySql:
                        case DornenoApp.Db.DbProvider.OleDb:
                        case DornenoApp.Db.DbProvider.ODBC:
                            break;

                    }
                }
                catch (System.Exception x) { System.Diagnostics.Trace.WriteLine(x); }
            }
            return bIsNull;
        }


        /// <summary>
        /// For Oracle, the batch must end before Commit makes the writes durable, and the committed
        /// flag is set so that Reset does not roll them back. SQL Server needs no step, because
        /// each Write already executed its own UPDATE. Reset always runs afterwards, even when this
        /// step throws.
        /// </summary>
        private void FinishBinaryStream()
        {
            try
            {
                switch (DataConn.DbType)
                {
                    case DornenoApp.Db.DbProvider.Oracle:
                        if (BinaryWriterOracle.IsBatched)
                        {
                            BinaryWriterOracle.EndBatch();
                        }
                        TransactionOracle.Commit();
                        m_oTransactionCommitted = true;
                        BinaryWriterOracle.Close();
                        m_bWritableBlobOpened = false;
                        break;

                    case DornenoApp.Db.DbProvider.SQLServer:
                        break;

                    case DornenoApp.Db.DbProvider.Undefined:
                    case DornenoApp.Db.DbProvider.MySql:
                    case DornenoApp.Db.DbProvider.OleDb:
                    case DornenoApp.Db.DbProvider.ODBC:
                        break;
                }
            }
            catch (System.Exception x) { System.Diagnostics.Trace.WriteLine(x); }
            Reset();
        }
        #endregion Private Methods



        #region Stream Overrides

        public override bool CanRead
        {
            get
            {
                // Tests the ReadBlob bit of the access mode.
                return ((AccessMode & IDBinaryAccess.ReadBlob) == IDBinaryAccess.ReadBlob);
            }
        }


        /// <summary>
        /// In read mode, Oracle defers to the LOB and SQL Server allows seeking while the reader is
        /// open. In write mode, SQL Server always allows it. None and the other providers give
        /// false.
        /// </summary>
        public override bool CanSeek
        {
            get
            {
                bool bCanSeek = false;
                switch (AccessMode)
                {
                    case IDBinaryAccess.ReadBlob:

                        switch (DataConn.DbType)
                        {
                            case DornenoApp.Db.DbProvider.Oracle:

                                bCanSeek = BinaryReaderOracle.CanSeek;
                                break;

                            case DornenoApp.Db.DbProvider.SQLServer:

                                bCanSeek = !BinaryReaderSqlServer.IsClosed;
                                break;

                            case DornenoApp.Db.DbProvider.Undefined:
                            case DornenoApp.Db.DbProvider.MySql:
                            case DornenoApp.Db.DbProvider.OleDb:
                            case DornenoApp.Db.DbProvider.ODBC:

                                break;
                        }
                        break;

                    case IDBinaryAccess.WriteBlob:

                        switch (DataConn.DbType)
                        {
                            case DornenoApp.Db.DbProvider.Oracle:

                                if (BinaryWriterOracle == null) { bCanSeek = true; }
                                else { bCanSeek = BinaryWriterOracle.CanSeek; }
                                break;


                            case DornenoApp.Db.DbProvider.SQLServer:

                                bCanSeek = true;
                                break;

                            case DornenoApp.Db.DbProvider.Undefined:
                            case DornenoApp.Db.DbProvider.MySql:
                            case DornenoApp.Db.DbProvider.OleDb:
                            case DornenoApp.Db.DbProvider.ODBC:
                                break;
                        }
                        break;

                    case IDBinaryAccess.None:

                        // Empty. No problemo. Go on.
                        break;
                }
                return bCanSeek;
            }
        }


        public override bool CanTimeout
        {
            get
            {
                // No operation on this stream takes a timeout value.
                return false;
            }
        }


        public override bool CanWrite
        {
            get
            {
                // Tests the WriteBlob bit of the access mode.
                return ((AccessMode & IDBinaryAccess.WriteBlob) == IDBinaryAccess.WriteBlob);
            }
        }


        /// <summary>
        /// Left empty: the SQL Server path sends each chunk with its own UPDATE, and Oracle LOB
        /// writes are committed in FinishBinaryStream.
        /// </summary>
        public override void Flush()
        {

        }


        /// <summary>
        /// Read mode returns the size stored at initialisation. Oracle write mode asks the LOB each
        /// time. SQL Server write mode runs DATALENGTH once and caches it. Any other mode or
        /// provider gives -1.
        /// </summary>
        public override long Length
        {
            get
            {
                long lLength = NOT_INTIALISED_VALUE;
                switch (AccessMode)
                {
                    case IDBinaryAccess.ReadBlob:

                        switch (DataConn.DbType)
                        {
                            case DornenoApp.Db.DbProvider.Oracle:

                                lLength = RetrievedFileSize;
                                break;

                            case DornenoApp.Db.DbProvider.SQLServer:

                                lLength = RetrievedFileSize;
                                break;

                            case DornenoApp.Db.DbProvider.Undefined:
                            case DornenoApp.Db.DbProvider.MySql:
                            case DornenoApp.Db.DbProvider.OleDb:
                            case DornenoApp.Db.DbProvider.ODBC:

                                break;
                        }


                        break;

                    case IDBinaryAccess.WriteBlob:

                        switch (DataConn.DbType)
                        {
                            case DornenoApp.Db.DbProvider.Oracle:

                                lLength = BinaryWriterOracle.Length;
                                break;

                            case DornenoApp.Db.DbProvider.SQLServer:

                                if (m_lActualSqlServerFileSize == NOT_INTIALISED_VALUE)
                                {
                                    StringBuilder oSql = new StringBuilder();
                                    oSql.Append("SELECT DATALENGTH(" + IDBinaryDBFields.DBIN_BIN.ToString() + ")");
                                    oSql.Append(" FROM " + DBTable.DBinary.ToString());
                                    oSql.Append(" WHERE " + IDBinaryDBFields.DBIN_KEY.ToString() + " = " + DataConn.SqlEncode(m_sDBinaryKey));

                                    m_lActualSqlServerFileSize = DataConn.SqlFirstNum(oSql.ToString());
                                }
                                lLength = m_lActualSqlServerFileSize;
                                break;

                            case DornenoApp.Db.DbProvider.Undefined:
                            case DornenoApp.Db.DbProvider.MySql:
                            case DornenoApp.Db.DbProvider.OleDb:
                            case DornenoApp.Db.DbProvider.ODBC:

                                break;
                        }
                        break;

                    case IDBinaryAccess.None:

                        // Empty. No problemo. Go on.
                        break;

                }
                return lLength;
            }
        }


        /// <summary>
        /// A plain field with no range check; Read advances it, Write sets it and Seek computes it.
        /// </summary>
        public override long Position
        {
            get
            {
                return m_lPosition;
            }
            set
            {
                m_lPosition = value;
            }
        }


        /// <summary>
        /// Oracle seeks the LOB to Position and then reads, while SQL Server asks GetBytes for
        /// field 0 starting at Position. Either way Position moves by the count returned: at
        /// Position 4096 with count 4096 and 1000 bytes left, the call returns 1000 and leaves
        /// Position at 5096.
        /// </summary>
        public override int Read(byte[] buffer, int offset, int count)
        {
            m_lBytesRead = NOT_INTIALISED_VALUE;
            // Rejects a null buffer or one shorter than count, returning -1 without touching the
            // database.
            if (buffer != null && buffer.Length >= count)
            {
                try
                {
                    switch (DataConn.DbType)
                    {
                        case DornenoApp.Db.DbProvider.Oracle:

                            BinaryReaderOracle.Seek(Position, System.IO.SeekOrigin.Begin);
                            m_lBytesRead = BinaryReaderOracle.Read(buffer, offset, count);
                            Position += m_lBytesRead;
                            break;

                        case DornenoApp.Db.DbProvider.SQLServer:

                            m_lBytesRead = BinaryReaderSqlServer.GetBytes(0, this.Position, buffer, offset, count);
                            Position += m_lBytesRead;
                            break;

                        case DornenoApp.Db.DbProvider.Undefined:
                        case DornenoApp.Db.DbProvider.MySql:
                        case DornenoApp.Db.DbProvider.OleDb:
                        case DornenoApp.Db.DbProvider.ODBC:

                            break;
                    }
                }
                catch (OutOfMemoryException x)
                {
                    System.Diagnostics.Trace.WriteLine(string.Format("Out of memory exception occurred while reading record with DBinary.Key [{1}].{0}btData.Length = {2}{0}lOffSet = {3}{0}ChunkSizeInBytes = {4}", System.Environment.NewLine, m_sDBinaryKey, buffer.Length, offset, count));
                    System.Diagnostics.Trace.WriteLine(x);
                }
            }
            else
            {
                System.Diagnostics.Trace.WriteLine("Parameter 'btData' of type byte[] is smaller than ChunkSizeInBytes. btData.Length = " + (buffer == null ? "null" : buffer.Length.ToString()) + " | ChunkSizeInBytes = " + count.ToString());
                m_lBytesRead = NOT_INTIALISED_VALUE;
            }
            return (int)m_lBytesRead;
        }


        /// <summary>
        /// When CanSeek is false, Position is left unchanged and returned as is. Origin End adds
        /// offset to Length, so Length 1000 with offset -10 gives 990. No bounds are checked.
        /// </summary>
        public override long Seek(long offset, System.IO.SeekOrigin origin)
        {
            if (CanSeek)
            {
                switch (origin)
                {
                    case System.IO.SeekOrigin.Begin:

                        Position = offset;
                        break;

                    case System.IO.SeekOrigin.Current:

                        Position = Position + offset;
                        break;

                    case System.IO.SeekOrigin.End:
                        Position = Length + offset;
                        break;
                }
                ;
            }
            return Position;
        }


        /// <summary>
        /// Acts only on a writable, seekable stream. Oracle can only shrink a LOB, so a larger
        /// value is traced and ignored. SQL Server runs the .WRITE update with NULL data, which
        /// cuts the stored value off at the given offset: 100 on a 500-byte value leaves 100 bytes.
        /// </summary>
        public override void SetLength(long value)
        {
            if (CanWrite && CanSeek)
            {
                try
                {
                    switch (DataConn.DbType)
                    {
                        case DornenoApp.Db.DbProvider.Oracle:

                            if (value > Length)
                            {
                                System.Diagnostics.Trace.WriteLine("An attempt to increase the length of the OracleLob stream fails, and returns [Message: ORA-22926: specified trim length is greater than current LOB value's length] from the Oracle server.");
                            }
                            else
                            {
                                BinaryWriterOracle.SetLength(value);
                            }
                            break;

                        case DornenoApp.Db.DbProvider.SQLServer:

                            ((IDbDataParameter)BinaryWriterSqlServer.Parameters["@data"]).Value = System.DBNull.Value;
                            ((IDbDataParameter)BinaryWriterSqlServer.Parameters["@offset"]).Value = value;
                            ((IDbDataParameter)BinaryWriterSqlServer.Parameters["@length"]).Value = 0;

                            // The UPDATE needs an open connection.
                            if (BinaryWriterSqlServer.Connection.State != ConnectionState.Open)
                            {
                                BinaryWriterSqlServer.Connection.Open();
                            }
                            BinaryWriterSqlServer.ExecuteNonQuery();
                            break;

                        case DornenoApp.Db.DbProvider.Undefined:
                        case DornenoApp.Db.DbProvider.MySql:
                        case DornenoApp.Db.DbProvider.OleDb:
                        case DornenoApp.Db.DbProvider.ODBC:
                            break;

                    }
                }
                catch (System.Exception x) { System.Diagnostics.Trace.Write(x); }
            }
        }


        /// <summary>
        /// Rejects a null or short buffer and negative offset or count by tracing and returning,
        /// without throwing.
        /// </summary>
        public override void Write(byte[] buffer, int offset, int count)
        {
            if (buffer == null || buffer.Length < count)
            {
                System.Diagnostics.Trace.WriteLine("Parameter 'buffer' of type byte[] is smaller than count. buffer.Length = " + (buffer == null ? "null" : buffer.Length.ToString()) + " | count = " + count.ToString());
                return;
            }
            if (offset < 0)
            {
                System.Diagnostics.Trace.WriteLine("Parameter 'offset' of type int is below zero. The offset should be equal or higher than zero.");
                return;
            }

            if (count < 0)
            {
                System.Diagnostics.Trace.WriteLine("Parameter 'count' of type int is below zero. The count should be equal or higher than zero.");
                return;
            }

            try
            {
                // Exactly count bytes are copied into a fresh array, so the LOB or the @data
                // parameter receives no trailing bytes from a larger buffer.
                byte[] btData;

                switch (DataConn.DbType)
                {
                    case DornenoApp.Db.DbProvider.Oracle:

                        btData = new byte[count];
                        System.Array.Copy(buffer, btData, count);

                        BinaryWriterOracle.Seek(offset, System.IO.SeekOrigin.Begin);
                        Position = offset;

                        BinaryWriterOracle.Write(btData, 0, count);
                        break;

                    case DornenoApp.Db.DbProvider.SQLServer:

                        btData = new byte[count];
                        System.Array.Copy(buffer, btData, count);

                        ((IDbDataParameter)BinaryWriterSqlServer.Parameters["@data"]).Value = btData;
                        ((IDbDataParameter)BinaryWriterSqlServer.Parameters["@offset"]).Value = offset;
                        ((IDbDataParameter)BinaryWriterSqlServer.Parameters["@length"]).Value = count;

                        // The UPDATE needs an open connection.
                        if (BinaryWriterSqlServer.Connection.State != ConnectionState.Open)
                        {
                            BinaryWriterSqlServer.Connection.Open();
                        }
                        Position = offset;
                        BinaryWriterSqlServer.ExecuteNonQuery();
                        break;

                    case DornenoApp.Db.DbProvider.Undefined:
                    case DornenoApp.Db.DbProvider.MySql:
                    case DornenoApp.Db.DbProvider.OleDb:
                    case DornenoApp.Db.DbProvider.ODBC:

                        break;

                }
            }
            catch (System.Exception x) { System.Diagnostics.Trace.WriteLine(x); throw; }
        }

        #endregion Stream Overrides
    }
}
