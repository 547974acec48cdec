/*
 * Represents one binary content row whose bytes live either in a database blob reached through
 * BinaryStream or, when object storage is enabled, in the object store under the "files" location,
 * buffered in a MemoryStream. The access mode drives the stream: changing it disposes the current
 * stream, and the next use of InternalStream opens a new one lazily. ReadFromDisk and WriteToDisk
 * copy between a local file and that storage in chunks and raise IOProgressChanged; ReadFromDisk
 * then writes the new size and hash back to the row. Size, hash and format load lazily from
 * DbDataRow, and deletion depends on whether the binary backs a file or scan pages.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Data;
using Dorneno.DornenoApp;
using Dorneno.DornenoApp.Db;
using Dorneno.EldeTra.Interfaces;
using Dorneno.EldeTra.Storage;
using Dorneno.EvdaBex;

namespace Dorneno.EldeTra
{
	/// <summary>
	/// This class represents a DBIN record in the database
	/// </summary>
	internal class DBinary: FileStorage, IDBinaryInternal
	{
		/// <summary>
		/// Event fires when any IO operation (such as read/write to database) makes progress
		/// </summary>
		public event IOProgressChangedHandler IOProgressChanged; 
		
		//default chunk size
		public const long DEFAULTCHUNKSIZEBYTES = 262144;
		//chunk size
		private long m_lChunkSizeInBytes = -1;
		//binary database row exists
		private int m_iBlobExists = -1;
		//value in database
		private long m_lFileSize = -1;
		//value in database
		private DornenoGUID m_sHash = (DornenoGUID) String.Empty;
		//value in database
		private string m_sFormat = String.Empty;
		//wrapper for the actual binary stream
		private BinaryStream m_oInternalBinaryStream = null;
		//wrapper for the Object store memory stream
		private MemoryStream m_msObjectStoreStream = null;
		//FileRepresentation object related to this DBinary object
		private IFileRepresentationInternal m_oFileRepresentation = null;
		//List of ScanPages related to this DBinary object
		private List<IScanPageInternal> m_lstScanPages = null;
        /// <summary>
        /// Changed only through AccessMode or ResetInternalStream; while it is None,
        /// OpenInternalStream opens nothing.
        /// </summary>
        private IDBinaryAccess m_idbaAccessMode;
		//BType (File or Scan)
		private IDBinaryType m_idbtDBinaryType;
		// Object Store client
		private IDbFileBinaryStorage m_objStore;

		/// <summary>
		/// Assigning a BinaryStream sets only the blob field and a MemoryStream only the memory
		/// field, so a non-null assignment never clears the other one; only null clears both.
		/// </summary>
		private Stream InternalStream
		{
			get {
				return GetInternalStream();
			}

			set {
				if (value is BinaryStream)
				{
					m_oInternalBinaryStream = (BinaryStream)value;
				}
				if (value is MemoryStream)
				{
					m_msObjectStoreStream = (MemoryStream) value;
				}
				if (value == null)
				{
					m_oInternalBinaryStream = null;
					m_msObjectStoreStream = null;
				}
			}
		}

		/// <summary>
		/// Opens a stream only when neither field is set, then prefers the object store buffer over
		/// the blob stream; it returns null when the access mode is None, because
		/// OpenInternalStream then opens nothing.
		/// </summary>
		private Stream GetInternalStream(bool bUseAsync = true)
		{
			if (m_msObjectStoreStream == null && m_oInternalBinaryStream == null)
			{
				// lazy init                   
				OpenInternalStream(bUseAsync);
			}
			if (m_msObjectStoreStream != null)
			{
				return m_msObjectStoreStream;
			}
			if (m_oInternalBinaryStream != null)
			{
				return m_oInternalBinaryStream;
			}

			return null;
		}

		/// <summary>
		/// A null lookup result is not cached, so every read repeats the query until a
		/// representation is found or one is assigned.
		/// </summary>
		private IFileRepresentationInternal FileRepresentationInternal
		{
			get {
				if (m_oFileRepresentation == null)
				{
					m_oFileRepresentation = FetchFileRepresentation();
				}

				return m_oFileRepresentation;
			}

			set {
				m_oFileRepresentation = value;
			}
		}

		/// <summary>
		/// FetchAllScanPages never returns null, so the first result, even an empty list, is cached
		/// and the query is not repeated.
		/// </summary>
		private List<IScanPageInternal> ScanPagesInternal
		{
			get {
				if (m_lstScanPages == null)
				{
					m_lstScanPages = FetchAllScanPages();
				}
				return m_lstScanPages;
			}
			set {
				m_lstScanPages = value;
			}
		}

		/// <summary>
		/// publics properties
		/// </summary>
		public long ChunkSizeInBytes
		{
			get {
				long lChunkSizeInBytes = DEFAULTCHUNKSIZEBYTES;

				if ( m_lChunkSizeInBytes != -1 )
				{
					lChunkSizeInBytes = m_lChunkSizeInBytes;
				}

				return lChunkSizeInBytes;
			}

			// Values below 5000 are ignored. For example, setting 4096 leaves the getter returning
			// the 262144 default, while setting 65536 sticks.
			set {
				if ( value >= 5000)
				{
					m_lChunkSizeInBytes = value;
				}
			}
		}

		public bool BlobExists
		{
			get {
				// Counts rows matching this primary key. The result is stored as 1 or 0 and never
				// queried again, so later inserts or deletes are not reflected.
				if ( m_iBlobExists == -1 )
				{
					StringBuilder sbSQL = new StringBuilder();
					sbSQL.Append("SELECT COUNT(" + IDBinaryDBFields.DBIN_KEY.ToString() + ")");
					sbSQL.Append(" FROM " + Table.ToString());
					sbSQL.Append(GetWhereClauseOfPrimaryKey());

					m_iBlobExists = (DataConn.SqlFirstNum(sbSQL.ToString()) > 0) ? 1 : 0;
				}

				return m_iBlobExists.ConvertNullToBool();
			}
		}

		public long ActualFileSize
		{
			get {
				long lActualSize = -1;
                // Reading InternalStream can open a stream lazily, and in read mode with object
                // storage that downloads the whole object. -1 means no stream could be opened.
                if (InternalStream != null)
				{
					lActualSize = InternalStream.Length;
				}
				return lActualSize;
			}
		}

		public long FileSize
		{
			get {
				// Loaded from the row only once; the value stays -1 while DbDataRow is null.
				if ( m_lFileSize == -1 && DbDataRow != null )
				{
					m_lFileSize = DbDataRow[ IDBinaryDBFields.DBIN_FILESIZE.ToString() ].ConvertNullToInt64();
				}

				return m_lFileSize;
			}

			// Negative values are ignored, so ReadFromDisk's -1 default, which is kept on the
			// object store path or on a failed read, leaves the stored size unchanged.
			private set {
				if ( value >= 0 )
				{
					m_lFileSize = value;
				}
			}
		}

		public string Hash
		{
			get {
				// m_sHash converts implicitly to string here, and an empty value triggers a reload
				// from the row on each read.
				if ( String.IsNullOrEmpty( m_sHash ) && DbDataRow != null )
				{
					m_sHash = (DornenoGUID) DbDataRow[ IDBinaryDBFields.DBIN_HASH.ToString() ].ConvertNullAndTrim();
				}

				return m_sHash;
			}

			private set {
				m_sHash = (DornenoGUID)value;
			}
		}

		public string Format
		{
			get {
				if ( String.IsNullOrEmpty( m_sFormat ) && DbDataRow != null )
				{
					m_sFormat = DbDataRow[ IDBinaryDBFields.DBIN_FORMAT.ToString() ].ConvertNullAndTrim();
				}

				return m_sFormat;
			}

			// Stores the mapped column value, which is not necessarily the extension itself; see
			// GetFormatColumn.
			private set {
				m_sFormat = GetFormatColumn( value );
			}
		}

		public IDBinaryAccess AccessMode
		{
			get {
				return m_idbaAccessMode;
			}
			set {
                // Only a real change resets the stream. ResetInternalStream sets the mode to None,
                // so the assignment must come after it or the new mode would be lost.
                if (m_idbaAccessMode != value)
                {
                    ResetInternalStream();
                    m_idbaAccessMode = value;
                }
			}
		}

		private IDBinaryType DBinaryType
		{
			get {
				return m_idbtDBinaryType;
			}
			set {
				m_idbtDBinaryType = value;
			}
		}

		public IDbFileStorageFileRepresentation FileRepresentation
		{
			get {
				return FileRepresentationInternal;
			}
		}

		public List<IDbFileStorageScanPage> ScanPages
		{
			get {
				// Returns a fresh list on each call, so callers cannot change the cached
				// ScanPagesInternal list through it.
				return new List<IDbFileStorageScanPage>(ScanPagesInternal.ToArray());
			}
		}

		#region Constructor / Destructor
		public DBinary(IDbFileStorageConfig cfgFileStorage, IDornenoDataConn oDataConn, string sDBinaryKey, IDBinaryAccess idbaAccessMode, IDBinaryType idbtDBinaryType) :
		 base(cfgFileStorage, oDataConn, DBTable.DORNENO_DBIN, IDBinaryDBFields.DBIN_KEY, sDBinaryKey)
		{
			// Opening the stream needs AccessMode, and the object store branch also needs Config
			// and PrimaryKey from the base constructor.
			AccessMode = idbaAccessMode;
			DBinaryType = idbtDBinaryType;
			ExcludedDatabaseFieldsArray = new string[] {IDBinaryDBFields.DBIN_BIN.ToString()};
			// Opens at once so a stream exists right after construction; with object storage in
			// read mode this downloads the object immediately.
			OpenInternalStream();
		}

		~DBinary()
		{
			Dispose(false);
		}

		/// <summary>
		/// Only a disposing call releases anything; the finalizer path just marks the object
		/// disposed. Exceptions are traced and IsDisposed is still set, so a second call does
		/// nothing.
		/// </summary>
		protected override void Dispose(bool bDisposing)
		{
			if (!IsDisposed)
			{
				try
				{
					if (bDisposing)
					{
                        // Dispose managed resources
                        base.Dispose(true);
                        // Dispose resources
                        ResetInternalStream();
						m_lstScanPages = null;
						m_oFileRepresentation = null;
					}
				}
				catch(Exception oException)
				{
					System.Diagnostics.Trace.Write(oException);
				}

				IsDisposed = true;
			}
		}
		#endregion

		#region Static
		internal static IDBinaryInternal Create(IDbFileStorageConfig cfgFileStorage, IDornenoDataConn oDataConn, IDBinaryType idbtBinaryType, string sExtension)
		{
			return Create(cfgFileStorage, oDataConn, idbtBinaryType, sExtension, null);
		}
	    internal static IDBinaryInternal Create(IDbFileStorageConfig cfgFileStorage, IDornenoDataConn oDataConn, IDBinaryType idbtBinaryType, string sExtension, string sDBinaryKey)
		{
			// Write mode makes the constructor open a writable stream, which for object storage is
			// an empty MemoryStream.
			DBinary oDBinary = new DBinary(cfgFileStorage, oDataConn, sDBinaryKey, IDBinaryAccess.Write, idbtBinaryType);
			oDBinary.Format = sExtension;

			// The result is null unless the INSERT affected exactly one row.
			if (!oDBinary.AddToDatabase())
			{
				oDBinary = null;
			}

			return oDBinary;
		}

		/// <summary>
		/// Example on the OraOleDb provider: ".Xml" becomes "TEXT" and ".pdf" becomes "BINARY";
		/// other providers store the extension as given.
		/// </summary>
		private string GetFormatColumn(string sExtension)
		{
			if (DataConn.DbType == DbProvider.OraOleDb)
			{
				string sExtensionUpperCase = sExtension.ToUpper();
				//Don't change this one!
				if( sExtensionUpperCase == ".HTML" || 
					sExtensionUpperCase == ".TXT" || 
					sExtensionUpperCase == ".XML" )
				{
					sExtension = "TEXT";
				}
				else
				{
					sExtension = "BINARY";
				}
			}

			return sExtension;
		}
		#endregion

		#region PRIVATE METHODS
		/// <summary>
		/// The mode is set to None before InternalStream is read, so the getter cannot lazily open
		/// a new stream just to dispose it. Errors are traced, not thrown.
		/// </summary>
		private void ResetInternalStream()
		{
			try
			{
				//reset access mode
				m_idbaAccessMode = IDBinaryAccess.None;
				//close stream
				if (InternalStream != null)
				{
					InternalStream.Dispose();
					InternalStream = null;
				}
			}
			catch (Exception oException)
			{
				System.Diagnostics.Trace.WriteLine(oException);
			}
		}

		/// <summary>
		/// Does nothing when the mode is None. With object storage, read mode downloads the whole
		/// object into memory and rewinds it so reads start at byte 0, while write mode starts from
		/// an empty buffer. Otherwise a BinaryStream is bound to the row key and the mode.
		/// </summary>
		private void OpenInternalStream(bool bUseAsync = true)
		{
			if (AccessMode != IDBinaryAccess.None)
			{
				// OBJECT STORE ENABLED
				if (Config.ObjectStorageEnabled)
				{
					// init Stream                    
					if (m_msObjectStoreStream == null)
					{
						var ms = new MemoryStream();
						if (AccessMode == IDBinaryAccess.Read)
						{
							if (m_msObjectStoreStream == null)
							{
								AsyncHelper.RunSync(() => ObjectStore.Download("files", PrimaryKey[0].Value, ms, bUseAsync));
							}
						}

						if (ms.Position != 0 && ms.CanSeek)
						{
							ms.Seek(0, SeekOrigin.Begin);
						}
						m_msObjectStoreStream = ms;
					}
					return;
				}

				// OBJECT STORE DISABLED
				InternalStream = new BinaryStream(DataConn, PrimaryKey[0].Value, AccessMode);               
			}
		}

		/// <summary>
		/// Only non-scan binaries get a representation, and only when exactly one matching row
		/// exists; zero rows, several rows or a query error give null.
		/// </summary>
		private IFileRepresentationInternal FetchFileRepresentation()
		{
			IFileRepresentationInternal oFileRepresentation = null;

			if (ValidatePrimaryKey())
			{
				if (DBinaryType != IDBinaryType.Scan)
				{
					try
					{
						StringBuilder sbSQL = new StringBuilder();
						sbSQL.Append("SELECT " + IFileRepresentationDBFields.FR_KEY.ToString());
						sbSQL.Append(" FROM " + DBTable.DORNENO_DBFRP.ToString());
						sbSQL.Append(" WHERE " + IFileRepresentationDBFields.FR_DBIN_KEY.ToString() + " = " + DataConn.SqlEncode(PrimaryKey[0].Value));

						DataSet dsFRP = new DataSet();
						DataConn.SqlQuery(sbSQL.ToString(), dsFRP, Table.ToString());

						if (dsFRP.Tables.Count > 0 && dsFRP.Tables[0].Rows.Count == 1)
						{
							string sFileRepresentationKey = dsFRP.Tables[0].Rows[0][ IFileRepresentationDBFields.FR_KEY.ToString() ].ConvertNullAndTrim();

							oFileRepresentation = new FileRepresentation(Config, DataConn, sFileRepresentationKey, null, PrimaryKey[0].Value);
						}
					}
					catch (Exception oException)
					{
						System.Diagnostics.Trace.WriteLine(oException);
					}
				}
			}
			return oFileRepresentation;
		}

		/// <summary>
		/// Skipped for file binaries. Pages come back ordered by page number, and any error leaves
		/// the list empty rather than null.
		/// </summary>
		private List<IScanPageInternal> FetchAllScanPages()
		{
			List<IScanPageInternal> lstScanPages = new List<IScanPageInternal>();

			if (ValidatePrimaryKey())
			{
				if (DBinaryType != IDBinaryType.File)
				{
					try
					{
						StringBuilder sbSQL = new StringBuilder();
						sbSQL.Append("SELECT " + FileStorageUtil.GetDBFields(typeof(IScanPageDBFields), IScanPageDBFields.SP_DBIN_KEY));
						sbSQL.Append(" FROM " + DBTable.DORNENO_DBFSC.ToString());
						sbSQL.Append(" WHERE " + IScanPageDBFields.SP_DBIN_KEY.ToString() + " = " + DataConn.SqlEncode(PrimaryKey[0].Value));
						sbSQL.Append(" ORDER BY " + IScanPageDBFields.SP_PAGE_NUMBER.ToString() + " ASC");

						DataSet dsScanPages = new DataSet();
						DataConn.SqlQuery(sbSQL.ToString(), dsScanPages, "AllScanPages");

						if (dsScanPages != null && dsScanPages.Tables.Count > 0 && dsScanPages.Tables[0].Rows.Count > 0)
						{
							foreach (DataRow drAllScanPagesRow in dsScanPages.Tables[0].Rows)
							{
								string sScanPageKey = drAllScanPagesRow[ IScanPageDBFields.SP_SC_BLOB_KEY.ToString() ].ConvertNullAndTrim();
								int iSortNumber = drAllScanPagesRow[ IScanPageDBFields.SP_PAGE_NUMBER.ToString() ].ConvertNullToInt32();
								IScanPageInternal oScanPage = new ScanPage(Config, DataConn, sScanPageKey, PrimaryKey[0].Value, iSortNumber);

								lstScanPages.Add(oScanPage);
							}
						}
					}
					catch (Exception oException)
					{
						System.Diagnostics.Trace.WriteLine(oException);
					}
				}
			}
			return lstScanPages;
		}

		/// <summary>
		/// Returns -1 when the key is invalid or the query fails, and Delete handles that
		/// differently from 0.
		/// </summary>
		private int CountAllScanPages()
		{
			int iCount = - 1;

			if (ValidatePrimaryKey())
			{
				try
				{
					StringBuilder sbSQL = new StringBuilder();
					sbSQL.Append("SELECT COUNT(" + IScanPageDBFields.SP_DBIN_KEY.ToString() + ")");
					sbSQL.Append(" FROM " + DBTable.DORNENO_DBFSC.ToString());
					sbSQL.Append(" WHERE " + IScanPageDBFields.SP_DBIN_KEY.ToString() + " = " + DataConn.SqlEncode(PrimaryKey[0].Value));

					iCount = DataConn.SqlFirstNum(sbSQL.ToString());
				}
				catch (Exception oException)
				{
					System.Diagnostics.Trace.WriteLine(oException);
				}
			}
			return iCount;
		}

		#endregion

		#region CRUD
		/// <summary>
		/// The four values are positional (key, file size, a null, format), so they must follow the
		/// column order of DatabaseFields. Any exception, or an affected-row count other than 1,
		/// yields false.
		/// </summary>
		protected override bool AddToDatabase()
		{
			int iAffectedRows = -1;

			try
			{
				if (ValidatePrimaryKey())
				{
					StringBuilder sbSQL = new StringBuilder();
					sbSQL.Append("INSERT INTO " + DBTable.DORNENO_DBIN.ToString());
					sbSQL.Append(" ( " + DatabaseFields + ")");
					sbSQL.AppendFormat(" VALUES ( {1}{0}{2}{0}{3}{0}{4} )", ", ", DataConn.SqlEncode(PrimaryKey[0].Value), DataConn.SqlEncode(FileSize), DataConn.SqlEncode(null), DataConn.SqlEncode(Format));

					iAffectedRows = DataConn.SqlExec(sbSQL.ToString());
				}
			}
			catch (Exception oException)
			{
				System.Diagnostics.Trace.Write(oException);
			}

			return iAffectedRows == 1;
		}

		/// <summary>
		/// Writes only the metadata columns size, hash and format, taken from the current property
		/// values.
		/// </summary>
		protected override bool Update()
		{
			List<KeyValuePair<Enum, object>> lstFieldValuePair = new List<KeyValuePair<Enum, object>>();
			KeyValuePair<Enum, object> oDbinFileSize = new KeyValuePair<Enum, object>((IDBinaryDBFields.DBIN_FILESIZE), FileSize);
			lstFieldValuePair.Add(oDbinFileSize);

			KeyValuePair<Enum, object> oDbinMd5Hash = new KeyValuePair<Enum, object>((IDBinaryDBFields.DBIN_HASH), Hash);
			lstFieldValuePair.Add(oDbinMd5Hash);

			KeyValuePair<Enum, object> oDbinFileType = new KeyValuePair<Enum, object>((IDBinaryDBFields.DBIN_FORMAT), Format);
			lstFieldValuePair.Add(oDbinFileType);

			return Update(lstFieldValuePair);
		}
		#endregion

		#region Events
		/// <summary>
		/// Triggers the event if someone is subscribed to it.
		/// </summary>
		protected virtual void OnIOProgressChanged(IDbFileStorageIOProgressChangedEventArgs args)
		{
			if (IOProgressChanged != null)
			{
				IOProgressChanged(this, args);
			}
		}
		#endregion

		#region Accesible IDBinaryInternal METHODS
		#region IDBinaryInternal METHODS
		/// <summary>
		/// A scan binary shared by more than one scan page is kept and true is returned at once, so
		/// its object store copy is kept too; a -1 count from a failed query takes the same path.
		/// For None the type is inferred from the page count, and the call repeats once with that
		/// type set. The object store result replaces bSuccess only after a successful database
		/// delete.
		/// </summary>
		public override bool Delete()
		{
			bool bSuccess = false;

			switch (DBinaryType)
			{
				case IDBinaryType.File:
					bSuccess = base.Delete();
					break;
				case IDBinaryType.Scan:
					int iNum = CountAllScanPages();
					if (iNum == 0 || iNum == 1)
					{
						bSuccess = base.Delete();
					}
					else
					{
						return true;
					}
					break;
				case IDBinaryType.None:
				default:
				   DBinaryType = (CountAllScanPages() >= 1) ? IDBinaryType.Scan : IDBinaryType.File;
					return Delete();
			}

			// DELETE FILE FROM OBJECT STORE
			if (bSuccess) {
				if (Config.ObjectStorageEnabled)
				{
					bSuccess = AsyncHelper.RunSync(() => ObjectStore.Delete("files", PrimaryKey[0].Value));
				}
			}

			return bSuccess;
		}
		#endregion
		#endregion

		#region Private METHODS
		/// <summary>
		/// Null whenever object storage is disabled; otherwise created once and reused.
		/// </summary>
		private IDbFileBinaryStorage ObjectStore
		{
			get {
				if (!Config.ObjectStorageEnabled)
				{
					return null;
				}
				if (m_objStore == null)
				{
					m_objStore = Storage.ObjectStore.InitObjectStore(Config);
				}
				return m_objStore;
			}
		}
		#endregion

		#region Internal METHODS
		/// <summary>
		/// Passing the current mode keeps the open stream and its position; a different mode
		/// disposes it and opens a new one.
		/// </summary>
		public Stream GetStream(IDBinaryAccess idbaAccessMode, bool bUseAsync = true)
		{
			// set stream parameters
			AccessMode = idbaAccessMode;

			return GetInternalStream(bUseAsync);

			// Do not close the returned stream!
			// You have no right to do anything with 
			// the state of the returned stream
		}

		public bool ValidateHash()
		{
			bool bIsValid = false;

			if (!Config.HashValidationEnabled)
			{
				bIsValid = true;
			}

			return bIsValid;
		}

		public bool ReadFromDisk(string sFilePathToReadFrom)
		{
			bool bSuccess = false;
			long lFileSizeFromStream = -1;
			string sNewCalculatedHash = String.Empty;
			
			// Switching to write mode resets any open stream, so the copy starts from a fresh
			// writable one.
			AccessMode = IDBinaryAccess.Write;

			try
			{
				if (File.Exists(sFilePathToReadFrom))
				{
					using (FileStream fsFileToRead = new FileStream(sFilePathToReadFrom,
													   FileMode.Open,
													   FileAccess.Read,
													   FileShare.Read,
													   (int)ChunkSizeInBytes))
					{

						var sKey = this.PrimaryKey[0].Value;
						// OBJECT STORE ENABLED
						if (Config.ObjectStorageEnabled)
						{
							bSuccess = AsyncHelper.RunSync(() => ObjectStore.Upload("files", sKey , fsFileToRead));
						}
						else // OBJECT STORE DISABLED
						{
							// The cast relies on the blob path, which holds because this branch
							// runs only with object storage disabled.
							if (((BinaryStream)InternalStream).IsBinarySqlWriterNull())
							{
								// For Oracle: If there is no BLOB available, we need to create one
								InitStream();
							}

							// Truncates first so the existing content is replaced rather than
							// overlaid.
							InternalStream.SetLength(0);

							lFileSizeFromStream = fsFileToRead.Length;

							int iIOProgress = -1;
							byte[] byBuffer = new byte[ChunkSizeInBytes];
							int iCount = 0;
							long lActualSize = 0;

							while ((iCount = fsFileToRead.Read(byBuffer, 0, (int)ChunkSizeInBytes)) > 0)
							{
								Write(byBuffer, (int)lActualSize, iCount);
								lActualSize += iCount;

								// Example: a 1,000,000-byte file read in 262144-byte chunks
								// reports 26, 52, 79 and 100. An event fires only when the rounded
								// percent changes, and an empty file never enters the loop, so the
								// division never sees a zero length.
								int iTemp = (int)Math.Round((double)lActualSize / (double)lFileSizeFromStream * 100);
								if (iIOProgress != iTemp)
								{
									iIOProgress = iTemp;
									OnIOProgressChanged(new IOProgressChangedEventArgs(iTemp, IOProgressAction.READ));
								}
							}
							bSuccess = true;
						}
						// Raised on both paths, so subscribers always see a final 100, even for
						// the object store upload.
						OnIOProgressChanged(new IOProgressChangedEventArgs(100, IOProgressAction.READ));
					}

					//only update lastmodifieddate on fileversion if this dbin is linked to File. Rule from evdabex
					if (DBinaryType == IDBinaryType.File)
					{
						FileRepresentationInternal.FileVersionInternal.UpdateLastModified();
					}

					sNewCalculatedHash = new FileHash(sFilePathToReadFrom, Config.HashValidationEnabled, true).GetHash(false);
				}
				else
				{
					System.Diagnostics.Trace.WriteLine("The given filepath [" + sFilePathToReadFrom + "] does not exist.");
				}
			}
			catch (Exception oException)
			{
				System.Diagnostics.Trace.Write(oException);
			}
			finally
			{
				//report always back to Dorneno Documents what we changed and cleanup
				ResetInternalStream();

				// Runs even after an exception. FileSize ignores -1, so a failed read or an object
				// store upload changes only the hash, and an unchanged size and hash skip the
				// database update.
				if (FileSize != lFileSizeFromStream ||
					 Hash != sNewCalculatedHash)
				{
					FileSize = lFileSizeFromStream;
					Hash = sNewCalculatedHash;
					Update();
				}
			}

			return bSuccess;
		}

		public bool WriteToDisk(string sFilePathToWrite)
		{
			bool bSuccess = false;

			AccessMode = IDBinaryAccess.Read;

			try
			{
				// FileMode.Create replaces any existing file at the path.
				using (FileStream fsFileToWrite = new FileStream( sFilePathToWrite,
								FileMode.Create,
								FileAccess.Write,
								FileShare.None,
								(int)ChunkSizeInBytes) )
				{
					// OBJECT STORE ENABLED
					if (Config.ObjectStorageEnabled)
					{
						var sKey = this.PrimaryKey[0].Value;
						// InternalStream is never touched on this path, so the object streams
						// straight into the file and is not also buffered in memory.
						bSuccess = AsyncHelper.RunSync(() => ObjectStore.Download("files", sKey, fsFileToWrite, true));
					}
					else
					{
						int iIOProgress = -1;
						byte[] byBuffer = new byte[ChunkSizeInBytes];
						int iCount = 0;
						long lActualSize = 0;

						// Read goes through InternalStream, which the read mode set above opens
						// lazily on the first call.
						while ((iCount = Read(byBuffer, 0, (int)ChunkSizeInBytes)) > 0)
						{
							fsFileToWrite.Write(byBuffer, 0, iCount);
							lActualSize += iCount;

							// ActualFileSize is the stream length; an empty stream never enters
							// the loop.
							int iTemp = (int)Math.Round((double)lActualSize / (double)ActualFileSize * 100);
							if (iIOProgress != iTemp)
							{
								iIOProgress = iTemp;
								OnIOProgressChanged(new IOProgressChangedEventArgs(iTemp, IOProgressAction.WRITE));
							}
						}
						bSuccess = true;
					}
					OnIOProgressChanged(new IOProgressChangedEventArgs(100, IOProgressAction.WRITE));
				}
			}
			catch (Exception oException)
			{
				System.Diagnostics.Trace.Write(oException);
			}
			finally
			{
				//cleanup
				ResetInternalStream();
			}

			return bSuccess;
		}

		/// <summary>
		/// Location and key are passed in rather than taken from this row. Returns false when
		/// object storage is disabled or the download throws.
		/// </summary>
		public bool DownloadFromObjectStore(Stream toStream, string sLocation, string sKey)
		{
			try
			{
				if (Config.ObjectStorageEnabled)
				{
					return AsyncHelper.RunSync(() => ObjectStore.Download(sLocation, sKey, toStream, true));
				}
			}
			catch (Exception oException)
			{
				System.Diagnostics.Trace.Write(oException);
			}
			return false;
		}

		/// <summary>
		/// A single UPDATE copies this row's blob column, size and hash into the target row,
		/// without the format. Success needs exactly one updated row, and the copy stays inside the
		/// database.
		/// </summary>
		public bool CopyTo(IDbFileStorageDBinary oDBinaryToCopyTo)
		{
			bool bSuccess = false;

			try
			{
				StringBuilder sbSQL = new StringBuilder();
				sbSQL.Append("UPDATE " + Table.ToString());
				sbSQL.AppendFormat(" SET {0} = ( SELECT {0} FROM {1} {2} )", IDBinaryDBFields.DBIN_BIN, Table, GetWhereClauseOfPrimaryKey());
				sbSQL.AppendFormat(", {0} = {1}", IDBinaryDBFields.DBIN_FILESIZE, DataConn.SqlEncode(FileSize));
				sbSQL.AppendFormat(", {0} = {1}", IDBinaryDBFields.DBIN_HASH, DataConn.SqlEncode(Hash));
				sbSQL.AppendFormat(" WHERE {0} = {1}", IDBinaryDBFields.DBIN_KEY, DataConn.SqlEncode(oDBinaryToCopyTo.PrimaryKey[0].Value));

				bSuccess = DataConn.SqlExec(sbSQL.ToString()) == 1;
			}
			catch (Exception oException)
			{
				System.Diagnostics.Trace.Write(oException);
			}

			return bSuccess;
		}

		#region Methods wrapper for BinaryStream
		/// <summary>
		/// Each wrapper goes through InternalStream, so while the mode is None the stream is null
		/// and these members throw NullReferenceException; set a mode first, for example through
		/// GetStream.
		/// </summary>
		public bool CanRead
		{
			get {
				return InternalStream.CanRead;
			}
		}
		public bool CanSeek
		{
			get {
				return InternalStream.CanSeek;
			}
		}
		public bool CanTimeout
		{
			get {
				return InternalStream.CanTimeout;
			}
		}
		public bool CanWrite
		{
			get {
				return InternalStream.CanWrite;
			}
		}
		public void Flush()
		{
			InternalStream.Flush();
		}
		public long Length
		{
			get {
				return InternalStream.Length;
			}
		}
		public long Position
		{
			get{
				return InternalStream.Position;
			}
			set {
				InternalStream.Position = value;
			}
		}
		public int Read(byte[] buffer, int offset, int count)
		{
			if (Config.ObjectStorageEnabled)
			{
				// we don't support optimized read for object store (does not make sense to buffer Stream/Stream now)
				return 0;
			}
			
			return InternalStream.Read(buffer, offset, count);
		}
		public long Seek(long offset, SeekOrigin origin)
		{
			return InternalStream.Seek(offset, origin);
		}
		public void SetLength(long value)
		{
			InternalStream.SetLength(value);
		}
		public void Write(byte[] buffer, int offset, int count)
		{
			InternalStream.Write(buffer, offset, count);
		}
		#endregion

		#region Methods wrapper for BinaryStream
		//some methods can only be fired when type of internal stream is BinaryStream
		public void InitStream()
		{
			if (InternalStream is BinaryStream)
			{
				((BinaryStream)InternalStream).InitStream();
			}
		}
		#endregion
		#endregion
	}
}
