using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Text;

using Dorneno.DornenoApp;
using Dorneno.EldeTra.Interfaces;
using Dorneno.EvdaBex;

namespace Dorneno.EldeTra
{
	internal class FileVersion : FileStorage, IFileVersionInternal
	{		
		#region IFileVersion implementations

		#region Internal members
		private IDbFileStorageDFile m_oDFile;
		private IFileRepresentationInternal m_oDefaultFileRepresentation;
		private List<IFileRepresentationInternal> m_lstFileRepresentations;
		#endregion

		#region Internal properties
		/// <summary>
		/// Resolved lazily, first from the attached DFile object and otherwise from the loaded data
		/// row. Once set, the key is never re-read.
		/// </summary>
		private string DFileKey
		{
			get
			{
				if (string.IsNullOrEmpty((string)m_sDFileKey))
				{
					if (m_oDFile != null)
					{
						m_sDFileKey = (DornenoGUID)m_oDFile.PrimaryKey[0].Value;
					}
					else if (DbDataRow != null)
					{
						m_sDFileKey = (DornenoGUID)DornenoGlobal.ConvertNullAndTrim(DbDataRow[IFileVersionDBFields.FV_DF_BLOB_KEY.ToString()]);
					}
				}
				return (string)m_sDFileKey;
			}
			set
			{
				m_sDFileKey = (DornenoGUID)value;
			}
		}

		private string DefaultFileRepresentationKey
		{
			get
			{
				// An empty key triggers a retry on every read until a non-empty value is found.
				if (string.IsNullOrEmpty((string)m_sDefaultFileRepresentationKey))
				{
					if (m_oDefaultFileRepresentation != null)
					{
						m_sDefaultFileRepresentationKey = (DornenoGUID)m_oDefaultFileRepresentation.PrimaryKey[0].Value;
					}
					else if (DbDataRow != null)
					{
						m_sDefaultFileRepresentationKey = (DornenoGUID)DornenoGlobal.ConvertNullAndTrim(DbDataRow[IFileVersionDBFields.FV_DEFAULT_FILEREPRESENTA_KEY.ToString()]);
					}
				}
				return (string)m_sDefaultFileRepresentationKey;
			}
			set
			{
				m_sDefaultFileRepresentationKey = (DornenoGUID)value;
			}
		}

		private IFileRepresentationInternal DefaultFileRepresentationInternal
		{
			get
			{
				if (m_oDefaultFileRepresentation == null)
				{
					// Built from the cached key even when that key is empty. The representation
					// object is created without checking that the key exists.
					m_oDefaultFileRepresentation = new FileRepresentation(Config, DataConn, DefaultFileRepresentationKey);
				}
				return m_oDefaultFileRepresentation;
			}
			set
			{
				m_oDefaultFileRepresentation = value;
			}
		}

		/// <summary>
		/// Provides lazy loading mechanism for all the file representation objects 
		/// </summary>
		private List<IFileRepresentationInternal> FileRepresentationsInternal
		{
			get
			{
				if (m_lstFileRepresentations == null)
				{
					// A failed load returns null, so nothing is cached and the next read reloads.
					m_lstFileRepresentations = GetAllFileRepresentations();
				}
				return m_lstFileRepresentations ?? new List<IFileRepresentationInternal>();
			}
			set
			{
				m_lstFileRepresentations = value;
			}
		}
		#endregion

		#region Private members
		/// <summary>
		/// -1 means not loaded yet. The getter then reads the value from the data row.
		/// </summary>
		private int m_iMajor = -1;
		private int m_iMinor = -1;
		private string m_sVersionCreator = string.Empty;
		private DateTime m_dtLastModifiedDate = DateTime.MinValue;
		private DateTime m_dtVersionDeleted = DateTime.MinValue;

		//These keys are stored as an optimisation. You can get the IDFile via the m_sDFileKey
		//or the m_oDFile but this is not always required for classmethods. Keeping a local copy of the key
		//keeps you from fetching a whole object just to get a a key.
		private DornenoGUID m_sDefaultFileRepresentationKey = (DornenoGUID)string.Empty;
		private DornenoGUID m_sDFileKey = (DornenoGUID)string.Empty;
		#endregion
		
		#region Interface properties		
		public string VersionNumber
		{
			get
			{
				// For example, major 2 and minor 0 give "2.0". An unloaded version with no data
				// row gives "-1.-1".
				return string.Format("{0}.{1}", Major, Minor);
			}
		}

		public int Major
		{
			get
			{
				if (m_iMajor < 0 && DbDataRow != null)
				{
					m_iMajor = DornenoGlobal.ConvertNullToInt32(DbDataRow[IFileVersionDBFields.FV_MAJOR.ToString()]);
				}
				return m_iMajor;
			}
			private set
			{
				// Negative values are ignored. Passing -1 through the constructor therefore leaves
				// the value to be loaded lazily.
				if (value >= 0)
				{
					m_iMajor = value;
				}
			}
		}

		public int Minor
		{
			get
			{
				if (m_iMinor < 0 && DbDataRow != null)
				{
					m_iMinor = DornenoGlobal.ConvertNullToInt32(DbDataRow[IFileVersionDBFields.FV_MINOR.ToString()]);
				}
				return m_iMinor;
			}
			private set
			{
				if (value >= 0)
				{
					m_iMinor = value;
				}
			}
		}

		public string VersionCreator
		{
			get
			{
				if (string.IsNullOrEmpty(m_sVersionCreator) && DbDataRow != null)
				{
					m_sVersionCreator = DornenoGlobal.ConvertNullAndTrim(DbDataRow[IFileVersionDBFields.FV_VERSION_CREATOR.ToString()]);
				}
				return m_sVersionCreator;
			}
			private set
			{
				m_sVersionCreator = value;
			}
		}

		public DateTime LastModified
		{
			get
			{
				if (m_dtLastModifiedDate == DateTime.MinValue && DbDataRow != null)
				{
					m_dtLastModifiedDate = DornenoGlobal.ConvertNullToDate(DbDataRow[IFileVersionDBFields.FV_LAST_MODIFIED_DATE.ToString()]);
				}
				return m_dtLastModifiedDate;
			}
			private set
			{
				m_dtLastModifiedDate = value;
			}
		}

		public DateTime VersionDeleted
		{
			get
			{
				if (m_dtVersionDeleted == DateTime.MinValue && DbDataRow != null)
				{
					m_dtVersionDeleted = DornenoGlobal.ConvertNullToDate(DbDataRow[IFileVersionDBFields.FV_VERSION_DELETED.ToString()]);
				}
				return m_dtVersionDeleted;
			}
			private set
			{
				m_dtVersionDeleted = value;
			}
		}

		public bool IsDeleted
		{
			get
			{
				// DateTime.MinValue means not deleted. A stored null is assumed to convert to it.
				return VersionDeleted != DateTime.MinValue;
			}
		}

		public IDbFileStorageDFile DFile
		{
			get
			{
				if (m_oDFile == null && !string.IsNullOrEmpty(DFileKey))
				{
					m_oDFile = new DFile(Config, DataConn,DFileKey);
				}
				return m_oDFile;
			}
			private set
			{
				m_oDFile = value;
			}
		}

		public IDbFileStorageFileRepresentation DefaultFileRepresentation
		{
			get
			{
				return DefaultFileRepresentationInternal;
			}
		}

		public List<IDbFileStorageFileRepresentation> FileRepresentations
		{
			get
			{
				// Returns a copy, so callers adding to or removing from it do not change the
				// cached list.
				return new List<IDbFileStorageFileRepresentation>(FileRepresentationsInternal.ToArray());
			}
		}
		#endregion

		#endregion

		#region Constructor/Destructor
		public FileVersion(IDbFileStorageConfig cfgFileStorage, IDornenoDataConn oDataConn, string sFileVersionKey)
			: this(cfgFileStorage,
			oDataConn,
			sFileVersionKey,
			null,
			-1,
			-1)
		{
		}

		public FileVersion(IDbFileStorageConfig cfgFileStorage,
						IDornenoDataConn oDataConn,
						string sFileVersionKey,
						string sDFileKey,
						int iMajor,
						int iMinor)
			: base(cfgFileStorage, oDataConn, DBTable.FileVersion, IFileVersionDBFields.FV_KEY, sFileVersionKey)
		{
			if (!string.IsNullOrEmpty(sDFileKey))
			{
				// Only a non-empty key is assigned, because the setter would otherwise overwrite
				// the lazy lookup with an empty value.
				DFileKey = sDFileKey;
			}
			Major = iMajor;
			Minor = iMinor;
		}

		~FileVersion()
		{
			Dispose(false);
		}

		protected override void Dispose(bool bDisposing)
		{
			//Cleanup only once
			if (!IsDisposed)
			{
				try
				{
					if (bDisposing)
					{
						// The base cleanup runs before cached children are disposed. Finalizer
						// calls skip all managed cleanup.
						base.Dispose(bDisposing);
						//Delete various cached objects
						if (m_oDefaultFileRepresentation != null) m_oDefaultFileRepresentation.Dispose();
						if (m_lstFileRepresentations != null)
						{
							foreach (IFileRepresentationInternal tI in m_lstFileRepresentations)
							{
								tI.Dispose();
							}
						}
						//Delete lazy loaded objects 
						m_oDFile = null;
					}
				}
				catch (Exception oException)
				{
					Trace.Write(oException);
				}
				// Set even when cleanup throws, so disposal is never retried.
				IsDisposed = true;
			}
		}
		#endregion
	
		/// <summary>
		/// Create a new file version and creates the first file representation.
		/// </summary>
		internal static IFileVersionInternal Create(IDbFileStorageConfig cfgFileStorage,
												IDornenoDataConn oDataConn, string sExtension, IDbFileStorageDFile oDFile)
		{
			DateTime dtStart = DateTime.Now;

			FileVersion oVersion = new FileVersion(cfgFileStorage, oDataConn, null);
			oVersion.DFile = oDFile;
			// The DFile must be set first, because the major number is derived from its current
			// version.
			oVersion.Major = oVersion.CalculateMajor();
			oVersion.Minor = oVersion.CalculateMinor();
			oVersion.VersionCreator = oVersion.Config.LoggedOnUser;
			oVersion.LastModified = dtStart;
			// The row is inserted before the representation exists, so its default-representation
			// key is empty. Update() writes it once the representation is created.
			if (oVersion.AddToDatabase())
			{
				//Create the default file representation
				IFileRepresentationInternal oDefaultFileRepresentation = FileRepresentation.Create(
					cfgFileStorage,
					oDataConn,
					dtStart,
					sExtension,
					oVersion);
				if (oDefaultFileRepresentation != null)
				{
					//Caching the primary file representation to save database trips
					List<IFileRepresentationInternal> listFileRepresentations = new List<IFileRepresentationInternal>();
					listFileRepresentations.Add(oDefaultFileRepresentation);
					oVersion.FileRepresentationsInternal = listFileRepresentations;
					oVersion.DefaultFileRepresentationInternal = oDefaultFileRepresentation;
					oVersion.Update();
				}
				else
				{//Bad stuff happens delete this file version and return
					// If the representation cannot be created, the inserted row is removed so no
					// version without a representation remains.
					oVersion.Delete();
					oVersion = null;
				}
			}
			else
			{
				oVersion = null;
			}
			return oVersion;
		}

		[Obsolete("Use DFile.MarkAsDeleted() since FileVersions are not to be marked as deleted, DFiles are.", true)]
		new private bool MarkAsDeleted()
		{
			VersionDeleted = DateTime.Now;
			List<KeyValuePair<Enum, Object>> listFieldsValues = new List<KeyValuePair<Enum, object>>();
			KeyValuePair<Enum, Object> kvpValue = new KeyValuePair<Enum, object>(IFileVersionDBFields.FV_VERSION_DELETED, VersionDeleted);
			listFieldsValues.Add(kvpValue);

			return Update(listFieldsValues);
		}

		#region Private Methods
		private int CalculateMajor()
		{
			int iMajor = -1;

			if (DFile != null && DFile.CurrentFileVersion != null && DFile.CurrentFileVersion.Major != -1)
			{
				// For example, a current version 3.x makes the new version 4.0. Without a current
				// version the result is 1.0.
				iMajor = DFile.CurrentFileVersion.Major + 1;
			}
			else
			{
				iMajor = 1;
			}

			return iMajor;
		}

		private int CalculateMinor()
		{
			return 0;
		}

		/// <summary>
		/// Re-Loads the data row for a file representation from the database based on the given extension.
		/// </summary>
		/// <param name="sExtension">The extension of the file representation to fetch.</param>
		private IFileRepresentationInternal FetchFileRepresentation(string sExtension)
		{
			IFileRepresentationInternal oFileRepresentationToCreate = null;
			try
			{
				//Set the database fields we want to fetch and the table we want to select them from
				StringBuilder sbSQL = new StringBuilder();
				Enum[] aSelectedFields = new Enum[]
											{
												IFileRepresentationDBFields.FR_KEY,
												IFileRepresentationDBFields.FR_DBIN_KEY        
											};
				sbSQL.Append("SELECT " + FileStorageUtil.GetCSVFromEnums(aSelectedFields));
				sbSQL.Append(" FROM " + DBTable.FileRepresentation.ToString());
				sbSQL.Append(" WHERE " +
							IFileRepresentationDBFields.FR_FV_KEY + " = " +
							DataConn.SqlEncode(PrimaryKey[0].Value));
				sbSQL.Append(" AND " +
							IFileRepresentationDBFields.FR_EXTENSION + " = " +
							DataConn.SqlEncode(sExtension));
				//Execute the query
				DataSet oResultDataSet = new DataSet();
				DataConn.SqlQuery(sbSQL.ToString(), oResultDataSet, "FileRepresentationByExtension");

				//See if the results returned are allright (there has to be data in the dataset)
				if (oResultDataSet != null && oResultDataSet.Tables.Count > 0 && oResultDataSet.Tables[0].Rows.Count == 1)
				{
					//Get the data from the result
					DataRow oDataRow = oResultDataSet.Tables[0].Rows[0];

					//Fill the member variables
					string sReturnedFileRepresentationKey = DornenoGlobal.ConvertNullAndTrim(
						oDataRow[IFileRepresentationDBFields.FR_KEY.ToString()]);
					string sReturnedDBinaryKey = DornenoGlobal.ConvertNullAndTrim(
						oDataRow[IFileRepresentationDBFields.FR_DBIN_KEY.ToString()]);

					oFileRepresentationToCreate = new FileRepresentation(Config, DataConn,
																		sReturnedFileRepresentationKey,
																		this.PrimaryKey[0].Value,
																		sReturnedDBinaryKey);
				}
			}
			catch (Exception oException)
			{
				Trace.WriteLine(oException);
			}
			return oFileRepresentationToCreate;
		}
		/// <summary>
		/// This method gets all the filerepresentation objects from the database
		/// It does a select on the database for all the IFileRepresentation objects belonging to this file version
		/// </summary>
		private List<IFileRepresentationInternal> GetAllFileRepresentations()
		{
			List<IFileRepresentationInternal> filerepresentations = new List<IFileRepresentationInternal>();
			try
			{
				//Set the database fields we want to fetch and the table we want to select them from
				StringBuilder sbSQL = new StringBuilder();
				Enum[] aSelectedFields = new Enum[]
											{
												IFileRepresentationDBFields.FR_KEY,
												IFileRepresentationDBFields.FR_DBIN_KEY        
											};
				sbSQL.Append("SELECT " + FileStorageUtil.GetCSVFromEnums(aSelectedFields));
				sbSQL.Append(" FROM " + DBTable.FileRepresentation.ToString());
				sbSQL.Append(" WHERE " +
							IFileRepresentationDBFields.FR_FV_KEY + " = " +
							DataConn.SqlEncode(PrimaryKey[0].Value));

				//Execute the query
				DataSet oResultDataSet = new DataSet();
				DataConn.SqlQuery(sbSQL.ToString(), oResultDataSet, "AllFileRepresentations");

				//See if the results returned are allright (there has to be data in the dataset)
				if (oResultDataSet != null && oResultDataSet.Tables.Count > 0 && oResultDataSet.Tables[0].Rows.Count > 0)
				{
					// Go through the query
					foreach (DataRow oDataRow in oResultDataSet.Tables[0].Rows)
					{
						//Fill the member variables
						string sReturnedFileRepresentationKey = DornenoGlobal.ConvertNullAndTrim(
							oDataRow[IFileRepresentationDBFields.FR_KEY.ToString()]);
						string sReturnedDBinaryKey = DornenoGlobal.ConvertNullAndTrim(
							oDataRow[IFileRepresentationDBFields.FR_DBIN_KEY.ToString()]);

						IFileRepresentationInternal myfilerepresentation = new FileRepresentation(Config, DataConn,
							sReturnedFileRepresentationKey,
							this.PrimaryKey[0].Value,
							sReturnedDBinaryKey);

						filerepresentations.Add(myfilerepresentation);
					}
				}
			}
			catch (Exception oException)
			{
				Trace.WriteLine(oException);
				filerepresentations = null;
			}
			return filerepresentations;
		}
		/// <summary>
		/// Interates through the list of file representations (which are already initialised) and returns
		/// the file representation matching the given extension.
		/// </summary>
		private IFileRepresentationInternal FindCachedFileRepresentation(string sExtension)
		{
			// The extension comparison is exact and case-sensitive.
			return FileRepresentationsInternal.Find(oFileRepresentation => oFileRepresentation.Extension == sExtension);
		}
		
		#endregion

		#region Overrides
		protected override bool AddToDatabase()
		{
			int iNumberOfRowsAddedToDatabase = -1;
			if (ValidatePrimaryKey())
			{
				try
				{
					StringBuilder sbSQL = new StringBuilder();
					sbSQL.Append("INSERT INTO " + Table.ToString());
					sbSQL.Append(" ( " + DatabaseFields + ")");
					// The values are placed by position. They must match the declared order of the
					// FileVersion field enum that DatabaseFields is built from.
					sbSQL.AppendFormat(" VALUES ( {1}{0}{2}{0}{3}{0}{4}{0}{5}{0}{6}{0}{7}{0}{8} )",
						", ",
						DataConn.SqlEncode(PrimaryKey[0].Value),
						DataConn.SqlEncode((object)Major),
						DataConn.SqlEncode((object)Minor),
						DataConn.SqlEncode(VersionCreator),
						DataConn.SqlEncode((object)LastModified),
						DataConn.SqlEncode((object)VersionDeleted),
						DataConn.SqlEncode(DefaultFileRepresentationKey),
						DataConn.SqlEncode(DFileKey)
						);
					iNumberOfRowsAddedToDatabase = DataConn.SqlExec(sbSQL.ToString());
				}
				catch (Exception oException)
				{
					Trace.Write(oException);
				}
			}
			// Success means exactly one row was inserted. An invalid key or an exception counts as
			// failure.
			return (iNumberOfRowsAddedToDatabase == 1);
		}

		protected override bool Update()
		{
			List<KeyValuePair<Enum, Object>> listFieldsValues = new List<KeyValuePair<Enum, object>>();
			KeyValuePair<Enum, Object> kvpValue = new KeyValuePair<Enum, object>(IFileVersionDBFields.FV_MAJOR, Major);
			listFieldsValues.Add(kvpValue);

			KeyValuePair<Enum, Object> kvpValue2 = new KeyValuePair<Enum, object>(IFileVersionDBFields.FV_MINOR, Minor);
			listFieldsValues.Add(kvpValue2);

			KeyValuePair<Enum, Object> kvpValue3 = new KeyValuePair<Enum, object>(IFileVersionDBFields.FV_VERSION_CREATOR, VersionCreator);
			listFieldsValues.Add(kvpValue3);

			KeyValuePair<Enum, Object> kvpValue4 = new KeyValuePair<Enum, object>(IFileVersionDBFields.FV_LAST_MODIFIED_DATE, LastModified);
			listFieldsValues.Add(kvpValue4);

			KeyValuePair<Enum, Object> kvpValue5 = new KeyValuePair<Enum, object>(IFileVersionDBFields.FV_VERSION_DELETED, VersionDeleted);
			listFieldsValues.Add(kvpValue5);

			KeyValuePair<Enum, Object> kvpValue6 = new KeyValuePair<Enum, object>(IFileVersionDBFields.FV_DEFAULT_FILEREPRESENTA_KEY, DefaultFileRepresentationKey);
			listFieldsValues.Add(kvpValue6);

			KeyValuePair<Enum, Object> kvpValue7 = new KeyValuePair<Enum, object>(IFileVersionDBFields.FV_DF_BLOB_KEY, DFileKey);
			listFieldsValues.Add(kvpValue7);

			return Update(listFieldsValues);
		}

		/// <summary>
		/// This function deletes the given File Version and all its Children
		/// Remark: Only deletes itself if all its children are succesfully deleted.
		/// </summary>
		public override bool Delete()
		{
			bool iSucces = true;

			// First Delete all file representations
			foreach (IFileRepresentationInternal oFileRepresentation in FileRepresentations)
			{
				if (!oFileRepresentation.Delete())
				{
					iSucces = false;
					Trace.WriteLine("Deleting " + DBTable.FileRepresentation.ToString() + oFileRepresentation.PrimaryKey + " failed");
				}
			}

			if (m_lstFileRepresentations == null)
			{
				iSucces = false;
			}

			// Then Delete itself
			if (iSucces)
			{
				// The return value reflects whether the children and the version itself were
				// deleted.
				iSucces = base.Delete();
			}
			else
			{
				Trace.WriteLine("Deleting " + Table.ToString() + PrimaryKey + " is skipped because not all child "
					  + DBTable.FileRepresentation.ToString() + "s have been successfully deleted");
			}

			return iSucces;
		}

		#endregion		
		
		#region Interface Methods

		/// <summary>
		/// This function gets a file represenatation from the (lazily loaded) list of file representations.
		/// </summary>
		public IDbFileStorageFileRepresentation GetFileRepresentation(string sExtension)
		{
			IDbFileStorageFileRepresentation filerepresentation = FindCachedFileRepresentation(sExtension);
			return filerepresentation;
		}

		/// <summary>
		/// This function resets the version to a given major and minor. It also checks if
		/// the file version is actually the last file version, and if so, if the number is
		/// correct. Resetting the version number will also recalculate the file version
		/// number for this file version.
		/// </summary>
		/// <param name="iNewMajor">The new major version which this file version needs to get to</param>
		/// <param name="iNewMinor">The new minor version which this file version needs to get to</param>
		public bool SetVersionNumber(int iNewMajor, int iNewMinor)
		{
			bool bReturnValue = false;
			bool bIsNumberValid = false;
			// Valid numbers are 0.n with n > 0, or m.n with m > 0 and n >= 0. So 0.0 and negative
			// numbers are rejected.
			if (iNewMajor == 0 && iNewMinor > 0)
			{
				bIsNumberValid = true;
			}
			else if (iNewMajor > 0 && iNewMinor >= 0)
			{
				bIsNumberValid = true;
			}

			if (bIsNumberValid == true)
			{
				IDbFileStorageFileVersion oNextVersion = DFile.GetHighestFileVersion();
				//Not valid anymore must be set to false
				bIsNumberValid = false;

				bool bCheck = false;
				//Let us find the new next version
				if (oNextVersion.Equals(this))
				{
					//Get the next to highest FV
					bCheck = true;
					oNextVersion = DFile.GetSecondHighestFileVersion();
				}
				else
				{
					if (oNextVersion.Major < this.Major)
					{
						bCheck = true;
					}
					else if (oNextVersion.Major == this.Major && oNextVersion.Minor < this.Minor)
					{
						bCheck = true;
					}
				}

				//Now depending on this file version, we must check if we can change the version numbers
				if (bCheck == true)
				{
					// Without a lower version, any valid number is accepted.
					if (oNextVersion == null)
					{
						//This was the first file version, and we can simply add a file version from scratch
						bIsNumberValid = true;
					}
					else
					{
						//We have to verify the exact numbers again
						if (oNextVersion.Major < iNewMajor)
						{
							bIsNumberValid = true;
						}
						else if ((oNextVersion.Major == iNewMajor) && (oNextVersion.Minor < iNewMinor))
						{
							bIsNumberValid = true;
						}
					}
				}

				//Set the values to the new specified values
				if ((bIsNumberValid == true))
				{
					Major = iNewMajor;
					Minor = iNewMinor;

					//If the number is correctly filled in, let's update it to storage
					if (Major == iNewMajor && Minor == iNewMinor)
					{
						bReturnValue = Update();
					}
				}
			}
			return bReturnValue;
		}

		public bool UpdateLastModified()
		{
			// Redundant with the overload, which overwrites this with a second DateTime.Now call.
			LastModified = DateTime.Now;
			return UpdateLastModified(DateTime.Now);
		}

		public bool UpdateLastModified(DateTime dateTime)
		{
			LastModified = dateTime;
			List<KeyValuePair<Enum, Object>> listFieldsValues = new List<KeyValuePair<Enum, object>>();
			KeyValuePair<Enum, Object> kvpValue = new KeyValuePair<Enum, object>(IFileVersionDBFields.FV_LAST_MODIFIED_DATE, LastModified);
			listFieldsValues.Add(kvpValue);

			return Update(listFieldsValues);
		}

		/// <summary>
		/// Creates a file representation with the given extension and adds it to the collection inside this file verion.
		/// If a file representation already exists with the given extension nothing is created and null is returned.
		/// </summary>
		public IDbFileStorageFileRepresentation CreateAndAddFileRepresentation(string sExtension, bool bMakeItDefaultRepresentation)
		{
			IFileRepresentationInternal filerepresentationToCreate = null;
			// Only persisted versions get new representations, and duplicate extensions are
			// refused with null.
			if (Exists && FindCachedFileRepresentation(sExtension) == null && m_lstFileRepresentations != null)
			{
				IFileRepresentationInternal filerepresentationCreated = FileRepresentation.Create(Config, DataConn, DateTime.Now, sExtension, this);
				if (filerepresentationCreated != null)
				{
					FileRepresentationsInternal.Add(filerepresentationCreated);
					if (bMakeItDefaultRepresentation)
					{
						DefaultFileRepresentationInternal = filerepresentationCreated;
						Update();
					}
				}
				filerepresentationToCreate = filerepresentationCreated;
			}
			return filerepresentationToCreate;
		}

		public int CompareTo(object oToCompare)
		{
			// Null and objects that are not file versions sort before every version.
			if (oToCompare == null)
			{
				return 1;
			}

			IDbFileStorageFileVersion oVersionToComareTo = oToCompare as IDbFileStorageFileVersion;
			if (oVersionToComareTo == null)
			{
				return 1;
			}

			//Compare the major property of both versions
			if (Major < oVersionToComareTo.Major)
			{
				return -1;
			}
			if (Major > oVersionToComareTo.Major)
			{
				return 1;
			}

			//Compare the minor property of both versions
			if (Minor < oVersionToComareTo.Minor)
			{
				return -1;
			}
			if (Minor > oVersionToComareTo.Minor)
			{
				return 1;
			}

			return 0;
		}
		#endregion		
	}
}
