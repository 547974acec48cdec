// The file storage's internal interfaces, which the first commit uses and declares nowhere: written from
// the classes that implement them and the members their callers use.
using System;
using System.Collections.Generic;
using System.IO;
using Dorneno.DornenoApp;

namespace Dorneno.EldeTra.Interfaces
{
	/// <summary>
	/// The file storage tables. A value's name is the table name in SQL; the second names of a
	/// table stand for the same value.
	/// </summary>
	public enum DBTable
	{
		None,
		DFILE,
		FILEVERSION,
		FILEREPRESENTATION,
		DORNENO_DBIN,
		SCANS,
		SCAN_PAGES,
		DORNENO_DBFRP = FILEREPRESENTATION,
		DORNENO_DBFSC = SCAN_PAGES,
		DFile = DFILE,
		FileVersion = FILEVERSION,
		FileRepresentation = FILEREPRESENTATION,
		FILE_REPRESENTATIONS = FILEREPRESENTATION,
		DBinary = DORNENO_DBIN,
		DBINFILESTORAGE = DORNENO_DBIN,
		Scan = SCANS,
		ScanPage = SCAN_PAGES
	}

	/// <summary>Implemented by DBinary.</summary>
	internal interface IDBinaryInternal : IDbFileStorageDBinary, IFileStorageInternal
	{
		bool BlobExists { get; }
		long FileSize { get; }
		string Hash { get; }
		string Format { get; }
		IDBinaryAccess AccessMode { get; set; }
		IDbFileStorageFileRepresentation FileRepresentation { get; }
		List<IDbFileStorageScanPage> ScanPages { get; }
		Stream GetStream(IDBinaryAccess idbaAccessMode, bool bUseAsync = true);
		bool ReadFromDisk(string sFilePathToReadFrom);
		bool WriteToDisk(string sFilePathToWrite);
		bool DownloadFromObjectStore(Stream toStream, string sLocation, string sKey);
		bool CopyTo(IDbFileStorageDBinary oDBinaryToCopyTo);
		bool CanRead { get; }
		bool CanSeek { get; }
		bool CanTimeout { get; }
		bool CanWrite { get; }
		void Flush();
		long Length { get; }
		long Position { get; set; }
		int Read(byte[] buffer, int offset, int count);
		long Seek(long offset, SeekOrigin origin);
		void SetLength(long value);
		void Write(byte[] buffer, int offset, int count);
		void InitStream();
	}

	/// <summary>Implemented by DFile.</summary>
	internal interface IDFileInternal : IDbFileStorageDFile, IFileStorageInternal
	{
		bool IsCheckedOut { get; }
		bool IsLocked { get; }
		string LockedBy { get; }
		DateTime Deleted { get; }
		bool IsDeleted { get; }
		IDbFileStorageFileVersion CurrentFileVersion { get; }
		IDbFileStorageFileVersion CheckedOutFileVersion { get; }
		List<IDbFileStorageFileVersion> FileVersions { get; }
		void Init(IDbFileStorageConfig cfgFileStorage, IDornenoDataConn oDataConn, string sBlobKey);
		bool DeleteEntity();
		IDbFileStorageFileVersion GetFileVersion(string sFileVersionKey);
		IDbFileStorageFileVersion GetFileVersion(int iMajor, int iMinor);
		IDbFileStorageFileVersion GetHighestFileVersion();
		IDbFileStorageFileVersion GetSecondHighestFileVersion();
		IDbFileStorageFileVersion CreateAndAddFileVersion();
		IDbFileStorageFileVersion CreateAndAddFileVersion(string sExtension);
		bool DeleteFileVersion(string sFileVersionKey);
		CheckInOutStatus CheckOut();
		CheckInOutStatus CheckIn();
		LockStatus Lock();
		LockStatus UnLock();
		RollbackStatus Rollback(string sFileVersionKey);
		RollbackStatus Rollback(IDbFileStorageFileVersion fvToRollbackTo);
		bool ReadFromDiskToDefault(string sFilePathToReadFrom);
		bool CreateBlankFile(string sTargetFile);
		bool WriteDefaultToDisk(string sFilePathToWrite);
	}

	/// <summary>Implemented by Scan.</summary>
	internal interface IScanInternal : IDbFileStorageScan, IFileStorageInternal
	{
		DateTime Deleted { get; }
		bool IsDeleted { get; }
		IDbFileStorageFileRepresentation PDF { get; }
		List<IDbFileStorageScanPage> ScanPages { get; }
		IDbFileStorageScanPage GetScanPageByItemKey( string sItemKey );
		void Init( IDbFileStorageConfig cfgFileStorage, IDornenoDataConn oDataConn, string sBlobKey );
		bool DeleteEntity();
		IDbFileStorageScanPage GetLastPage();
		IDbFileStorageScanPage CreateAndAddScanPage( string sScanKey, string sExtension );
		bool ReadPDFFromDisk( string sFilePathToReadFrom );
		bool ReadPDFFromDisk( string sFilePathToReadFrom, DateTime dtCreationDate );
		bool WritePDFToDisk( string sFilePathToWrite );
		ScanPageStatus ChangePageNumber( string sScanKey, int iCurrentPageNumber, int iNewPageNumber );
	}

}
