/*
 * Exposes a SOAP web service that lets a desktop client download, upload, lock and manage document
 * files held by the application, plus a helper class that prepares one stored document, template
 * or merge file for download or takes it back after an upload. Most web methods first check the
 * SOAP client header, then rewrite the client-supplied path into a full server path through the
 * configuration, and only then call the file helpers. Several also consume a one-time nonce tied
 * to the action and path. An upload runs in order: StartUpload returns a temp file name, Upload or
 * UploadBase64 append chunks, and StopUpload, StopUploadEx or StopUploadEx2 finish it. clsBlob
 * resolves its key when the key is assigned, and Download then chooses whether to copy into a temp
 * file, compress it into the download folder, or stream from the source.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Web;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Web.Configuration;
using System.Security.Cryptography;
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using Dorneno.TorraDex;
using Dorneno.GaltaNia;
using JoinNow.Entities;
using System.Xml.Serialization;
using Dorneno.ADFS;

namespace Decos.TorraDex
{
	/// <summary>
	/// A new instance serves each request. The SOAP runtime fills ClientHeader for methods marked
	/// with the SoapHeader attribute. Some methods test it for null before calling Authenticated,
	/// and others call Authenticated directly.
	/// </summary>
	public class DDCWebService : WebService
	{
		/// <summary>
		/// The constructor's first read of DecosApplication sets this field, which is why Token can
		/// read it directly.
		/// </summary>
		private Dorneno.DornenoApp.App		m_App;
		/// <summary>
		/// The plain value expected after DornenoDecrypt of the argument passed to TearDown and
		/// Token.
		/// </summary>
		private const string			sTeardownServiceName = "rkbo1nn";
		public Header					ClientHeader;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Get the app wapl level DecosApp obect, Client header and global web.config is used
		/// to populate DecosApp
		/// </summary>
		protected Dorneno.DornenoApp.App DecosApplication
		{
			get 
			{ 
				// Fetched on first access and reused for later reads on this instance.
				if (m_App == null) this.m_App = CommonShared.DornenoApp;
				return m_App; 

			}
		}
		#region Constructors/Destructors

		/// <summary>
		/// -1 means no timeout was captured. Dispose restores the saved value only when it is zero
		/// or more.
		/// </summary>
		private int m_iServerScriptTimeout = -1;
		public DDCWebService()
		{
			InitializeComponent();

			// Keeps the current script timeout so Dispose can put it back after this request runs
			// with 90 seconds.
			m_iServerScriptTimeout = Server.ScriptTimeout;
			Server.ScriptTimeout = 90;
			// Applied on every construction, so the compression step in clsBlob.Download follows
			// the current configuration.
			Dorneno.NortaLia.DisableCompression = DecosApplication.Config.DisableCompressionDDC;
		}
		#endregion

		#region Private Methods

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if(disposing && components != null)
			{
				components.Dispose();
			}

			// Restores the timeout saved in the constructor.
			if(m_iServerScriptTimeout >= 0) Server.ScriptTimeout = m_iServerScriptTimeout;

			base.Dispose (disposing);
		}

		#endregion

        [WebMethod]
        [SoapHeader("ClientHeader", Direction = SoapHeaderDirection.In)]
        public bool TearDown(string sServiceName)
        {
            // The && operator short-circuits, so decryption only runs for authenticated callers.
            // The method reports whether the check passes and performs no other action.
            return ClientHeader.Authenticated() &&
                DornenoGlobal.DornenoDecrypt(sServiceName).Equals(sTeardownServiceName);
        }

		[WebMethod]
		public string Token(string sUnlockCode)
		{
            // Returns an empty string when the application has no data connection.
            if (m_App.DataConn == null) return "";

			clsFileSystemObject.InitializeTrace();

            // When the code matches, the token is the encrypted hex form of the caller's IP
            // followed by the current UTC ticks. Otherwise it encrypts a fixed address with
            // DateTime.MaxValue ticks (3155378975999999999), so the result carries no caller data.
            if (DornenoGlobal.DornenoDecrypt(sUnlockCode).Equals(sTeardownServiceName))
            {
                string sIP = Header.HexIP(Dorneno.EvdaBex.DornenoGlobal.GetRemoteIP(System.Web.HttpContext.Current));
                string sUniID = DateTime.UtcNow.Ticks.ToString();
                return Encryption.RijnDaelEncrypt(sIP + sUniID);
            }
            else
            {
                string sIP = Header.HexIP("0.1.2.3");
                string sUniID = DateTime.MaxValue.Ticks.ToString();
                return Encryption.RijnDaelEncrypt(sIP + sUniID);
            }
		}

		#region Public Methods

		[WebMethod]
		[SoapHeader("ClientHeader", Direction = SoapHeaderDirection.In)]
		public string Download(string sFileLocation, ref long lFileSize)
		{
            // The checks run left to right: header, daily usage for the file's length, then path
            // conversion. The conversion rewrites sFileLocation through ref, so the code below
            // sees the full server path.
            if (ClientHeader.Authenticated()
                    && DecosApplication.DailyUsage.IsUsageAllowed(DornenoDailyUsage.UsageAction.ConvertDocument, Dorneno.EvdaBex.DornenoFSO.FileLength(sFileLocation))
                    && DecosApplication.Config.ToFullDornenoPath(ref sFileLocation, true))
			{
                // A signing .ini file needs no nonce. For any other file the nonce is looked up
                // under "Download " plus the path and removed, so each nonce serves one download.
                bool isSignIni = IsSignIni(sFileLocation);
                DornenoNonce nonce = isSignIni ? null : DornenoNonce.GetAndRemoveNonce(DecosApplication, ClientHeader.Nonce, "Download " + sFileLocation);
                // && binds tighter than ||, so the download goes ahead for a signing .ini, a valid
                // nonce, or nonce security turned off in the configuration.
                if (isSignIni || (nonce != null && nonce.IsValid(DecosApplication) || DecosApplication.Config.DDCDisableNonceSecurity))
				{
					AddToAuditLog("Download", sFileLocation);

					// The nonce passed to PrepareForDownload is null when the signing .ini bypass
					// or the disabled-security setting let the call through.
					clsFile file = new clsFile(Server.MapPath("Download"), sFileLocation);

					string ret = file.PrepareForDownload(nonce);
					// Hands the prepared size back to the client through the ref parameter.
					lFileSize = file.DownloadSize;
					return ret;
				}
			}
			// An empty string is the only signal that any check failed.
			return string.Empty;
        }

        /// <summary>
        /// Returns true only for an existing file with the exact, case-sensitive extension ".ini",
        /// written between -5 and 59 seconds ago to allow for clock skew. Its name must be 32 hex
        /// characters naming a BLOB in the expiring cache, and the blob's path must contain its
        /// parent folder as a "\folder\" segment. For example, "...\abc\&lt;32 hex&gt;.ini" written
        /// 10 seconds ago needs a blob path containing "\abc\".
        /// </summary>
        private bool IsSignIni(string sFileLocation)
        {
            try
            {
                if (Path.GetExtension(sFileLocation) == ".ini" && File.Exists(sFileLocation))
                {
                    DateTime written = File.GetLastWriteTimeUtc(sFileLocation);
                    // The cast truncates, so 59.9 seconds counts as 59 and still passes.
                    int age = (int) (DateTime.UtcNow - written).TotalSeconds;
                    if (age > -5 && age < 60)
                    {
                        string name = Path.GetFileNameWithoutExtension(sFileLocation);
                        string folder = Path.GetFileName(Path.GetDirectoryName(sFileLocation));
                        if (name.Length == 32 && DornenoGlobal.IsHexaDecimal(name))
                        {
                            IGaltaNiaBlob blob = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromExpiringCache(name, this.DecosApplication, "BLOB") as IGaltaNiaBlob;
                            return blob != null && blob.FileExists && blob.FileName.IndexOf(string.Format("\\{0}\\", folder), StringComparison.OrdinalIgnoreCase) >= 0;
                        }
                    }
                }
            }
            catch (Exception xx)
            {
                // Any exception is only traced, and the file is treated as not being a signing
                // .ini.
                Trace.Write(xx);
            }
            return false;        
        }


        /// <summary>
        /// Download an old version of a blob
		/// USES DDCWEBSERVICE
        /// </summary>
        [WebMethod]
        [SoapHeader("ClientHeader", Direction = SoapHeaderDirection.In)]
        public string DownloadOldVersion(string sFileLocation, ref long lFileSize)
        {
            // Unlike Download, this method has no usage-quota check and no signing .ini bypass.
            // Its nonce is keyed by "DownloadOldVersion " plus the path, and the audit entry is
            // still "Download".
            if ((ClientHeader.Authenticated()) && (DecosApplication.Config.ToFullDornenoPath(ref sFileLocation, true)))
            {
				DornenoNonce nonce = DornenoNonce.GetAndRemoveNonce(DecosApplication, ClientHeader.Nonce, "DownloadOldVersion " + sFileLocation);
                if ((nonce != null && nonce.IsValid(DecosApplication)) || DecosApplication.Config.DDCDisableNonceSecurity)
                {
                    AddToAuditLog("Download", sFileLocation);

                    clsFile file = new clsFile(Server.MapPath("Download"), sFileLocation);

                    string ret = file.PrepareOldVersionForDownload(nonce);
                    lFileSize = file.DownloadSize;
                    return ret;
                }
            }
            return string.Empty;
        }


		[WebMethod]
		[SoapHeader("ClientHeader", Direction = SoapHeaderDirection.In)]
		public void DownloadHasFinished(string sDownloadUrl)
		{
			// Any authenticated caller can remove a prepared download. The result of the path
			// conversion is ignored.
			if(ClientHeader.Authenticated()) 
			{
				DecosApplication.Config.ToFullDornenoPath(ref sDownloadUrl, true);				

				sDownloadUrl = HttpUtility.UrlDecode(sDownloadUrl);
				// Only the part after the last '/', '\' or ':' is kept, so the name is resolved
				// directly inside the Download folder. For example, ".../Download/a%20b.txt"
				// decodes to "a b.txt". Delete errors are swallowed.
				int iLastIndex = sDownloadUrl.LastIndexOfAny(new char[] { '/', '\\', ':' });
				string sFileLocation = Path.Combine(this.Server.MapPath("Download"), sDownloadUrl.Substring(iLastIndex + 1));
                if (File.Exists(sFileLocation))
                {
                    try
                    {
                        File.Delete(sFileLocation);
                    }
                    catch { }
                }
			}
		}

		[WebMethod]
		[SoapHeader("ClientHeader", Direction = SoapHeaderDirection.In)]
		public string StartUpload()
		{
			if (ClientHeader.Authenticated())
			{
				// With nonce security off, the bare temp file name is returned.
				if (DecosApplication.Config.DDCDisableNonceSecurity)
				{
					return clsFile.BeginUpload();
				}
				DornenoNonce nonce = DornenoNonce.GetAndRemoveNonce(DecosApplication, ClientHeader.Nonce, "StartUpload");
				if (nonce != null && nonce.IsValid(DecosApplication))
				{
					string tempfile = clsFile.BeginUpload();
					// Returns "newNonce|tempfile". The new nonce keeps the consumed nonce's blob
					// and user keys and is created with 86400, so clients must split the result on
					// '|'.
					return DornenoNonce.GenerateNonce(DecosApplication, nonce.BlobKey, 86400, nonce.UserItemKey) + "|" + tempfile;
				}
			}
            return string.Empty; 
		}

		[WebMethod]
		[SoapHeader("ClientHeader", Direction = SoapHeaderDirection.In)]
		public bool Upload(string sTempFile, byte[] btFile, long lOffSet)
		{
			// Returns false without writing when the header check fails.
			return ClientHeader.Authenticated() && clsFile.Upload(sTempFile, btFile, lOffSet);
		}

		[WebMethod]
		[SoapHeader("ClientHeader", Direction = SoapHeaderDirection.In)]
		public bool UploadBase64(string sTempFile, string sBase64Data, long lOffSet)
		{
			// Same as Upload, but the chunk arrives as base64 text.
			return ClientHeader.Authenticated() && clsFile.UploadBase64(sTempFile, sBase64Data, lOffSet);
		}

		[WebMethod]
		[SoapHeader("ClientHeader", Direction = SoapHeaderDirection.In)]
		public void StopUpload(string sFileOnServer, string sTempFile, string sBackupFile)
		{
			// Finishes the upload without a blob key and discards the result.
			StopUploadEx(sFileOnServer, sTempFile, sBackupFile, string.Empty);
		}
        
        /// <summary>
        /// Writes only when auditing is enabled. Any exception is swallowed, so an audit failure
        /// never stops the file action that called it.
        /// </summary>
        private void AddToAuditLog(string sAction, string sFile)
        {
            try
            {
                if(AuditInfo.AuditEnabled)
                {
                    AuditInfo auditDDC = new AuditInfo(sAction, sFile);
                    auditDDC.WriteAudit();
                }
            }
            catch { }
        }

		[WebMethod]
		[SoapHeader("ClientHeader", Direction = SoapHeaderDirection.In)]
		public bool MoveFile(string sSourcePath, string sTargetPath, bool bOverWrite)
		{
			// Both paths must convert before the move runs, and each step short-circuits the ones
			// after it.
			return ClientHeader.Authenticated() && 
                DecosApplication.Config.ToFullDornenoPath(ref sSourcePath, false) && 
                DecosApplication.Config.ToFullDornenoPath(ref sTargetPath, false)  && 
                clsFileSystemObject.MoveFile(sSourcePath,sTargetPath, bOverWrite);
		}

		[WebMethod]
		[SoapHeader("ClientHeader", Direction = SoapHeaderDirection.In)]
		public bool DeleteFile(string sPath)
		{
			// Returns false when the header or path check fails, without calling DeleteFile.
			return ClientHeader.Authenticated() && 
                DecosApplication.Config.ToFullDornenoPath(ref sPath, false) && 
                clsFileSystemObject.DeleteFile(sPath);
		}

		[WebMethod]
		[SoapHeader("ClientHeader", Direction = SoapHeaderDirection.In)]
		public bool FileExist(string sPath)
		{
			return ClientHeader.Authenticated() && 
                DecosApplication.Config.ToFullDornenoPath(ref sPath, true) && 
                clsFileSystemObject.FileExist(sPath);
		}

		[WebMethod]
		[SoapHeader("ClientHeader", Direction = SoapHeaderDirection.In)]
		public string ReadIniFile(string sIniFile, string sSection, string sKeyName)
		{
			// An empty string is returned both on a failed check and possibly for a missing key.
			if(ClientHeader.Authenticated() && DecosApplication.Config.ToFullDornenoPath(ref sIniFile, true)) 
				return clsFileSystemObject.ReadIniFile(sIniFile, sSection, sKeyName);
			return "";
		}

		[WebMethod]
		[SoapHeader("ClientHeader", Direction = SoapHeaderDirection.In)]
		public void WriteIniFile(string sIniFile, string sSection, string sKeyName, string sValue)
		{
			// The write is silently skipped when the header or path check fails.
			if(ClientHeader.Authenticated() && DecosApplication.Config.ToFullDornenoPath(ref sIniFile, false)) 
				clsFileSystemObject.WriteIniFile(sIniFile, sSection, sKeyName, sValue);
		}

		[WebMethod]
		[SoapHeader("ClientHeader", Direction = SoapHeaderDirection.In)]
		public DateTime DateLastModified(string sFile)
		{
			// DateTime.MinValue signals a failed check.
			if(ClientHeader.Authenticated() && DecosApplication.Config.ToFullDornenoPath(ref sFile, false))
				return clsFileSystemObject.DateLastModified(sFile);
			return DateTime.MinValue;
		}

		[WebMethod]
		[SoapHeader("ClientHeader", Direction = SoapHeaderDirection.In)]
		public long FileSize(string sFile)
		{
			// 0 is returned on a failed check, so it cannot be told apart from an empty file.
			if(ClientHeader.Authenticated() && DecosApplication.Config.ToFullDornenoPath(ref sFile, false))
				return clsFileSystemObject.FileSize(sFile);
			return 0;
		}

		[WebMethod]
		[SoapHeader("ClientHeader", Direction = SoapHeaderDirection.In)]
		public void ItemEvent(string sEventType, string sAppId, string sUserKey, string sItemType, string sItemKey, string sEventData)
		{
			// The event data is URL-decoded before it is forwarded. StopUploadEx2 also calls this
			// method internally after its own header check.
			if (ClientHeader != null && ClientHeader.Authenticated())
				clsFileSystemObject.ItemEvent(sEventType, sAppId, sUserKey, sItemType, sItemKey, System.Web.HttpUtility.UrlDecode(sEventData));
		}

		[WebMethod]
		[SoapHeader("ClientHeader", Direction = SoapHeaderDirection.In)]
		public int GetClientTimeOffset(string sClientTimeStamp)
		{
			// The header is not checked here. The result is the server's current zone offset minus
			// the offset parsed from the client stamp, and 0 if parsing fails.
			int iTimeOffset = 0;
			try
			{
				DornenoDate dtClientDate = new DornenoDate(sClientTimeStamp);
				iTimeOffset = DornenoDate.GetTimeZoneOffSet(DateTime.Now) - dtClientDate.GetTimeZoneOffSet();
			}
			catch(Exception x)
			{
				Trace.WriteLine(x);
			}

			return iTimeOffset;
		}

        [WebMethod]
        [SoapHeader("ClientHeader", Direction = SoapHeaderDirection.In)]
        public string StartPdfConversion(string sBlobItemKey, string sUserName)
        {
            if (ClientHeader.Authenticated())
            {
                // Passes an empty second argument and true, and returns the helper's result
                // unchanged.
                return DornenoGlobal.SendCallToConvertToPdf(this.DecosApplication, sBlobItemKey, string.Empty, sUserName, true);
            }
            return string.Empty;

        }

        [WebMethod]
        [SoapHeader("ClientHeader", Direction = SoapHeaderDirection.In)]
        public bool OpenDoc(string sUserName, string sBlobKey)
        {
          if (ClientHeader != null && ClientHeader.Authenticated())
          {
              // When the blob has a symbolic link key, the lock is placed on that key instead. The
              // lock is stamped with the current UTC time.
              FileLock fLock = new FileLock(sUserName);
              string sSymbKey = CommonShared.GetSymbolicLinkKey(sBlobKey);

              if (!string.IsNullOrEmpty(sSymbKey))
                  sBlobKey = sSymbKey;

              bool bLocked = fLock.LockFile(sBlobKey, DateTime.UtcNow);
              Trace.WriteLine(String.Format("Lock request of {0} by {1} result {2}", sBlobKey, sUserName, bLocked));
              return bLocked;
          }
          return false;
        }

        [WebMethod]
        [SoapHeader("ClientHeader", Direction = SoapHeaderDirection.In)]
        public string LockFile(string sUserName, string sBlobItemKey)
        {
          // Returns "OK", "FAILED", "owner|full name" when another user holds the lock,
          // "~WOPI|Office Online" for that owner, or an empty string when the header check fails.
          if (ClientHeader != null && ClientHeader.Authenticated())
          {
              FileLock fLock = new FileLock(sUserName);
              string sSymbKey = CommonShared.GetSymbolicLinkKey(sBlobItemKey);

              if (!string.IsNullOrEmpty(sSymbKey))
                  sBlobItemKey = sSymbKey;

              bool bLocked = fLock.LockFile(sBlobItemKey, DateTime.UtcNow);
              Trace.WriteLine(String.Format("Lock request of {0} by {1} result {2}", sBlobItemKey, sUserName, bLocked));
              if (!bLocked)
              {
                  string sLockedBy = fLock.FileLockedBy(sBlobItemKey);
                  // If no owner is found, or the owner matches the caller case-insensitively, the
                  // result is "FAILED" rather than an owner name.
                  if (!string.IsNullOrEmpty(sLockedBy) && string.Compare(sUserName, sLockedBy, true) != 0)
                  {
                      // For example, a lock held by "user1" returns "user1|" followed by that
                      // user's full name.
                      if (sLockedBy == "~WOPI") sLockedBy += "|Office Online";
                      else sLockedBy = sLockedBy + "|" + fLock.DornenoApp.Item.GetFullNameFromUserName(sLockedBy);
                      return sLockedBy;
                  }
                  return "FAILED";
              }
              return "OK";
          }
          return string.Empty;
        }

        [WebMethod]
        [SoapHeader("ClientHeader", Direction = SoapHeaderDirection.In)]
        public bool CloseDoc(string sUserName, string sBlobKey)
        {
          if (ClientHeader != null && ClientHeader.Authenticated())
          {
              FileLock fLock = new FileLock(sUserName);
              string sSymbKey = CommonShared.GetSymbolicLinkKey(sBlobKey);

              if (!string.IsNullOrEmpty(sSymbKey))
                  sBlobKey = sSymbKey;

              // bLocked holds the result of the unlock here, not the lock state.
              bool bLocked = fLock.UnlockFile(sBlobKey);
              Trace.WriteLine(String.Format("Unlock request of {0} by {1} result {2}", sBlobKey, sUserName, bLocked));
              return bLocked;
          }
          return false;
        }

		[WebMethod]
		[SoapHeader("ClientHeader", Direction = SoapHeaderDirection.In)]
		public bool StopUploadEx(string sFileOnServer, string sTempFile, string sBackupFile, string sBlobKey)
		{
			// Forwards with an empty user name, so the application user is not switched.
			return StopUploadEx2(sFileOnServer, sTempFile, sBackupFile, sBlobKey, "");
		}

        [WebMethod]
        [SoapHeader("ClientHeader", Direction = SoapHeaderDirection.In)]
        public bool StopUploadEx2(string sFileOnServer, string sTempFile, string sBackupFile, string sBlobKey, string sUserName)
        {
            // Set only when the application user is swapped, so finally knows what to restore.
            Dorneno.EvdaBex.DornenoUser prevUser = null;
            // The target and backup paths are rewritten to full paths, and the target must be an
            // allowed upload location. The temp file name is passed on unconverted.
            if (ClientHeader != null
                && ClientHeader.Authenticated()
                && DecosApplication.Config.ToFullDornenoPath(ref sFileOnServer, true)
                && DecosApplication.Config.ToFullDornenoPath(ref sBackupFile, true)
                && DecosApplication.Config.IsAllowedUploadLocation(sFileOnServer))
            {
                try
                {
                    // A user name is recorded in the request items under "DDCUSERNAME". If it
                    // differs case-insensitively from the current application user, that user is
                    // swapped in for the update and restored in finally.
                    if (sUserName != null && sUserName.Length > 0)
                    {
                        HttpContext.Current.Items.Add("DDCUSERNAME", sUserName);
                        if (string.Compare(DecosApplication.User.UserName, sUserName, true) != 0)
                        {
                            prevUser = DecosApplication.User;
                            DecosApplication.User = new Dorneno.EvdaBex.DornenoUser(DecosApplication, sUserName);
                        }
                    }
                    AddToAuditLog("Upload", sFileOnServer);
                    // Raises UPDATEBLOB with the full server path as event data before the upload
                    // completes.
                    ItemEvent("UPDATEBLOB", "DDCSERVER", "", "BLOB", "", sFileOnServer);
                    clsFile file = new clsFile(sFileOnServer);
                    IGaltaNiaBlob blob = file.EndUpload(sTempFile, sBackupFile, sBlobKey);
                    if (blob != null)
                    {
                        // The blob's current hash is stored as OldHash only when a non-empty hash
                        // comes back.
                        string hash = new FileHash(blob).GetHash(false);
                        if (hash.Length > 0) blob.OldHash = hash;
                    }
                }
                catch (Exception x)
                {
                    // Failures are only traced.
                    Trace.WriteLine(x);
                }
                finally
                {
                    if (prevUser != null) DecosApplication.User = prevUser;
                }
            }
            // The result is true on every path, so it does not report whether the upload was
            // applied.
            return true;
        }

        #endregion

	}

	/// <summary>
	/// Wraps one item key. Assigning Key decides whether the key names a plain blob, a template or
	/// a merge file and loads the matching object. Download and EndUpload then work from that
	/// object and FilePath.
	/// </summary>
	public class clsBlob
	{
		private string						m_sKey;

		/// <summary>
		/// An empty value means the path has not been resolved yet. The FilePath getter fills it on
		/// demand.
		/// </summary>
		public	string						m_sFilePath = "";
		public	string						Template;
		public	string						User;
		private bool						m_bCreateMergeFile;
		private bool						m_bDownloadTemplate;
		/// <summary>
		/// -1 means the size has not been computed. Download overwrites it with the compressed
		/// length.
		/// </summary>
		private long						m_lDownloadFileSize = -1;

		private clsDirectApp				m_App;

		private IGaltaNiaBlob				m_dibBlob;
		private IGaltaNiaTemplate			m_diTemplate;

		private const string	USERPREFIX		= "USER_";
		private const string	ADDRESSPREFIX	= "ADDRESS_";
		private const string	CONTACTPREFIX	= "CONTACT_";
		private const string	FOLDERPREFIX	= "FOLDER_";
		private const string	PARENTPREFIX	= "BOOK_";
		private const string	HANDLERPRFIX	= "HANDLER_";
		private const string	ACTIVITYPREFIX	= "ACTIVITY_";
		private const string	ALLLINKDOCPREFIX= "ALL_LINKDOC_";

		private string m_sClientApplicationId = string.Empty;
		
		public clsBlob(string sItemKey, clsDirectApp app)
		{
			m_App = app;

			// Assigning through the property parses the key and loads the item.
			Key	= sItemKey;
		}

		public clsBlob(string sItemKey, string sFileName, clsDirectApp app, bool bDontCheckExists = false)
		{
			m_App = app;

			Key	= sItemKey;
			
			// FilePath is set only for a loaded blob that exists, or when the existence check is
			// skipped. An empty name gets a temp file name. Template keys leave m_dibBlob null, so
			// they skip this step.
			if(m_dibBlob != null)
			{
				if (bDontCheckExists || m_dibBlob.Exists)
				{
					if(sFileName.Equals("")) 
					{
						sFileName = clsFileSystemObject.GetTempFileName();
					}

					FilePath = sFileName;
				}
			}
		}

		public string FilePath
		{
			get
			{
				try
				{
					// Resolved once. On an exception the current, possibly empty, value is
					// returned after tracing.
					if(m_sFilePath.Equals("")) m_sFilePath = GetFileName();
					
					return m_sFilePath;
				}
				catch(Exception x)
				{
					Trace.Write(x);
				}

				return m_sFilePath;
			}
			set { m_sFilePath = value; }
		}

		public bool DownloadTemplate
		{
			get { return m_bDownloadTemplate; }
		}

		public string Key
		{
			get { return m_sKey;}
			set
			{
				// An underscore must appear after the first character. "MERGEFILE_X_ABC" gives
				// "ABC" (after the last underscore), "TEMPLATE_A_B" gives "A_B" (after the first),
				// "OTHER_ab " gives "OTHER_AB", and a key without such an underscore is kept
				// exactly as given.
				if(value.IndexOf("_") > 0)
				{
					switch(value.Substring(0, value.IndexOf("_")))
					{
						case "MERGEFILE":

							m_bCreateMergeFile = true;
							m_bDownloadTemplate = false;
							m_sKey = value.Substring(value.LastIndexOf("_") + 1);
							break;

						case "TEMPLATE":
							m_bCreateMergeFile = false;
							m_bDownloadTemplate = true;
							m_sKey = value.Substring(value.IndexOf("_") + 1);
							break;

						default:
							m_bCreateMergeFile  = false;
							m_bDownloadTemplate = false;
							m_sKey = value.ToUpper().TrimEnd();
							break;
					}
				}
				else
				{
					m_bCreateMergeFile = false;
					m_bDownloadTemplate = false;
					m_sKey = value;
				}

                // The InitObject method uses m_bDownloadTemplate. Call it AFTER the blob was determined to be one of  [blob], [TEMPLATE], or [MERGEFILE]
				InitObject(m_sKey);
            }
		}

		public long DownloadFileSize
		{
			get 
			{ 
				// Computed once, from the template file length or the blob file size. It stays -1
				// if neither object is loaded.
				if (m_lDownloadFileSize == -1)
				{
					if (m_bDownloadTemplate && m_diTemplate != null)
					{
						m_lDownloadFileSize = Dorneno.EvdaBex.DornenoFSO.FileLength(m_diTemplate.TemplateFilePath);
					}
					else if (m_dibBlob != null)
					{
						m_lDownloadFileSize = m_dibBlob.GetFileSize();
					}
				}
				return m_lDownloadFileSize;
			}
		}

		public string ClientApplicationId
		{
			get { return m_sClientApplicationId; }
			set { m_sClientApplicationId = value; }
		}

		private void InitObject(string sItemKey)
		{
			try
			{
				if (m_bDownloadTemplate)
				{
					// Key equals sItemKey here, because the setter assigns m_sKey before calling
					// this method.
					m_diTemplate = GaltaNiaTemplate.GetItemFromTemplate(Key, m_App.LbApp, "DOCUMENTTEMPLATE");
				}
                else
                {
					// A failed lookup is traced and leaves the field unchanged.
					m_dibBlob = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sItemKey, m_App.LbApp, "BLOB") as IGaltaNiaBlob;
                }
			}
			catch(Exception x)
			{
				Trace.WriteLine(x);
			}
		}

		public bool Upload(byte[] btFile, long lOffSet)
		{
			try
			{
				// FileMode.Append writes the whole buffer at the current end of the file. Any
				// error returns false.
				using(FileStream fsStream = new FileStream(FilePath, FileMode.Append, FileAccess.Write, FileShare.None))
				{
					fsStream.Write(btFile, 0, btFile.Length);
				}

				return true;
			}
			catch(Exception x)
			{
				string sError = x.Message;
				return false;
			}
		}

		internal string GetFileName()
		{
			// A scanned blob whose file is missing is converted to PDF first, so a file name
			// exists afterwards.
			if(m_dibBlob.IsScan && !Dorneno.EvdaBex.DornenoFSO.FileExists(m_dibBlob.FileName))
			{
				m_dibBlob.ToPDF();
			}
			return m_dibBlob.GetFileName();
		}

		public bool EndUpload(bool bCreateVersion, string sUserId)
		{
		    // All file extensions are allowed only when the client id is "GRPWISE", compared
		    // case-insensitively.
		    m_dibBlob.AllowAllFileExtensions = string.Compare(ClientApplicationId, "GRPWISE", true) == 0;
			bool ret = m_dibBlob.Update(FilePath, bCreateVersion, true);
			
			// Without a new version, the uploaded file is deleted after the update.
			if (!bCreateVersion && File.Exists(FilePath))
			{
				File.Delete(FilePath);
			}

            CommonShared.UpdateItemFromFile(m_dibBlob.FileName, m_dibBlob.ItemKey, null);

			// The application is torn down after the update.
			m_App.TearDown();
			return ret;
		}

		public string Download(string MapPath, bool bCreateMergeFile = false)
		{
			try
			{
				if(!Directory.Exists(MapPath)) 
					Directory.CreateDirectory(MapPath);

                if (bCreateMergeFile)
                {
                    m_bCreateMergeFile = true;
                }
				// A temp copy is needed for merge files, database storage, or when files are not
				// streamed from the source.
				bool bMakeTemp = m_bCreateMergeFile || m_App.LbApp.Config.DatabaseFileStorageEnabled || !m_App.LbApp.Config.StreamFilesFromSource;
				string sTempFile = (bMakeTemp) ? GetTempFileName() : string.Empty;
				if(m_bCreateMergeFile)
				{
					CreateMergeFile(Template, sTempFile);
				}
				else if(m_bDownloadTemplate)
				{
					if(m_App.LbApp.Config.DatabaseFileStorageEnabled)
					{
						m_diTemplate.DatabaseBlob.WriteDefaultToDisk(sTempFile);
					}
					else
					{
						string sFullName = AssemblePath(m_App.LbApp.Config.DotRoot, Key);
						if(bMakeTemp)
						{
							File.Copy(sFullName, sTempFile, true);
						}
						else
						{
							sTempFile = sFullName;
						}
					}
				}
				else
				{
					// With database storage, scanned items are written out as their PDF and others
					// as the default file. Otherwise the file is copied to the temp file, or used
					// in place when no temp file is needed.
					if(m_App.LbApp.Config.DatabaseFileStorageEnabled)
					{
                        if (m_dibBlob.IsScan)
                            m_dibBlob.DatabaseScan.WritePDFToDisk(sTempFile);
                        else
						    m_dibBlob.DatabaseBlob.WriteDefaultToDisk(sTempFile);
					}
					else if (bMakeTemp)
					{
						File.Copy(FilePath, sTempFile, true);
					}
                    else
                    {
                        sTempFile = FilePath;
                    }
                    if (m_dibBlob != null)
                        m_App.LbApp.Audit.Data.AddOpenFileAudit(Path.GetFileName(m_dibBlob.FileName), "Open", m_dibBlob.ItemKey);
				}
				// Blobs and merge files add their parent to the user's MRU. Plain template
				// downloads skip this.
				if(!m_bDownloadTemplate || m_bCreateMergeFile)
				{
					// Save image template and mergefile modifications to the mru.
					m_App.LbApp.User.AddKeyToRssMru(m_App.LbApp.Item.GetItemParent(m_dibBlob.ParentItem));
				}
				string sDownloadFileName = Path.GetFileName(sTempFile);
				// When streaming, the method returns DDCOpen's result as a pipe-separated string
				// and skips compression, so m_lDownloadFileSize is not set.
				if(m_App.LbApp.Config.StreamFilesFromSource)
				{
					return DornenoDC.ToPipeSeparatedString(new Dorneno.EvdaBex.DornenoDC(m_App.LbApp).DDCOpen(Path.GetDirectoryName(sTempFile), sDownloadFileName, Key));
				}
				string sCompressedFile = Path.Combine(MapPath, sDownloadFileName);
				// Compresses into MapPath. Only a temp copy is deleted, never the source. The
				// compressed length becomes the download size and only the file name is returned.
				// If compression fails, the method returns "".
				if(Dorneno.NortaLia.CompressFile(sTempFile, sCompressedFile))
				{
					try
					{
						if(bMakeTemp)
						{
							File.Delete(sTempFile);
						}
					}
					catch(Exception x)
					{
						Trace.Write(x);
					}
					FileInfo fiFile = new FileInfo (sCompressedFile);
					m_lDownloadFileSize = fiFile.Length;
					return sDownloadFileName;
				}
			}
			catch(Exception x)
			{
				Trace.WriteLine(x);
				return "";
			}

			return "";
		}

		private string GetTempFileName()
		{
			string sTempFile = clsFileSystemObject.GetTempFileName();
			// Drops the last four characters and appends ".txt", or ".db.txt" with database
			// storage. For example, a name ending in "tmp1A2B.tmp" becomes "tmp1A2B.txt" or
			// "tmp1A2B.db.txt".
			sTempFile = sTempFile.Substring(0, sTempFile.Length - 4);
			string sExtension = ".txt";
			if(m_App.LbApp.Config.DatabaseFileStorageEnabled)
			{
				sExtension = ".db" + sExtension;
			}
			sTempFile += sExtension;
			// When streaming, any existing file is moved to the common path under the same name,
			// and that location is returned.
			if(m_App.LbApp.Config.StreamFilesFromSource)
			{
				string sCameHereFrom = DornenoGlobal.AssemblePath(m_App.LbApp.Config.CommonPath, Path.GetFileName(sTempFile));
				if(System.IO.DornenoFso.FileExists(sTempFile)) System.IO.File.Move(sTempFile, sCameHereFrom);
				sTempFile = sCameHereFrom;
			}
			return sTempFile;
		}

		public void EndDownload(string MapPath)
		{
			// Removes the compressed copy from MapPath that is named after FilePath's file name.
			long lFileSize = m_dibBlob.GetFileSize();
			string sDownloadFileName = Path.GetFileName(FilePath);

			File.Delete(Path.Combine(MapPath, sDownloadFileName));
		}

		private string AssemblePath(string path1, string path2)
		{
			// Strips one trailing and one leading backslash before joining, so "C:\root\" and
			// "\t.doc" give "C:\root\t.doc".
			if(path1.EndsWith("\\")) path1 = path1.Substring(0, path1.Length-1);
			if(path2.StartsWith("\\")) path2 = path2.Substring(1, path2.Length-1);

			return path1 + "\\" + path2;
		}

		private void CreateMergeFile(string sTemplate, string sMergeFile)
		{
			// Merges only when a blob is loaded and its parent key is non-empty. Otherwise
			// sMergeFile is left unwritten.
			if (m_dibBlob != null)
			{
				string sAppKey = m_dibBlob.ItemDataRow["IT_PARENT_KEY"].ToString();
				if (sAppKey != "")
				{
					m_App.MergeRTFFile(sAppKey, m_dibBlob.ItemKey, sTemplate, sMergeFile);
				}
			}
		}
	}
}
