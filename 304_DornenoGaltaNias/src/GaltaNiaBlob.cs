/*
 * Adds lock, storage, scan, symbolic-link and signed-copy behaviour to a blob item that works on
 * its own ItemDataRow and on database queries. Lock state comes from the newest WEBDAVLOCK row,
 * and reading LockedBy also fills m_lLockNextVersion, so LockNextVersion only makes sense after
 * LockedBy has been read. Database storage objects, the symbolic target, the signed counterpart
 * and the scan page count are created on first access and then kept in fields. Signed and unsigned
 * copies point at each other through SIGNEDBLOBKEYFLD, and SIGNEDBLOBBOLFLD holds each side's
 * role, so linking and unlinking update both rows. Most failures are traced and turned into empty
 * or default results.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.Caching;
using Dorneno.EldeTra.Interfaces;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;

namespace Dorneno.GaltaNias
{
	// definition of the Blob subclass of the default Item type object (interface implementation)
	public partial class OGaltaNiaBlob : OGaltaNia, IGaltaNiaBlob
	{
		/// <summary>
		/// Contains user key of user wich locked a item, is empty if no lock exists
		/// </summary>
		public string LockedBy
		{
			// Reads the newest lock row for the item and reports an expired lock as no lock. For
			// example, with MaxFileLockTime 8 and an ordinary user's lock dated 10 hours ago, the
			// cut-off is 8 hours ago, the lock is older than that, and an empty string is
			// returned.
			get
			{
				string sReturn = string.Empty;
				// Reset on every read so that a next-version value from an earlier lock is not
				// kept when no lock, or only an expired lock, is found.
				m_lLockNextVersion = -1;
				try
				{
					string sSql = "SELECT USER_NAME, WEBDAVLOCK_SCOPE, WEBDAVLOCK_DATE FROM WEBDAVLOCK WHERE ITEM_KEY = " +
									  Application.DataConn.SqlEncode(ItemKey) + " ORDER BY WEBDAVLOCK_DATE DESC";
					DataRow drLock = Application.DataConn.SqlFirstRow(sSql, Dorneno.DornenoApp.Db.Index.WEBDAVLOCK_ITEM_KEY);
					if (drLock != null)
					{
						// Cut-off instant: a lock dated at or before it counts as expired, because
						// CompareTo returns 0 or more in that case.
						DateTime dtLineInTime = DateTime.UtcNow.AddHours(-Application.Config.MaxFileLockTime);
						DateTime dtLockDate = DornenoGlobal.TimestampToDate(DornenoGlobal.ConvertNullAndTrim(drLock["WEBDAVLOCK_DATE"]));
						bool bLockExpired = dtLineInTime.CompareTo(dtLockDate) >= 0;
						// The reserved holders ~DMD and ~COLLABORATION are matched
						// case-insensitively, and their locks never expire. A MaxFileLockTime of
						// zero turns expiry off for every holder.
						bool bLockIsMadeByDMD = string.Compare(DornenoGlobal.ConvertNullAndTrim(drLock["USER_NAME"]), "~DMD", true) == 0;
						bool bLockIsMadeByCollaboration =
							 string.Compare(DornenoGlobal.ConvertNullAndTrim(drLock["USER_NAME"]), "~COLLABORATION", true) == 0;
						bool bTraceLocksNotEqualZero = Application.Config.MaxFileLockTime != 0;
						if (bLockExpired && !bLockIsMadeByDMD && bTraceLocksNotEqualZero && !bLockIsMadeByCollaboration)
						{
							return string.Empty;
						}
						else
						{
							// Column 0 is USER_NAME. Column 1 is WEBDAVLOCK_SCOPE, whose third
							// pipe-separated part, when present, becomes the next version; for
							// example, a scope of "a|b|7" gives 7.
							sReturn = DornenoGlobal.ConvertNullAndTrim(drLock[0]);
							string[] vSplit = DornenoGlobal.ConvertNullAndTrim(drLock[1]).Split(new char[] { '|' });
							if (vSplit.Length > 2)
							{
								m_lLockNextVersion = DornenoGlobal.ConvertNullToInt64(vSplit[2]);
							}
						}
					}
					// Also runs when there is no lock row, and then maps the empty string.
					sReturn = Application.User.FromUserKey18(sReturn);
				}
				catch (Exception exp)
				{
					// Exceptions are only traced, and the caller gets whatever sReturn held at
					// that point.
					Trace.WriteLine(exp);
				}
				return sReturn;
			}
		}

		public DateTime LockDate
		{
			get
			{
				// Stays DateTime.MinValue when the query or the conversion throws.
				DateTime dtReturn = DateTime.MinValue;
				try
				{
					// Rows are ordered newest first, so with several lock rows the date returned
					// matches the lock that LockedBy reports.
					string sSql = "SELECT WEBDAVLOCK_DATE FROM WEBDAVLOCK WHERE ITEM_KEY = " + Application.DataConn.SqlEncode(ItemKey) + " ORDER BY WEBDAVLOCK_DATE DESC";
					dtReturn = DornenoGlobal.TimestampToDate(Application.DataConn.SqlFirstString(sSql, Dorneno.DornenoApp.Db.Index.WEBDAVLOCK_ITEM_KEY));
				}
				catch (Exception exp)
				{
					Trace.WriteLine(exp);
				}
				return dtReturn;
			}
		}

		/// <summary>
		/// Contains version of Nextversion of locked file, -1 if not set
		/// </summary>
		public long LockNextVersion
		{
			get
			{
				// Only refreshed as a side effect of reading LockedBy, so read that property
				// first.
				return m_lLockNextVersion;
			}
		}

		/// <summary>
		/// No hash is kept: the getter returns an empty string and assignments are discarded.
		/// </summary>
		public string OldHash { get { return String.Empty; } set { } }

		/// <summary>
		///   this version is an optional part of the hyperlink to the file location on the DIP-server,
		///   it is intended for use in html pages containing links to the original image/etc
		///   especially in a search results list in a browser.
		///   It gives such a url a 'unique' ending to prevent this kind of caching
		/// </summary>
		public string Version { get { return m_sVersion; } set { m_sVersion = value; } }

		private IDbFileStorageConfig DbFileStorageConfig
		{
			get
			{
				// Built once per instance. A BOL9 value of "1" in the row selects the storage
				// configuration that is passed to InitFileStorageConfig.
				if (m_cfgDbFileStorage == null)
				{
					m_cfgDbFileStorage = m_cfgDbFileStorage = Application.Config.InitFileStorageConfig(DornenoGlobal.ConvertNullAndTrim(ItemDataRow["BOL9"]) == "1");
				}
				return m_cfgDbFileStorage;
			}
		}

		// NOTE: also see the .FileName getter/setter of class GaltaNiaBlob
		public Dorneno.EldeTra.Interfaces.IDbFileStorageDFile DatabaseBlob
		{
			get
			{
				// Only built for non-scan items; for scans it stays null and DatabaseScan is used
				// instead.
				if (m_dfDatabaseBlob == null && !IsScan)
				{
					m_dfDatabaseBlob =
							DornenoObjectManager.InstantiatePluggableObject(
									typeof(Dorneno.EldeTra.Interfaces.IDbFileStorageDFile),
									"Init", new object[] { DbFileStorageConfig, Application.DbFileStorageDataConn, ItemKey }) as
							Dorneno.EldeTra.Interfaces.IDbFileStorageDFile;

					// When an existing BLOB item has no stored file yet, the static Create is
					// given the extension and the object just initialised, and its result replaces
					// the cached object.
					if (!m_dfDatabaseBlob.Exists && Exists && ItemType == BLOB)
					{
						m_dfDatabaseBlob =
								DornenoObjectManager.InvokeStaticFunction(
										typeof(Dorneno.EldeTra.Interfaces.IDbFileStorageDFile),
										"Create",
										new object[]
								{
											DbFileStorageConfig,
											Application.DbFileStorageDataConn, ItemKey,
											Extension, m_dfDatabaseBlob
								}) as Dorneno.EldeTra.Interfaces.IDbFileStorageDFile;
					}
				}
				return m_dfDatabaseBlob;
			}
			private set
			{
				m_dfDatabaseBlob = value;
			}
		}

		// NOTE: also see the .FileName getter/setter of class GaltaNiaBlob
		public Dorneno.EldeTra.Interfaces.IDbFileStorageScan DatabaseScan
		{
			get
			{
				// Scan counterpart of DatabaseBlob: it is built only when IsScan holds, and it is
				// created through the static Create when the item exists as a BLOB but has no
				// stored scan.
				if (m_dsDatabaseScan == null && IsScan)
				{
					m_dsDatabaseScan =
							DornenoObjectManager.InstantiatePluggableObject(
									typeof(Dorneno.EldeTra.Interfaces.IDbFileStorageScan),
									"Init", new object[] { DbFileStorageConfig, Application.DbFileStorageDataConn, ItemKey }) as
							Dorneno.EldeTra.Interfaces.IDbFileStorageScan;

					if (!m_dsDatabaseScan.Exists && Exists && ItemType == BLOB)
					{
						m_dsDatabaseScan =
								DornenoObjectManager.InvokeStaticFunction(
										typeof(Dorneno.EldeTra.Interfaces.IDbFileStorageScan),
										"Create",
										new object[] { DbFileStorageConfig, Application.DbFileStorageDataConn, ItemKey, m_dsDatabaseScan })
								as Dorneno.EldeTra.Interfaces.IDbFileStorageScan;
					}
				}
				return m_dsDatabaseScan;
			}
			private set
			{
				m_dsDatabaseScan = value;
			}
		}

		/// <summary>
		/// Adds the TIFF as a new database scan page and then moves it to iPageNumber, because the
		/// number assigned on creation may differ. Only the statuses TargetPageNumberAlreadyExists
		/// and FileRenameFailed turn the result false; any other non-OK status is traced and the
		/// insert still counts as a success.
		/// </summary>
		private bool InsertTiff(string sTiffFile, IGaltaNiaScan oDornenoScanPage, int iPageNumber)
		{
			bool bReturn = false;

			if (Application.Config.DatabaseFileStorageEnabled)
			{
				IDbFileStorageScanPage oDsScanPage = DatabaseScan.CreateAndAddScanPage(oDornenoScanPage.ItemKey, ".TIFF");
				bReturn = oDsScanPage.DBinary.ReadFromDisk(sTiffFile);
				if (bReturn && oDsScanPage.PageNumber != iPageNumber)
				{
					ScanPageStatus enmStatus = DatabaseScan.ChangePageNumber(oDornenoScanPage.ItemKey, oDsScanPage.PageNumber, iPageNumber);
					if (enmStatus != ScanPageStatus.OK)
					{
						Trace.WriteLine("Unable to change page number for itemkey " + oDornenoScanPage.ItemKey + " from " +
										oDsScanPage.PageNumber.ToString() + " to " + iPageNumber.ToString() + ": function returned " +
										enmStatus.ToString());
						if (enmStatus == ScanPageStatus.TargetPageNumberAlreadyExists ||
							enmStatus == ScanPageStatus.FileRenameFailed)
						{
							bReturn = false;
						}
					}
				}
			}
			else
			{
				// With database storage switched off, nothing is stored and the method returns
				// false.
				Trace.WriteLine("This function should not be called when database file storage is DISABLED, please contact your software supplier.");
			}

			return bReturn;
		}

		public int GetTotalScanPages()
		{
			try
			{
				// A negative m_iTotalScanPages means the count is not loaded yet. Once loaded, the
				// count of non-deleted SCAN children is kept for the life of the instance and not
				// queried again.
				if (m_iTotalScanPages < 0 && Exists && IsScan)
				{
					// std SQL no reason to use the SQLFUNC_COUNT()
					string sSql =
							string.Format(
									"SELECT COUNT(*) FROM ITEM WHERE IT_PARENT_KEY={0} AND ITEMTYPE_KEY='SCAN' AND ITEM_DELETED IS NULL",
									Application.DataConn.SqlEncode(ItemKey));
					m_iTotalScanPages = Application.DataConn.SqlFirstNum(sSql, Dorneno.DornenoApp.Db.Index.ITEM_IT_PARENT_KEY);
				}
			}
			catch (Exception exp)
			{
				Trace.Write(exp);
			}
			return m_iTotalScanPages;
		}

		public int GetScanNumber(string sScanKey)
		{
			// Stays -1 for a null or empty key, or when the query throws.
			int iReturn = -1;
			try
			{
				if (!String.IsNullOrEmpty(sScanKey))
				{
					iReturn = Application.DataConn.SqlFirstNum(@"SELECT IT_SEQUENCE FROM ITEM WHERE ITEM_KEY=" + Application.DataConn.SqlEncode(sScanKey));
				}
			}
			catch (Exception exp)
			{
				Trace.Write(exp);
			}
			return iReturn;
		}

		// controleren of het type bestand toegestaan is (CheckIn actie)
		private bool FileTypeIsAllowed(string sFile)
		{
			// Defaults to allowed: an empty name, AllowAllFileExtensions being set, or an
			// exception all leave the result true.
			bool bReturn = true;
			try
			{
				if (!string.IsNullOrEmpty(sFile) && !AllowAllFileExtensions)
				{
					// For HTML e-mail images only .jpg, .jpeg, .png and .gif pass, compared in
					// lower case; the configured check then also has to pass.
					if (m_bHtmlEmailingImage)
					{
						string extension = Path.GetExtension(sFile).ToLower();
						string[] allowedExtensions = new string[] { ".jpg", ".jpeg", ".png", ".gif" };

						bReturn = Array.IndexOf<string>(allowedExtensions, extension) >= 0;
					}

					if (bReturn)
					{
						bReturn = Application.Config.FileTypeIsAllowed(sFile, true);
					}

					if (!bReturn)
					{
						// Records why the check failed, so that callers can read the reason
						// afterwards.
						m_enumBlobError = BlobError.InvalidFileType;
					}
				}
			}
			catch (Exception exp)
			{
				Trace.WriteLine(exp);
			}
			return bReturn; // file type niet gecontroleerd -> file type is toegestaan
		}

		public bool AllowAllFileExtensions { get { return m_bAllowAllFileExtensions; } set { m_bAllowAllFileExtensions = value; } }

		/// <summary>
		/// A missing file is not reported as empty. Only an existing file of zero length is, and
		/// that also sets the EmptyFile blob error.
		/// </summary>
		private bool IsEmptyFile(string sFile)
		{
			bool bReturn = false;

			if (DornenoFSO.FileExists(sFile) && DornenoFSO.FileLength(sFile) == 0)
			{
				bReturn = true;
				m_enumBlobError = BlobError.EmptyFile;
			}
			return bReturn;
		}

		/// <summary>
		/// A missing file counts as having an extension. Only an existing file whose name has no
		/// extension sets the NoFileExtension error.
		/// </summary>
		private bool NoFileExtension(string sFile)
		{
			bool bReturn = false;
			if (DornenoFSO.FileExists(sFile))
			{
				bReturn = !Path.HasExtension(sFile);
			}
			if (bReturn)
			{
				m_enumBlobError = BlobError.NoFileExtension;
			}
			return bReturn;
		}

		public bool UpdateFileName
		{
			get { return m_bUpdateFileName; }
			set { m_bUpdateFileName = value; }
		}

		// Status tracking when external application couldn't generate file properly,
		public string ExternalFileGenerationError
		{
			get { return m_sExternalFileGenerationErrorMessage; }
			set { m_sExternalFileGenerationErrorMessage = value; }
		}

		/// <summary>
		/// A Symbolic Blob just contains an empty blob with 3 fields busy:
		/// Subject1 -> subject of the item
		/// Subject2 -> name of the file we are symbolically pointing to
		/// ItemType2-> points to the item key of the blob we are symbolically pointing to.
		/// In that way it behaves just like a regular blob, just disregarding any contents that is loaded
		/// or set onto this one...For these symbolic blob's reading actions will retrieve the contents of the
		/// targetblob, writing actions will be blocked...
		/// Performance: Symbolically linked to another item by virtue of ItemStamp for as far as the range of symbolically-linked items goes:
		/// in this way this logic will also perform correctly when running within a caching webserver farm...
		/// </summary>
		public bool IsSymbolicBlob
		{
			get
			{
				if (!m_bIsSymbolicBlobChecked)
				{
					// The flag is set before the lookup, so the check runs at most once per
					// instance.
					m_bIsSymbolicBlobChecked = true;

					// A 32-character key in the original value of ITEMTYPE_KEY2 marks a possible
					// link. The target must then load as a blob that either exists or is deleted.
					if (DornenoGlobal.ConvertNullAndTrim(ItemDataRow["ITEMTYPE_KEY2", DataRowVersion.Original]).Length == 32)
					{
						// Is this really is an symbolic blob.
						IGaltaNiaBlob dibTargetBlob =
								Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(DornenoGlobal.ConvertNullAndTrim(ItemDataRow["ITEMTYPE_KEY2", DataRowVersion.Original]),
													  Application,
													  BLOB) as IGaltaNiaBlob;

						if (dibTargetBlob != null)
						{
							if (dibTargetBlob.ExistsOrDeleted)
							{
								m_bIsSymbolicBlob = true;

								// For non-scan items, the SUBJECT2 file name is copied from the
								// target, and so is the file size field when size prediction is
								// enabled. The cached name and size are refreshed only when a
								// field actually changed.
								if (!IsScan)
								{
									if (UpdateFieldFromTargetBlob("SUBJECT2"))
									{
										m_sCachedFileName = GetFileName(dibTargetBlob.ItemKey);
									}

									if (Application.Config.EnablePredictingFileSizeAndFileLengthUsingDB)
									{
										if (UpdateFieldFromTargetBlob(Application.Config.FileSizeField))
										{
											m_lFileSize = GetFileSize(dibTargetBlob.ItemKey);
										}
									}
								}
							}
						}
					}
				}

				return m_bIsSymbolicBlob;
			}
		}

		/// <summary>
		/// Copies one field from the resolved target into this row and saves it through
		/// UpdateItemField. It returns true only when the trimmed values differed and nothing
		/// threw, and it relies on TargetBlob, which needs IsSymbolicBlob to be already true.
		/// </summary>
		private bool UpdateFieldFromTargetBlob(string sFieldName)
		{
			try
			{
				string sFieldContents = DornenoGlobal.ConvertNullAndTrim(TargetBlob.ItemDataRow[sFieldName]);

				if (DornenoGlobal.ConvertNullAndTrim(ItemDataRow[sFieldName]) != sFieldContents)
				{
					ItemDataRow[sFieldName] = TargetBlob.ItemDataRow[sFieldName];
					Application.Item.UpdateItemField(ItemKey, sFieldName, sFieldContents);
					return true;
				}
			}
			catch (Exception exp)
			{
				Trace.Write(exp);
			}
			return false;
		}

		public IGaltaNiaBlob TargetBlob
		{
			get
			{
				if (IsSymbolicBlob)
				{
					// Resolved once: m_bTargetBlobCached stops repeated lookups even when the
					// target could not be loaded. Unlike IsSymbolicBlob, this reads the current
					// value of ITEMTYPE_KEY2. A target that is itself symbolic is followed one
					// step further, to its own resolved target.
					if (m_dibTargetBlob == null && !m_bTargetBlobCached)
					{
						m_bTargetBlobCached = true;
						m_dibTargetBlob = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(DornenoGlobal.ConvertNullAndTrim(ItemDataRow["ITEMTYPE_KEY2"]), Application, BLOB) as
								IGaltaNiaBlob;
						if (m_dibTargetBlob != null && m_dibTargetBlob.ExistsOrDeleted && m_dibTargetBlob.IsSymbolicBlob &&
							m_dibTargetBlob.TargetBlob != null)
						{
							m_dibTargetBlob = m_dibTargetBlob.TargetBlob;
						}
					}
					return m_dibTargetBlob;
				}
				return null;
			}
		}

		public bool DCRMergePending
		{
			get
			{
				bool bRet = false;
				try
				{
					string sFieldWithMergeStatus = Application.Config.ConnectMergeStatusField;

					string sCheckMerge = DornenoGlobal.ConvertNullAndTrim(ItemDataRow[sFieldWithMergeStatus]);

					string sFileNameCheck = DornenoGlobal.ConvertNullAndTrim(ItemDataRow["TEXT7"]);

					// True only when the configured merge status field is "1" and TEXT7 ends with
					// .DCR in any letter case.
					if (sCheckMerge == "1" && sFileNameCheck.EndsWith(".DCR", StringComparison.InvariantCultureIgnoreCase))
						bRet = true;
				}
				catch (Exception exp)
				{
					Trace.WriteLine(exp);
				}
				return bRet;
			}
		}

		public bool IsUserBlob
		{
			get
			{
				// Keys starting with AB_BLOB_ are user blobs. Without a user name every such blob
				// matches; otherwise only the current user's own blob key does.
				if (ItemKey.StartsWith("AB_BLOB_"))
				{
					if (string.IsNullOrEmpty(Application.User.UserName))
						return true;
					return ItemKey == Application.User.UserBlobItemKey;
				}

				return false;
			}
		}

		public bool AllowedToEditDMDAttachment
		{
			get
			{
				try
				{
					// Only a ~DMD lock is considered, and then only when the first decision
					// document has status "Accorderen" or "Vergaderen". Editing is allowed as soon
					// as any active workflow link instance of that document allows it.
					if (string.Compare(LockedBy, "~DMD", true) == 0)
					{
						var dmKey = DecisionAttachmentDocumentKeys().FirstOrDefault();
						if (!string.IsNullOrEmpty(dmKey))
						{
							var dmdDocument = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(dmKey, Application, ItemTypes.Document) as IGaltaNiaDocument;
							if (dmdDocument != null)
							{
								var status = DornenoGlobal.ConvertNullAndTrim(dmdDocument.ItemDataRow["TEXT5"]);
								if (string.Compare(status, "Accorderen") == 0 || string.Compare(status, "Vergaderen") == 0)
								{

									DataTable dtWFs = Application.WorkFlow.GetActiveWorkflowLinkInstances(dmKey, true);

									if (dtWFs != null && dtWFs.Rows.Count > 0)
									{
										for (int i = 0; i < dtWFs.Rows.Count; i++)
										{
											string sMessage = string.Empty;
											IDecisionMakingWFLinkInstance wfi =
													Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(DornenoGlobal.ConvertNullAndTrim(dtWFs.Rows[i][0]),
																		  Application, ItemTypes.WorkflowLinkInstance) as
													IDecisionMakingWFLinkInstance;

											// The key combines the user, the workflow instance and
											// that instance's timestamp, so a changed instance
											// gets a new entry. Answers are kept for two minutes
											// on a sliding expiration.
											string cacheKey = "DMDALLOWEDTOEDIT_" + Application.User.UserName + wfi.ItemKey + Application.Item.GetItemTimeStamp(wfi.ItemKey) /*LockedBy cannot be put in, because it's a different user that may enter this function*/;
											bool? bAllowedToEdit = Application.Cache.ExpiringCache[cacheKey] as bool?;
											if (bAllowedToEdit == null)
											{
												bool boundBool = wfi.AllowedToEdit(out sMessage, status);
												bAllowedToEdit = boundBool;
												Application.Cache.ExpiringCache.Insert(cacheKey, bAllowedToEdit, null, Cache.NoAbsoluteExpiration, new TimeSpan(0, 2, 0));

											}

											if (bAllowedToEdit.Value)
											{
												return bAllowedToEdit.Value;
											}
										}
									}
								}
							}
						}
					}
				}
				catch (Exception exp)
				{
					Trace.WriteLine(exp);
				}

				return false;
			}
		}

		public bool LockedByDMD(string sDMDItemKey = null)
		{
			bool bRet = false;
			try
			{
				// A ~DMD lock answers true at once. Otherwise, when no key is passed, the decision
				// document is found through a DECISIONATTACHMENT relation. The result is then true
				// when that document's status is neither "Concept" nor "Besluit definitief" and
				// the current user is not the lock holder; for example, status "Accorderen" with
				// no lock at all gives true.
				bRet = string.Compare(LockedBy, "~DMD", true) == 0;
				if (!bRet)
				{
					if (string.IsNullOrEmpty(sDMDItemKey))
					{
						string sql = "SELECT PARENT_KEY FROM ITEMREL WHERE CHILD_KEY=" + Application.DataConn.SqlEncode(ItemKey) +
										 " AND RELTYPE_KEY='DECISIONATTACHMENT' AND PARENT_TYPE='DOCUMENT' AND ITEMREL_DELETED IS NULL";
						sDMDItemKey = Application.DataConn.SqlFirstString(sql, Dorneno.DornenoApp.Db.Index.ITEMREL_CHILD_KEY);
					}
					if (!string.IsNullOrEmpty(sDMDItemKey))
					{
						IGaltaNiaDocument dmDocument =
								Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sDMDItemKey, Application, ItemTypes.Document) as IGaltaNiaDocument;
						if (dmDocument != null)
						{
							string sStatus = DornenoGlobal.ConvertNullAndTrim(dmDocument.ItemDataRow["TEXT5"]);
							bRet = string.Compare(sStatus, "Concept", true) != 0
								&& string.Compare(sStatus, "Besluit definitief", true) != 0
								&& string.Compare(LockedBy, Application.User.UserName, true) != 0;
						}
					}
				}
			}
			catch (Exception exp)
			{
				Trace.WriteLine(exp);
			}
			return bRet;
		}

		public bool LockedByCollaboration()
		{
			try
			{
				return string.Compare(LockedBy, "~COLLABORATION", true) == 0;
			}
			catch (Exception exp)
			{
				Trace.WriteLine(exp);
			}
			return false;
		}

		/// <summary>
		///  signed blob stored separately in database..this is only meaningful when "UsingFileParts" is true i.e. pdf compression is used
		/// Separate Signed blob created by security is used when signing a blob symbolically: no pdf compression is possible
		/// And we do not want this file to be stored in sections: in that case the document can no longer be signed in the browser..
		/// </summary>
		public SeparateSignedBlob SignedBlobStoredSeparately
		{
			get
			{
				try
				{
					// A 32-character key in SIGNEDBLOBKEYFLD means a counterpart exists, and
					// SIGNEDBLOBBOLFLD then holds the role as an integer cast to
					// SeparateSignedBlob. Without that key the role is None; CouldNotDetermine is
					// returned only when reading throws.
					if (DornenoGlobal.ConvertNullAndTrim(ItemDataRow[SIGNEDBLOBKEYFLD]).Length == 32)
					{
						return (SeparateSignedBlob)DornenoGlobal.ConvertNullToInt32(ItemDataRow[SIGNEDBLOBBOLFLD]);
					}
					return SeparateSignedBlob.None;
				}
				catch (Exception exp)
				{
					Trace.Write(exp);
				}
				return SeparateSignedBlob.CouldNotDetermine;
			}
		}

		//get signed version of this blob
		public IGaltaNiaBlob SignedBlob
		{
			get
			{
				return OtherBlob(SeparateSignedBlob.ThisBlobIsOriginal);
			}
		}

		//Get unsigned version of this blob
		public IGaltaNiaBlob UnsignedBlob
		{
			get
			{
				return OtherBlob(SeparateSignedBlob.ThisBlobIsSigned);
			}
		}


		private bool IsUsingFileParts
		{
			get
			{
				return DornenoGlobal.ConvertNullToBool(ItemDataRow[Application.Config.UsingFilePartsField]);
			}
		}

		public string[] DecisionAttachmentDocumentKeys()
		{
			// Cached under a key that includes the item timestamp, so a changed item misses the
			// cache. Entries expire after five minutes without use, and a failed lookup is cached
			// as an empty array rather than null.
			string cacheKey = "DMATTE_" + ItemKey + Application.Item.GetItemTimeStamp(ItemKey);

			string[] sRet = Application.Cache.ExpiringCache[cacheKey] as string[];
			if (sRet == null)
			{
				try
				{
					sRet = GetRelItemKeys(ItemTypes.Document, "DECISIONATTACHMENT", false, string.Empty);
				}
				catch (Exception exp)
				{
					Trace.WriteLine(exp);
				}
				if (sRet == null)
					sRet = new string[0];
				Application.Cache.ExpiringCache.Insert(cacheKey, sRet, null, Cache.NoAbsoluteExpiration, new TimeSpan(0, 5, 0));
			}
			return sRet;
		}

		private IGaltaNiaBlob OtherBlob(SeparateSignedBlob whichOtherBlob)
		{
			try
			{
				// Only the two role values are valid requests; any other request returns null.
				SeparateSignedBlob enmAmIOriginal = SignedBlobStoredSeparately; //this is not failsafe!
				if (whichOtherBlob == SeparateSignedBlob.ThisBlobIsOriginal || whichOtherBlob == SeparateSignedBlob.ThisBlobIsSigned)
				{
					// The counterpart named in SIGNEDBLOBKEYFLD is loaded once and dropped when it
					// neither exists nor is deleted, so a null result is looked up again on the
					// next call.
					if (m_dibSignedBlobStoredSeparately == null)
					{
						m_dibSignedBlobStoredSeparately = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(DornenoGlobal.ConvertNullAndTrim(ItemDataRow[SIGNEDBLOBKEYFLD]), Application, BLOB) as IGaltaNiaBlob;
						if ((m_dibSignedBlobStoredSeparately != null) && (!m_dibSignedBlobStoredSeparately.ExistsOrDeleted))
							m_dibSignedBlobStoredSeparately = null;

					}

					// The stored counterpart is returned only when this blob holds the opposite
					// role to the one requested.
					if (((enmAmIOriginal == SeparateSignedBlob.ThisBlobIsSigned) && (whichOtherBlob == SeparateSignedBlob.ThisBlobIsOriginal)) ||
						((enmAmIOriginal == SeparateSignedBlob.ThisBlobIsOriginal) && (whichOtherBlob == SeparateSignedBlob.ThisBlobIsSigned)))
					{
						return m_dibSignedBlobStoredSeparately;
					}
					else
						if (enmAmIOriginal == SeparateSignedBlob.SeparateSignature) //if SeparateSignature mode is used: there might be more than 1 signed blob stored..
						{
							// In SeparateSignature mode the first SIGNEDPDFRELTYPE relation is
							// used instead, and the requested role chooses the direction in which
							// the relation is read.
							string[] asRelItem = GetRelItemKeys(BLOB, SIGNEDPDFRELTYPE, (SeparateSignedBlob.ThisBlobIsOriginal == whichOtherBlob));
							if (asRelItem != null && asRelItem.Length > 0)
							{
								return Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(asRelItem[0], Application, BLOB) as IGaltaNiaBlob;
							}
						}
				}
			}

			catch (Exception exp)
			{
				Trace.Write(exp);
			}

			return null;
		}

		public bool LinkSignedPdf(IGaltaNiaBlob dibSignedPdf, bool bCommitChanges)
		{
			try
			{
				// Any existing signed copy is unlinked first, and its row is committed straight
				// away; a null dibSignedPdf therefore only removes the old link.
				UnlinkOtherBlob(SignedBlob, SeparateSignedBlob.ThisBlobIsSigned, false);
				if (dibSignedPdf != null)
				{
					LinkItemByKey(dibSignedPdf.ItemKey, SIGNEDPDFRELTYPE, false);
					dibSignedPdf.ItemDataRow[SIGNEDBLOBKEYFLD] = ItemKey;
					ItemDataRow[SIGNEDBLOBKEYFLD] = dibSignedPdf.ItemKey;
					// The PDF's role field gets ThisBlobIsOriginal and this row's gets
					// ThisBlobIsSigned, which is the pairing under which SignedBlob on this item
					// returns the PDF. A row that already had ThisBlobIsOriginal becomes
					// SeparateSignature instead.
					dibSignedPdf.ItemDataRow[SIGNEDBLOBBOLFLD] = ((int)SeparateSignedBlob.ThisBlobIsOriginal).ToString();
					if (SignedBlobStoredSeparately == SeparateSignedBlob.ThisBlobIsOriginal)
					{
						ItemDataRow[SIGNEDBLOBBOLFLD] = ((int)SeparateSignedBlob.SeparateSignature).ToString();
					}
					else
					{
						ItemDataRow[SIGNEDBLOBBOLFLD] = ((int)SeparateSignedBlob.ThisBlobIsSigned).ToString();
					}
				}

				// Without bCommitChanges both rows keep their changes uncommitted, and the caller
				// has to commit them.
				if (bCommitChanges)
				{
					if (dibSignedPdf != null)
					{
						dibSignedPdf.Commit();
					}
					Commit();
				}

				return true;
			}
			catch (Exception exp)
			{
				Trace.Write(exp);
			}

			return false;
		}

		private void UnlinkSignedBlobs()
		{
			try
			{
				// A positive role value means some signed link exists. Both directions are then
				// cleared: the signed copy with bWasParent false and the unsigned original with
				// bWasParent true.
				if (ItemDataRow != null && DornenoGlobal.ConvertNullToInt32(ItemDataRow[SIGNEDBLOBBOLFLD]) > 0)
				{
					UnlinkOtherBlob(SignedBlob, SeparateSignedBlob.ThisBlobIsSigned, false);
					UnlinkOtherBlob(UnsignedBlob, SeparateSignedBlob.ThisBlobIsOriginal, true);
				}
			}
			catch (Exception exp)
			{
				Trace.Write(exp);
			}
		}

		/// <summary>
		/// Removes the relation and resets the other item's role. A SeparateSignature item falls
		/// back to revertIfBoth, since it may still have other links, and any other role is
		/// cleared. The key field is cleared only if it still points at this item, and only the
		/// other item is committed.
		/// </summary>
		private void UnlinkOtherBlob(IGaltaNiaBlob dibSignedOrUnsigned, SeparateSignedBlob revertIfBoth, bool bWasParent)
		{
			if (dibSignedOrUnsigned != null)
			{
				UnlinkItemByKey(dibSignedOrUnsigned.ItemKey, SIGNEDPDFRELTYPE, bWasParent);

				if (dibSignedOrUnsigned.SignedBlobStoredSeparately == SeparateSignedBlob.SeparateSignature)
				{
					dibSignedOrUnsigned.ItemDataRow[SIGNEDBLOBBOLFLD] = ((int)revertIfBoth).ToString();
				}
				else
				{
					dibSignedOrUnsigned.ItemDataRow[SIGNEDBLOBBOLFLD] = null;
				}

				if (DornenoGlobal.ConvertNullAndTrim(dibSignedOrUnsigned.ItemDataRow[SIGNEDBLOBKEYFLD]) == ItemKey)
				{
					dibSignedOrUnsigned.ItemDataRow[SIGNEDBLOBKEYFLD] = null;
				}

				dibSignedOrUnsigned.Commit();
			}
		}

		/// <summary>
		/// a IComparer implementation used to sort filenames descending by version number extension.
		/// for example:
		/// invoice.pdf1
		/// invoice.pdf2
		/// invoice.pdf3
		///
		/// the sorted array would then become:
		///
		/// invoice.pdf3
		/// invoice.pdf2
		/// invoice.pdf1
		/// </summary>
		private class SortFilesByDescendingVersion : IComparer
		{
			private string m_sFileName = string.Empty;
			/// <summary>
			/// Write times are read from disk once per path and reused across the comparisons of
			/// one sort.
			/// </summary>
			private Dictionary<string, DateTime> m_dicCachedWriteTime = new Dictionary<string, DateTime>();

			public SortFilesByDescendingVersion(string sFileName)
			{
				m_sFileName = sFileName;
			}

			int IComparer.Compare(object x, object y)
			{
				try
				{
					if (x is string && y is string)
					{
						// y minus x puts higher versions first. For example, with version 3 for x
						// and 1 for y, the result is 1 - 3 = -2, which places x first.
						int iReturnCode = GetVersionOfFile((string)y, m_sFileName) - GetVersionOfFile((string)x, m_sFileName);

						// if extension numbers are equal then sort them by create date.
						if (iReturnCode == 0)
						{
							if (!m_dicCachedWriteTime.ContainsKey(x as string))
							{
								m_dicCachedWriteTime[x as string] = DornenoFso.GetLastWriteTime((string)x);
							}
							if (!m_dicCachedWriteTime.ContainsKey(y as string))
							{
								m_dicCachedWriteTime[y as string] = DornenoFso.GetLastWriteTime((string)y);
							}
							// Ties fall back to the last write time, newest first, rounded to
							// whole seconds, so files written within about half a second of each
							// other compare equal.
							iReturnCode = Convert.ToInt32(m_dicCachedWriteTime[y as string].Subtract(m_dicCachedWriteTime[x as string]).TotalSeconds);
						}

						return iReturnCode;
					}
				}
				catch
				{
					// ignore.
				}

				// Non-string arguments, or any exception such as a failed file lookup, return 0
				// and leave the pair treated as equal.
				return 0;
			}

			~SortFilesByDescendingVersion()
			{
				if (m_dicCachedWriteTime != null)
				{
					m_dicCachedWriteTime.Clear();
					m_dicCachedWriteTime = null;
				}
			}
		}
	}
}
