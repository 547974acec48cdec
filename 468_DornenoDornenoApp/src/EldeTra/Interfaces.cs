// The file storage's public interfaces, which the first commit uses and declares nowhere: written from
// the classes of 261 that implement them and the members their callers use.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Threading.Tasks;
using Dorneno.DornenoApp;

namespace Dorneno.EldeTra.Interfaces
{
	public enum IDBinaryAccess
	{
		None,
		READ,
		ACCESS_READ,
		Read,
		ReadOnly,
		ReadBlob,
		Write,
		WriteBlob,
		ACCESS_WRITE,
		READ_WRITE
	}

	public enum ScanPageStatus
	{
		Undefined,
		OK,
		Success,
		ChangePageNumberOperationFailed,
		CouldBeDeleted,
		CouldNotBeCreated,
		CouldNotBeDeleted,
		FileRenameFailed,
		PageNumberLessThanOne,
		PageNumberNotChanged,
		PageNumberOutsOfBounds,
		ScanBlobObjectNotExisting,
		ScanPageNotLinkedInBlobLevel,
		ScanPageNumberCouldBeSetOrUpdated,
		ScanPageObjectNotProperlyInitialized,
		TargetPageNumberAlreadyExists
	}

	public enum LockStatus
	{
		NONE,
		OK_LOCK,
		OK_UNLOCK,
		WARNING_ALREADY_LOCKED,
		WARNING_NOT_LOCKED,
		INCONSISTENT_LOCK,
		SERVER_ERROR
	}

	public enum IOProgressAction
	{
		READ,
		WRITE
	}

	public enum RollbackStatus
	{
		NONE,
		OK,
		NOTHING_TO_ROLLBACK,
		INCONSISTENT_ROLLBACK,
		INVALID_PARAMETER,
		Successful = OK
	}

	public enum CheckInOutStatus
	{
		None,
		NONE,
		Unknown,
		IN,
		OK_CHECKIN,
		OK_CHECKOUT,
		CheckedIn,
		CheckedOut,
		NotCheckedOut,
		AlreadyCheckedOut,
		OutByThisUser,
		CheckedOutByAnotherUser,
		CheckedOutByFormUser,
		CHECKIN_WARNING_NOT_CHECKEDOUT,
		CHECKOUT_WARNING_ALREADY_CHECKEDOUT,
		INCONSISTENT_CHECKIN,
		SERVER_ERROR,
		Success,
		FailedForUnknownReason
	}

	public delegate void IOProgressChangedHandler(object sender, IDbFileStorageIOProgressChangedEventArgs e);

	/// <summary>Implemented by ObjectStore.</summary>
	public interface IDbFileBinaryStorage
	{
		Task<bool> Delete(string sLocation, string sKey);
		Task<bool> Download(string sLocation, string sKey, Stream strDestination, bool bUseAsync = true);
		Task<bool> Upload(string sLocation, string sKey, Stream strContent);
	}

	/// <summary>Implemented by Blob.</summary>
	public interface IDbFileStorageBlob : IDbFileStorageFileStorage
	{
		bool DeleteEntity();
	}

	/// <summary>Implemented by Config.</summary>
	public interface IDbFileStorageConfig
	{
		string LoggedOnUser { get; set; }
		bool HashValidationEnabled { get; set; }
		bool MarkAsDeleted { get; set; }
		string AzureStorageConnectionString { get; set; }
		string S3ServiceUrl { get; set; }
		string S3AccessKey { get; set; }
		string S3SecretKey { get; set; }
		string S3BucketNamePrefix { get; set; }
		bool ObjectStorageEnabled { get; set; }
		bool UseVersionManagement { get; set; }
		void Add(string sKey, object oValue);
		object Get(string sKey);
	}

	/// <summary>Implemented by DBinary.</summary>
	public interface IDbFileStorageDBinary : IDbFileStorageFileStorage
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
	public interface IDbFileStorageDFile : IDbFileStorageBlob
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

	/// <summary>Implemented by FileRepresentation.</summary>
	public interface IDbFileStorageFileRepresentation : IDbFileStorageFileStorage
	{
		DateTime CreationDate { get; }
		string Extension { get; }
		IDbFileStorageFileVersion FileVersion { get; }
		IDbFileStorageDBinary DBinary { get; }
		bool SetCreationDate(DateTime dtCreationDate);
	}

	/// <summary>Implemented by FileStorage.</summary>
	public interface IDbFileStorageFileStorage : IDisposable
	{
		IDbFileStoragePrimaryKeyContainer PrimaryKey { get; }
		bool Exists { get; }
		void Init(IDbFileStorageConfig cfgFileStorage, IDornenoDataConn oDataConn, System.Enum enumPrimaryKey, string sPrimaryKeyValue);
		void Init(IDbFileStorageConfig cfgFileStorage, IDornenoDataConn oDataConn, IDbFileStoragePrimaryKeyContainer lstPrimaryKey);
		bool Delete();
		bool Equals(IDbFileStorageFileStorage x, IDbFileStorageFileStorage y);
		int GetHashCode(IDbFileStorageFileStorage obj);
	}

	/// <summary>Implemented by FileVersion.</summary>
	public interface IDbFileStorageFileVersion : IDbFileStorageFileStorage
	{
		string VersionNumber { get; }
		int Major { get; }
		int Minor { get; }
		string VersionCreator { get; }
		DateTime LastModified { get; }
		bool IsDeleted { get; }
		IDbFileStorageDFile DFile { get; }
		IDbFileStorageFileRepresentation DefaultFileRepresentation { get; }
		List<IDbFileStorageFileRepresentation> FileRepresentations { get; }
		bool SetVersionNumber(int iNewMajor, int iNewMinor);
		bool UpdateLastModified();
		bool UpdateLastModified(DateTime dateTime);
		IDbFileStorageFileRepresentation CreateAndAddFileRepresentation(string sExtension, bool bMakeItDefaultRepresentation);
		int CompareTo(object oToCompare);
	}

	/// <summary>Implemented by IOProgressChangedEventArgs.</summary>
	public interface IDbFileStorageIOProgressChangedEventArgs
	{
		int Progress { get; }
		IOProgressAction Action { get; }
	}

	/// <summary>Implemented by PrimaryKeyContainer.</summary>
	public interface IDbFileStoragePrimaryKeyContainer : IList<KeyValuePair<Enum, string>>
	{
		bool Equals(IDbFileStoragePrimaryKeyContainer x, IDbFileStoragePrimaryKeyContainer y);
		int GetHashCode(IDbFileStoragePrimaryKeyContainer lstPrimaryKey);
	}

	/// <summary>Implemented by Scan.</summary>
	public interface IDbFileStorageScan : IDbFileStorageBlob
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

	/// <summary>Implemented by ScanPage.</summary>
	public interface IDbFileStorageScanPage : IDbFileStorageFileStorage
	{
		int PageNumber { get; }
		IDbFileStorageScan Scan { get; }
		IDbFileStorageDBinary DBinary { get; }
		void Init(IDbFileStorageConfig cfgFileStorage, IDornenoDataConn oDataConn, string sBlobKey, string sScanKey, int iPageNumber);
		bool SetAndUpdatePageNumber(int iNewPageNumber);
	}

	/// <summary>Implemented by BinaryStream.</summary>
	public interface IDbFileStorageStream
	{
		bool IsDisposed { get; }
		void InitStream();
		bool IsBinarySqlWriterNull();
	}

}
