using Decos.TorraDex;
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;
using System;
using System.Diagnostics;
using System.IO;
using System.Web;
using System.Web.Caching;
using System.Web.Script.Services;
using System.Web.UI;
using System.Web.Services;

namespace Dorneno.TorraDex.WebServices
{
	//Web servie used for file uploading and download
	//has to have a reference to be used from the tablet environment
	[WebService(Namespace = "http://www.portal.example/webservices"), ScriptService]
	public class TabletServices : WebService
	{
		#region Authentication

		//Length of the Client Id Guid
		private const int CLIENTID_LENGTH = 32;
		//Length of the checksum
		private const int CRC_LENGTH = 8;
		//Prefix for using Cachde values
		private const string CACHEPREFIX = "TS_";

		//Global workfolder name
		private string m_sTabletWorkFolder;

		[WebMethod]
		public string GetToken(string sUnlockCode, string sClientID)
		{
			//Requirements for succeeding to receive a security stoken:
			//++ Use of valid client Guid
			//++ Expected unlock code
			//++ All typed int eh correct order
			if (this.IsValidUnlockCode(sUnlockCode) && this.IsValidClientID(sClientID, null))
			{
				string sToken = sUnlockCode + DornenoGlobal.TimestampString() + sClientID;
				string sRemoteAddr = DornenoGlobal.GetRemoteIP(HttpContext.Current);
				string sTabletCacheKey = CACHEPREFIX + sClientID + sRemoteAddr;

				string sCookieValue = sClientID + DornenoGlobal.GetSessionCookieValue(sToken, sRemoteAddr);

				// CRC code to tie session-cookie, client-id and response-message together
				int nCRC = DornenoGlobal.DornenoCrc32(sCookieValue);
				// Encrypt the message to increase security
				string sResponse = DornenoGlobal.EncryptText(string.Concat(sCookieValue, nCRC.ToString("X" + CRC_LENGTH.ToString())));

				// It gives the tablet client the possibility to call subsequent methods
				HttpRuntime.Cache.Insert(sTabletCacheKey, sToken, null, Cache.NoAbsoluteExpiration, TimeSpan.FromMinutes(5));

				return sResponse;
			}

			return string.Empty;
		}
		#endregion

		#region File Download

		[WebMethod]
		public string StartDownload(string sToken, string sPath, string sItemKey, string sVersion)
		{
			if (this.ValidateToken(sToken, sPath))
			{
				// Write for audit
				this.AddToAuditLog("Download", sPath);

				clsFile file = new clsFile(this.TabletWorkFolder, sPath);

				return file.PrepareFile(false, null, true) + "|" + file.DownloadSize.ToString();
			}
			return string.Empty;
		}

		[WebMethod]
		public string DownloadFilePart(string sToken, string sDownloadPath, long lOffset, int iSize)
		{
			if (this.ValidateToken(sToken, null))
			{
				try
				{
					// Gather if any thumbnail requests, all elements are splitted by the '|' delimiter
					string[] _sSplittedDownLoadPath = sDownloadPath.Split(new char[] { '|' });
					// sDownloadPath will always exist, could also be the thumbnail path, but only if thumbnail is true
					sDownloadPath = _sSplittedDownLoadPath[0];

					if (CommonShared.DornenoApp.Config.IsAllowedSubPath(sDownloadPath))
					{
						string sFilePath = DornenoGlobal.AssemblePath(this.TabletWorkFolder, sDownloadPath);
						if (File.Exists(sFilePath))
						{
							if (iSize < 0)
								return string.Empty;
							using (FileStream fs = new FileStream(sFilePath, FileMode.Open, FileAccess.Read))
							{
								//Get count of bytes, no more than what is left in the file
								long lRemaining = Math.Max(0L, fs.Length - Math.Max(0L, lOffset));
								int nSize = (int)Math.Min((long)iSize, lRemaining);
								byte[] download = new byte[nSize];
								if (lOffset > 0)
									fs.Seek(lOffset, SeekOrigin.Begin);
								int nCount = fs.Read(download, 0, nSize);
								//Get data from the downloaded part
								if (nCount > 0)
									return Convert.ToBase64String(download, 0, nCount, Base64FormattingOptions.InsertLineBreaks);
								else
									return "EOF";
							}
						}
					}
				}
				catch (Exception e)
				{
					Trace.Write(e);
				}
			}
			return string.Empty;
		}

		[WebMethod]
		public bool EndDownload(string sToken, string sDownloadPath)
		{
			if (this.ValidateToken(sToken, null))
			{
				try
				{
					string[] _sSplittedDownLoadPath = sDownloadPath.Split(new char[] { '|' });
					// sDownloadPath will always exist, could also be the thumbnail path, but only if thumbnail is true
					sDownloadPath = _sSplittedDownLoadPath[0];

					if (CommonShared.DornenoApp.Config.IsAllowedSubPath(sDownloadPath))
					{
						string sFilePath = DornenoGlobal.AssemblePath(this.TabletWorkFolder, sDownloadPath);
						if (File.Exists(sFilePath))
						{
							File.Delete(sFilePath);
						}
						// Always return true, it is not important if the job actually succedded
						return true;
					}
				}
				catch (Exception e)
				{
					Trace.Write(e);
				}
			}
			return false;
		}
		#endregion

		#region File Upload

		[WebMethod]
		public string StartUpload(string sToken, string sItemKey)
		{
			if (this.ValidateToken(sToken, null))
			{
				return Path.GetFileName(EvtaDorFile.GetTempFileName(this.TabletWorkFolder));
			}
			return string.Empty;
		}

		[WebMethod]
		public bool UploadFilePart(string sToken, string sUploadPath, string sFilePart, long lOffSet)
		{
			if (this.ValidateToken(sToken, null) && CommonShared.DornenoApp.Config.IsAllowedSubPath(sUploadPath))
			{
				try
				{
					sUploadPath = DornenoGlobal.AssemblePath(this.TabletWorkFolder, sUploadPath);
					// Open for filestream access
					using (FileStream fs = new FileStream(sUploadPath, FileMode.OpenOrCreate, FileAccess.Write, FileShare.None))
					{
						byte[] bytes = System.Convert.FromBase64String(sFilePart);
						if (lOffSet <= fs.Length)
						{
							if (lOffSet != fs.Position)
								fs.Seek(lOffSet, SeekOrigin.Begin);
							fs.Write(bytes, 0, bytes.Length);

							return true;
						}
					}
				}
				catch (Exception e)
				{
					Trace.Write(e);
				}
			}
			return false;
		}

		[WebMethod]
		public bool EndUpload(string sToken, string sItemKey, string sUploadPath)
		{
			if (this.ValidateToken(sToken, null) && CommonShared.DornenoApp.Config.IsAllowedSubPath(sUploadPath))
			{
				sUploadPath = DornenoGlobal.AssemblePath(this.TabletWorkFolder, sUploadPath);
				if (File.Exists(sUploadPath))
				{
					try
					{
						if (!string.IsNullOrEmpty(sItemKey))
						{
							//Use BlobFile to end the uploading of files
							IGaltaNiaBlob newBlob = new clsFile(string.Empty).EndUpload(sUploadPath, string.Empty, sItemKey);
							this.AddToAuditLog("Upload", newBlob.FileName);
							return true;
						}
						else
						{
							//File already exists
							if (File.Exists(sUploadPath))
								File.Delete(sUploadPath);
						}
					}
					catch (Exception e)
					{
						Trace.Write(e);
					}
				}
			}

			return false;
		}
		#endregion

		#region Account

		[WebMethod]
		public string UserAccountMenu()
		{
			if (HttpContext.Current.User.Identity.IsAuthenticated)
			{
				return CommonShared.UserAccountMenu(CommonShared.DornenoApp, false);
			}
			return string.Empty;
		}
		#endregion

		#region Shared

		//Tablet folder as temp location for uploaded and downloaded files
		private string TabletWorkFolder
		{
			get
			{
				try
				{
					if (this.m_sTabletWorkFolder == null)
					{
						//Dorneno tablets are using a differents system, they are using a dedicated file location for this.
						//And not using the normal Temp folder as in the normal MideTec 
						this.m_sTabletWorkFolder = DornenoGlobal.AssemblePath(CommonShared.DornenoApp.Config.TempPath, "tablet");

						//Create folder if it doesn't exists, only if it doesn't exist, else the path must have changed so
						//local members needs reseting
						if (!Directory.Exists(this.m_sTabletWorkFolder))
							Directory.CreateDirectory(m_sTabletWorkFolder);
					}
				}
				catch (Exception e)
				{
					Trace.Write(e);
				}
				return m_sTabletWorkFolder;
			}
		}

		//Token validation
		private bool ValidateToken(string sToken, string sPath)
		{
			try
			{
				string sCached = DornenoGlobal.DecryptText(sToken);
				if (sCached.Length > CLIENTID_LENGTH + CRC_LENGTH)
				{
					string sClientID = sCached.Substring(0, CLIENTID_LENGTH);
					if (this.IsValidClientID(sClientID, sPath))
					{
						// Look up the checksum and verify
						string sStoredCRC = sCached.Substring(sCached.Length - CRC_LENGTH);

						string sRemoteAddr = DornenoGlobal.GetRemoteIP(HttpContext.Current);
						string sTabletCacheKey = CACHEPREFIX + sClientID + sRemoteAddr;

						// Retrieve from cache the token stored by GetToken
						string sStoredToken = (string)HttpRuntime.Cache.Get(sTabletCacheKey);
						if (sStoredToken != null && sStoredToken.Length > 0)
						{
							//Stored tokens consists of unlockcode + timestamp + client ID
							string sSessionCookie = DornenoGlobal.GetSessionCookieValue(sStoredToken, sRemoteAddr);

							int nCRC = DornenoGlobal.DornenoCrc32(sClientID + sSessionCookie);

							// Make sure session-cookie, client-id and CRC-calculation match
							if (sStoredCRC == nCRC.ToString("X" + CRC_LENGTH.ToString()))
							{
								// Stored token = 32 chars (length of client ID), followed by a session cookie
								// Cut away the first 32 chars, the result is passed by the web service tests
								//如果Token不一致的话，也会验证失败
								sToken = sCached.Substring(CLIENTID_LENGTH, sCached.Length - CRC_LENGTH - CLIENTID_LENGTH);
								return sToken == sSessionCookie;
							}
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

		//Decrypt password
		private bool IsValidUnlockCode(string sUnlockCode)
		{
			return DornenoGlobal.DornenoDecrypt(sUnlockCode) == "<UNLOCK_CODE>";
		}

		private bool IsValidClientID(string sClientID, string sPath)
		{
			// Client ID = GUID without the '-'es
			// Client ID must be exactly CLIENTID_LENGTH chars
			// All chars must be 0-9a-fA-F
			// If a path is specified, then -just to be sure- it must exist in the web-server file-system

			return sClientID.Length == CLIENTID_LENGTH
					&& DornenoGlobal.IsHexaDecimal(sClientID)
					&& (sPath == null	|| sPath.Length <= 0
										|| DornenoGlobal.DornenoCheckPassword(sPath, string.Empty, sClientID));
		}
		#endregion

		#region Audit log

		private void AddToAuditLog(string sAction, string sFile)
		{
			try
			{
				if (AuditInfo.AuditEnabled)
				{
					Decos.TorraDex.AuditInfo audit = new Decos.TorraDex.AuditInfo(sAction, sFile);
					audit.WriteAudit();
				}
			}
			catch { }
		}

		#endregion
	}
}
