namespace Dorneno.GaltaNias
{
	#region Using...
	using System;
	using System.Collections;
	using System.Data;
	using System.Diagnostics;
	using System.IO;
	using System.Text;
	using System.Threading;
	using System.Xml;
	using DornenoApp;
	using Dorneno.DornenoApp.Db;
	using Dorneno.EvdaBex;
	using Dorneno.GaltaNia;
	using Dorneno.EldeTra.Interfaces;
	#endregion

	/// <summary>
	/// 	<para>
	/// This class represents a blob.
	/// </para>
	/// </summary>
	public partial class OGaltaNiaBlob : OGaltaNia, IGaltaNiaBlob
	{
		#region IGaltaNiaBlob Members

		/// <summary>
		/// Gets the known versions of this blob and, optionally, their file representations.
		/// </summary>
		/// <param name="drVersionToRepresentations">Out: the relation between the versions and the representations, or null.</param>
		/// <param name="bCalculateRepresentation">(optional) parameter that indicates if the file representations
		/// and the relation between versions and representations must be filled.</param>
		/// <param name="bGetFileTime">(optional) parameter that indicates if the last write time of the files must be read.</param>
		/// <returns>Dataset with Version information.</returns>
		public DataSet GetFileVersionDataSet(out DataRelation drVersionToRepresentations, bool bCalculateRepresentation = true, bool bGetFileTime = true)
		{
			// A symbolic blob has no versions of its own, so the whole request goes to the target
			// blob, including both flags and the out relation.
			if(IsSymbolicBlob && TargetBlob != null)
			{
				return TargetBlob.GetFileVersionDataSet(out drVersionToRepresentations, bCalculateRepresentation, bGetFileTime);
			}

			DataSet dsVersionsAndRepresentations = new DataSet("FileVersionWithRepresentations");
			// To be able to add FileVersions without a FileRepresentation, enforce constraints should be false
			dsVersionsAndRepresentations.EnforceConstraints = false;

			DataTable dtVersions = CreateFileVersionTable();
			dsVersionsAndRepresentations.Tables.Add(dtVersions);

			DataTable dtFileRepresentations = CreateFileRepresentationTable();
			dsVersionsAndRepresentations.Tables.Add(dtFileRepresentations);

			if (bCalculateRepresentation)
			{
				// Both tables share the same composite key (VersionMajor, VersionMinor,
				// LastModified), so each representation row links to the version row with matching
				// values. Rows must agree on all three values to be linked.
				drVersionToRepresentations = dsVersionsAndRepresentations.Relations.Add("FV_one_to_many_FR", dtVersions.PrimaryKey, dtFileRepresentations.PrimaryKey);
			}
			else
			{
				// Callers that skip representations get a null relation. FileVersionsExist treats
				// a null relation as "no versions".
				drVersionToRepresentations = null;
			}

			try
			{
				// The format takes three arguments in this order: version number, user name and
				// formatted date.
				string sVersionDisplayFormat = Application.LoadString("FILEVERSION_DISPLAY_FORMAT");

				// With database storage, versions come only from the database blob, and none of
				// the disk scanning below runs.
				if (Application.Config.DatabaseFileStorageEnabled) 
				{
					UpdateVersionsAndRepresentationsDataSet(dsVersionsAndRepresentations);
				}
				else 
				{
					string sFilePath = LocalPath; 
					string filename = Path.GetFileNameWithoutExtension(sFilePath);
					string extension = Path.GetExtension(sFilePath);
				
					DataRow curRow = dtVersions.NewRow();
					int iVersion = 0;
					// The current file is shown as version 1 only when version management is on
					// both globally and for this blob, and the application is not DECOSSERVICEBUS.
					// Otherwise it is version 0.
					if(Application.Config.UseVersionManagement && UseVersionManagement && String.Compare(Application.AppId, "DECOSSERVICEBUS", true) != 0)
						iVersion = 1;
					string sUsername = string.Empty;
					// When file times are not requested, the current row gets DateTime.MinValue
					// instead of touching the file system.
					DateTime dModified = bGetFileTime ? DornenoFSO.GetLastWriteTime(sFilePath) : DateTime.MinValue;
				
					curRow["VersionMajor"] = iVersion;
					curRow["LastModified"] = dModified;
					curRow["UserName"] = sUsername;
					// The current file is shown by its plain file name, not through the version
					// display format.
					curRow["DisplayValue"] = Path.GetFileName(sFilePath);
					curRow["FilePath"] = sFilePath;
					dtVersions.Rows.Add(curRow);

					if (bCalculateRepresentation)
					{
						DataRow curRow2 = dtFileRepresentations.NewRow();
						curRow2["VersionMajor"] = iVersion;
						curRow2["LastModified"] = dModified;
						curRow2["Extension"] = extension;
						curRow2[FileSize] = DornenoFSO.FileLength(sFilePath);
						dtFileRepresentations.Rows.Add(curRow2);
					}

					string sDirectory = GetDirectory(false);
					string sVersionDirectory = string.Empty;
					bool bNoExistence = false;
					bool bBlobPartExistence = false;

					if (Application.Config.UseVersionManagement)
					{
						// Document templates can also keep versions in a subdirectory named after
						// their IT_SEQUENCE value. Those files are merged with the regular version
						// directory below.
						if (String.Compare(ParentItem, "DOCUMENTTEMPLATE", true) == 0)
						{
							sVersionDirectory = DornenoGlobal.AssemblePath(sDirectory, 
								DornenoGlobal.ConvertNullAndTrim(ItemDataRow["IT_SEQUENCE"]));
							if(sVersionDirectory.Length > 0 && DornenoFso.DirectoryExists(sVersionDirectory))
							{
								bNoExistence = true;
							}
						}

						// This replaces sDirectory, so the current file's own directory is not
						// searched for versions.
						sDirectory = GetVersionDirectory(sDirectory);
					}

					if (sDirectory.Length > 0 && DornenoFSO.DirectoryExists(sDirectory))
					{
						bBlobPartExistence = true;
					}

					if (bBlobPartExistence || bNoExistence) 
					{
						string[] asVersions = new String[0];
							
						if (bBlobPartExistence) 
						{
							// Version files follow the pattern name_version_user.ext plus a
							// suffix. For example, for "report.docx" this matches
							// "report_3_JDOE.docx.dz-".
							asVersions = DornenoFSO.GetFiles(sDirectory, filename + "_*" + extension + "*");
						}
						
						if (bNoExistence) 
						{
							string[] asVersions2 = DornenoFSO.GetFiles(sVersionDirectory, filename + "_*" + extension + "*");

							// The two lists are concatenated without removing duplicates. A file
							// present in both directories would give two rows.
							string[] asVersionsAll = new String[asVersions.Length + asVersions2.Length];

							if(asVersions.Length != 0)
								{ asVersions.CopyTo(asVersionsAll, 0); }

							if(asVersions2.Length != 0)
								{ asVersions2.CopyTo(asVersionsAll, asVersions.Length); }

							asVersions = asVersionsAll;
						}

						// Files are sorted newest version first, so rows are added in descending
						// version order.
						IComparer filecomparer = new SortFilesByDescendingVersion(sFilePath);
						Array.Sort(asVersions, filecomparer);

						DateTime dtVersionTime = DateTime.MinValue;

						foreach (string sCurVersion in asVersions)
						{
							iVersion = GetVersionOfFile(sCurVersion, sFilePath);
																				
							// A file whose name does not start with digits after "name_" gets -1
							// and is skipped.
							if (iVersion >= 0)
							{
								// The user name is what remains between "name_N_" and the
								// extension plus its 4-character suffix. For example,
								// "report_3_JDOE.docx.dz-" becomes "JDOE.docx.dz-" and then
								// "JDOE". This relies on the ".dz-" suffix written by
								// GetFileVersionName.
								sUsername = Path.GetFileName(sCurVersion).Replace(filename + "_" + iVersion.ToString() + "_", "");
								sUsername = sUsername.Substring(0, sUsername.Length - extension.Length - 4);
								DataRow curVersionRow = dtVersions.NewRow();
								// Without file times, dtVersionTime stays DateTime.MinValue for
								// every row.
								if (bGetFileTime) { dtVersionTime = DornenoFSO.GetLastWriteTime(sCurVersion); }
									
								curVersionRow["VersionMajor"] = iVersion;
								curVersionRow["UserName"] = sUsername;
								curVersionRow["LastModified"] = dtVersionTime;
								curVersionRow["DisplayValue"] = string.Format(sVersionDisplayFormat, 
									iVersion, sUsername, DornenoDate.DateFormat(dtVersionTime, true, true, Application.User.Language, false));
									curVersionRow["FilePath"] = sCurVersion;
								dtVersions.Rows.Add(curVersionRow);

								if(bCalculateRepresentation)
								{
									DataRow curRow2 = dtFileRepresentations.NewRow();
									curRow2["VersionMajor"] = iVersion;
									curRow2["LastModified"] = dtVersionTime;
									curRow2["Extension"] = extension;
									curRow2[FileSize] = DornenoFSO.FileLength(sCurVersion);
									dtFileRepresentations.Rows.Add(curRow2);
								}
							}
						}
					}
				}
			}
			#region Catch...
			catch (System.Exception exceptionObject)
			{
				// Any failure is only traced. The caller gets whatever rows were added before the
				// exception.
				Trace.WriteLine(exceptionObject);
			}
			#endregion

			return dsVersionsAndRepresentations;
		}

		private void UpdateVersionsAndRepresentationsDataSet(DataSet dsVersionsAndRepresentations)
		{
			#region Try...
			try
			{
				if (dsVersionsAndRepresentations != null && dsVersionsAndRepresentations.Tables.Count > 0 )
				{
					DataTable dtVersions = null;
					DataTable dtFileRepresentations = null;
					// Tables are looked up by name, so this works only on a dataset built with
					// CreateFileVersionTable and CreateFileRepresentationTable.
					if (dsVersionsAndRepresentations.Tables.Contains(FileVersion))
					{
						dtVersions = dsVersionsAndRepresentations.Tables[FileVersion];
					}
					if (dsVersionsAndRepresentations.Tables.Contains(FileRepresentation))
					{
						dtFileRepresentations = dsVersionsAndRepresentations.Tables[FileRepresentation];
					}
					
					if (dtFileRepresentations != null && dtVersions != null)
					{
						foreach (IDbFileStorageFileVersion fv in DatabaseBlob.FileVersions)
						{
							// bMainFile is false, so every row is filled from the database version
							// rather than from the local file.
							DataRow versionDataRow = GetFileVersionDataRow(false, dtVersions, fv);
							dtVersions.Rows.Add(versionDataRow); 
																	
							foreach (IDbFileStorageFileRepresentation repres in fv.FileRepresentations)
							{
								DataRow representationDataRow = GetFileRepresentationDataRow(false, dtFileRepresentations, repres, fv);
								dtFileRepresentations.Rows.Add(representationDataRow);
							}
						}			
					}
				}
			}
			#region Catch...
			catch(System.Exception exceptionObject)
			{
				Trace.WriteLine(exceptionObject);
			}
			#endregion
			#endregion
		}
		
		private DataRow GetFileVersionDataRow(bool bMainFile, DataTable dtVersions, IDbFileStorageFileVersion fv)
		{
			DataRow versionDataRow = null;
			string sVersionDisplayFormat = Application.LoadString("FILEVERSION_DISPLAY_FORMAT");
			string sFilePath = LocalPath; 
			// Rows are filled from fv only when this is not the main file and fv is present.
			// Otherwise the local file's time and name are used and VersionMajor and VersionMinor
			// stay null.
			bool bFromFv = !bMainFile && fv != null;
			#region Try...
			try
			{
				// Null is returned when the display format or LocalPath is empty.
				if (dtVersions != null && sVersionDisplayFormat.Length > 0 && sFilePath.Length > 0)
				{
					versionDataRow = dtVersions.NewRow();
					if (bFromFv)
					{
						versionDataRow["VersionMajor"]			= fv.Major;
						versionDataRow["VersionMinor"]			= fv.Minor;
					}
					versionDataRow["UserName"]					= bFromFv ? fv.VersionCreator : string.Empty;					
					versionDataRow["LastModified"]				= bFromFv ? fv.LastModified : DornenoFSO.GetLastWriteTime(sFilePath);
					versionDataRow["DisplayValue"]				= bFromFv ? string.Format(sVersionDisplayFormat, fv.VersionNumber, fv.VersionCreator, fv.LastModified) : Path.GetFileName(sFilePath);
				}
			}
			catch (System.Exception exceptionObject)
			{
				Trace.WriteLine(exceptionObject);
			}
			#endregion

			return versionDataRow;
		}
		
		private DataRow GetFileRepresentationDataRow(bool bMainFile, DataTable dtFileRepresentations, IDbFileStorageFileRepresentation repres, IDbFileStorageFileVersion fv)
		{
			DataRow filerepresentationsDataRow = null;
			string sFilePath = LocalPath; 
			// All three conditions must hold to use database values. Otherwise the size, extension
			// and time come from the local file.
			bool bFileRepresentation = !bMainFile && fv != null && repres != null;
			#region Try...
			try
			{
				if (dtFileRepresentations != null && sFilePath.Length > 0)
				{
					filerepresentationsDataRow = dtFileRepresentations.NewRow();
					if (bFileRepresentation)
					{
						filerepresentationsDataRow["VersionMajor"]	= fv.Major;
						filerepresentationsDataRow["VersionMinor"]	= fv.Minor;
					}
					filerepresentationsDataRow["LastModified"]		= bFileRepresentation ? fv.LastModified : DornenoFSO.GetLastWriteTime(sFilePath);
					filerepresentationsDataRow["Extension"]			= bFileRepresentation ? repres.Extension : Path.GetExtension(sFilePath);
					filerepresentationsDataRow[FileSize]			= bFileRepresentation ? repres.DBinary.FileSize : DornenoFSO.FileLength(sFilePath);
				}
			}
			#region Catch...
			catch (System.Exception exceptionObject)
			{
				Trace.WriteLine(exceptionObject);
			}
			#endregion
			#endregion

			return filerepresentationsDataRow;
		}
		
		/// <summary>
		/// Indicates if the file versions exist for this blob.
		/// </summary>
		public bool FileVersionsExist
		{
			get
			{
				#region Try...
				try
				{
					DataRelation drVersionToRepresentations;
					// File times are not read here, because only the sizes are needed.
					DataSet dsVersionsAndRepresentations = GetFileVersionDataSet(out drVersionToRepresentations, true, false);
					if (dsVersionsAndRepresentations != null && dsVersionsAndRepresentations.Tables.Count > 0 && drVersionToRepresentations != null)
					{
						DataTable dataTable = dsVersionsAndRepresentations.Tables[FileRepresentation];
						if (dataTable != null)
						{
							int iIndex = dataTable.Columns.IndexOf(FileSize);
							if (iIndex >= 0)
							{
								foreach (DataRow row in dataTable.Rows)
								{
									// Versions exist only if at least one representation has a
									// size above zero. Zero-length or missing files do not count.
									if (DornenoGlobal.ConvertNullToInt32(row[iIndex]) > 0)
									{
										return true;
									}
								}
							}
						}
					}
				}
				#region Catch...
				catch (System.Exception exceptionObject)
				{
					Trace.Write(exceptionObject);
				}
				#endregion
				#endregion
				// Errors and empty results both return false.
				return false;
			}
		}
		
		private DataTable CreateFileVersionTable()
		{
			DataTable dataTable = new DataTable(FileVersion);
			DataColumn dataColVersionMajor		= dataTable.Columns.Add("VersionMajor"		, typeof(int));
			DataColumn dataColVersionMinor		= dataTable.Columns.Add("VersionMinor"		, typeof(int));
			dataTable.Columns.Add("UserName"									, typeof(string));
			DataColumn dataColLastModified		= dataTable.Columns.Add("LastModified"		, typeof(DateTime));
			dataTable.Columns.Add("DisplayValue"								, typeof(string));
			dataTable.Columns.Add("FilePath"									, typeof(string));
			// The key includes LastModified, so two versions with the same numbers but different
			// times can coexist. When file times are off, they all share DateTime.MinValue.
			dataTable.PrimaryKey = new DataColumn[] { dataColVersionMajor, dataColVersionMinor, dataColLastModified };
			return dataTable;
		}

		private DataTable CreateFileRepresentationTable()
		{
			DataTable dataTable = new DataTable(FileRepresentation);
			DataColumn dataColVersionMajor		= dataTable.Columns.Add("VersionMajor"		, typeof(int));
			DataColumn dataColVersionMinor		= dataTable.Columns.Add("VersionMinor"		, typeof(int));
			DataColumn dataColLastModified		= dataTable.Columns.Add("LastModified"		, typeof(DateTime));
			dataTable.Columns.Add("Extension"									, typeof(string));
			dataTable.Columns.Add(FileSize										, typeof(long));
			dataTable.PrimaryKey = new DataColumn[] { dataColVersionMajor, dataColVersionMinor, dataColLastModified };
			return dataTable;
		}

		/// <summary>
		/// This function determines the name of the next version of item for the file
		/// called sFileName in the specified directory sDirectory. This version name is
		/// determined by increasing the version number of the most recent existing
		/// version of the item.
		/// </summary>
		/// <param name="sDirectory">string containing directory name</param>
		/// <param name="sFileName">string containing file name</param>
		public string GetFileVersionName(string sDirectory, string sFileName)
		{
			#region Try...
			try
			{
				if(Application.Config.UseVersionManagement)
				{
					string filename = System.IO.Path.GetFileNameWithoutExtension(sFileName);
					// The next number is one above the highest found. With no directory or no
					// matching files, the result is version 1.
					long iVersion = 0;
					if(DornenoFSO.DirectoryExists(sDirectory))
					{
						string[] asVersions = System.IO.DornenoFso.GetFiles(sDirectory, filename + "_*" + System.IO.Path.GetExtension(sFileName) + "*");
						foreach(string sFile in asVersions)
						{
							// Unparseable names return -1 and never raise the maximum.
							long iVersionCurrent = GetVersionOfFile(sFile, sFileName);
							if(iVersionCurrent > iVersion)
								{ iVersion = iVersionCurrent; }
						}
					}
					iVersion++;
					filename = filename + "_" + iVersion.ToString();
					// The ".dz-" suffix added below is the 4 characters that GetFileVersionDataSet
					// strips when it reads the user name back. For example, "report.docx" by user
					// jdoe, with version 2 existing, gives "report_3_JDOE.docx.dz-".
					filename = filename + "_" + VersionCreator( sFileName );
					filename += System.IO.Path.GetExtension(sFileName);
					filename += ".dz-";
					filename = DornenoGlobal.AssemblePath(sDirectory, filename);
					return filename;
				}
			}
			#region Catch...
			catch(System.Exception exceptionObject)
			{
				Trace.WriteLine(exceptionObject);
			}
			#endregion
			#endregion
			// An empty string means version management is off or an error occurred. Callers must
			// check for it.
			return "";
		}

		private string  VersionCreator(string sFileName)
		{
			string sVersionCreator = Application.User.UserName.ToUpper();
			// Files ending in "-signed.pdf" or "-audit.pdf" are always credited to the signing
			// service, whatever the current user.
			if (sFileName.EndsWith("-signed.pdf") || sFileName.EndsWith("-audit.pdf"))
			{
				sVersionCreator = "Signing Service";
			}
			// The anonymizer name is used only when the user name is empty. A logged-in user takes
			// precedence.
			if (string.IsNullOrEmpty(sVersionCreator) && Anonymization.IsAnonymizedFile(sFileName))
			{
				sVersionCreator ="Anonymizer";
			}
			return sVersionCreator;
		}
		/// <summary>
		/// This function retrieves the file name of this item for a specific version.
		/// </summary>
		/// <param name="lVersionNo">long containing version number of file</param>
		public string GetFileVersionName(long lVersionNo)
		{
			string sVersionDisplayName;
			return this.GetFileVersionName(lVersionNo, out sVersionDisplayName);
		}

		/// <summary>
		/// This function retrieves the file name of this item for a specific version. An outputparameter retrieves the displayed version
		/// value of this file (e.g "3 (USERNAME): 24/06/2007 14:43:24") .
		/// </summary>
		/// <param name="lVersionNo">long containing version number of file</param>
		/// <param name="sVersionDisplayName">Out: string containing 'versiondisplayname'</param>
		public string GetFileVersionName(long lVersionNo, out string sVersionDisplayName)
		{
			sVersionDisplayName = string.Empty;
			#region Try...
			try
			{
				// With database storage, the requested version number is ignored and the local
				// path is returned.
				if(Application.Config.DatabaseFileStorageEnabled) 
				{
					return LocalPath;
				}
				
				string sFileName = LocalPath;
				 
				#region Use the VersionCollection to get the correct filename
				try
				{
					DataRelation drVersionToRepresentations;
					DataTable dtVersions = GetFileVersionDataSet(out drVersionToRepresentations).Tables[0];
					// This takes the lowest version at or above the requested one whose file is
					// non-empty. For example, asking for 2 when file 2 is empty gives version 3.
					// The display name is that of the last row examined, even if none matched.
					string sQueryExpression = string.Format("VersionMajor >= {0}",  lVersionNo);
					string sSortOrder = "VersionMajor ASC";
					DataRow[] drVersionFiles = dtVersions.Select(sQueryExpression, sSortOrder);
					foreach (DataRow drVersionFile in drVersionFiles)
					{
						sVersionDisplayName = DornenoGlobal.ConvertNullAndTrim(drVersionFile["DisplayValue"]);
						string sFilePath = DornenoGlobal.ConvertNullAndTrim(drVersionFile["FilePath"]);
						if (DornenoFso.FileLength(sFilePath) > 0)
						{
							return sFilePath;
						}
					}
				}
				#region Catch...
				catch(System.Exception exceptionObject)
				{
					Trace.Write(exceptionObject);
				}
				#endregion
				#endregion

				// When no row has a non-empty file, a fresh version name is returned instead.
				return GetFileVersionName();
			}
			#region Catch...
			catch(System.Exception exceptionObject)
			{
				Trace.WriteLine(exceptionObject);
			}
			#endregion
			#endregion
			return string.Empty;
		}

		/// <summary>
		/// Gets the versionfilename of this blob. When using version management, this function uses the 
		/// IT_SEQUENCE value to determine the directory to store the specific version in. If this value can't be
		/// determined, an empty string is returned.
		/// </summary>
		internal string GetFileVersionName()
		{
			return this.GetFileVersionName(ItemDataRow);
		}

		/// <summary>
		/// Gets the versionfilename of this blob. When using version management, this function uses the 
		/// IT_SEQUENCE value to determine the directory to store the specific version in. If this value can't be
		/// determined, an empty string is returned.
		/// </summary>
		/// <param name="drItemRow">DataRow that conains the item's data for the current blob.</param>
		internal string GetFileVersionName(DataRow drItemRow)
		{
			#region Try...
			try
			{
				if(Application.Config.UseVersionManagement)
				{
					if (Application.Config.DatabaseFileStorageEnabled)
					{
						return LocalPath;
					}
					else
					{
						string sFileName = GetFileNameInternal(false, true);
						string sNewDir = DornenoFSO.GetDirectoryName(sFileName);

						long lSequence = -1;

						try
						{
							// A failed lookup is swallowed and leaves -1, which makes the method
							// return an empty string.
							lSequence = Application.Item.QueryNumericField("IT_SEQUENCE", ParentItem);
						}
						catch
						{}

						// Only a positive sequence gives a version directory. Zero or negative
						// also returns an empty string.
						if(lSequence > 0)
						{
							sNewDir = DornenoGlobal.AssemblePath(sNewDir, System.Convert.ToString(lSequence));
							string filename = System.IO.Path.GetFileNameWithoutExtension(sFileName);
							long iVersion = 0;
							if(DornenoFSO.DirectoryExists(sNewDir))
							{
								string[] asVersions = System.IO.DornenoFso.GetFiles(sNewDir, filename + "_*" + System.IO.Path.GetExtension(sFileName) + "*");
								foreach(string sFile in asVersions)
								{
									long iVersionCurrent = GetVersionOfFile(sFile, sFileName);
									if(iVersionCurrent > iVersion)
										{ iVersion = iVersionCurrent; }
								}
							}
							else
							{
								// The directory is created on demand, so the first version in it
								// is always 1.
								System.IO.DornenoFso.CreateDirectory(sNewDir);
							}
							iVersion++;
							filename = filename + "_" + iVersion.ToString();
							filename = filename + "_" + VersionCreator(sFileName);
							filename += System.IO.Path.GetExtension(sFileName);
							filename += ".dz-";
							filename = DornenoGlobal.AssemblePath(sNewDir, filename);
							return filename;
						}
					}
				}
			}
			#region Catch...
			catch(System.Exception exceptionObject)
			{
				Trace.WriteLine(exceptionObject);
			}
			#endregion
			#endregion
			return "";
		}

		private static int GetVersionOfFile(string sVersionFile, string sMainFile)
		{
			int iResult = -1;
			#region Try...
			try
			{
				string sMainFileNoExtension = System.IO.Path.GetFileNameWithoutExtension(sMainFile);
				string sVersionFileName = System.IO.Path.GetFileName(sVersionFile);
				if(sVersionFileName.StartsWith("\\"))
				{
					sVersionFileName = sVersionFileName.Replace("\\"+sMainFileNoExtension+"_", "");
				}
				else
				{
					sVersionFileName = sVersionFileName.Replace(sMainFileNoExtension+"_", "");
				}
				int iIndex = 0;
				while(Char.IsDigit(sVersionFileName, (int)iIndex)) iIndex++;
				if (!Int32.TryParse(sVersionFileName.Substring(0, iIndex), out iResult))
				{
					iResult = -1;
				}
			}
			#region Catch...
			catch
			{
				iResult = -1;
			}
			#endregion
			#endregion
			return iResult;
		}
		#endregion

		/// <summary>
		/// This function is virtual so it can be overridden. It determines the
		/// visibility of the blob's profile key.
		/// </summary>
		public override GaltaNia.ItemVisibleState GetItemVisible()
		{
			// Visibility belongs to the parent item. The blob reads it from, and writes it to, the
			// cached parent object.
			var parent = GaltaNia.GetIGaltaNiaFromExpiringCache(DornenoGlobal.ConvertNullAndTrim(ItemDataRow["IT_PARENT_KEY"]), Application, null);
			return parent.GetItemVisible();
		}
		
		/// <summary>
		/// This function is virtual so it can be overridden. It sets the
		/// current visibility of the blob's profile key.
		/// </summary>
		/// <param name="bVisible">Visibility indicator flag</param>
		public override bool SetItemVisible(bool bVisible)
		{
			var parent = GaltaNia.GetIGaltaNiaFromExpiringCache(DornenoGlobal.ConvertNullAndTrim(ItemDataRow["IT_PARENT_KEY"]), Application, null);
			return parent.SetItemVisible(bVisible);
		}
		
		/// <summary>
		/// The profile key that represents this blob within a profile.
		/// </summary>
		public override string ItemProfileKey
		{
			get
			{
				// Scans use the SCAN default profile. Other blobs use the default profile for this
				// blob.
				return IsScan ? 
							Application.Item.DefaultProfile("SCAN", ItemKey) : 
							Application.Item.DefaultProfile(this);
			}
		}

		/// <summary>
		///  Determines whether this blob represents a scan, taking into account whether
		/// or not the Signingservice is enabled and whether this blob has been signed.
		/// </summary>
		public bool IsScan
		{
			get
			{
				// A scan that has been signed no longer counts as a scan while the signing service
				// is enabled.
				return this.OriginalFileIsScan && (!this.HasSignedPDF || !Application.Config.SigningServiceEnabled);
			}
		}

		/// <summary>
		/// The original file of this item is a scan when BOL1 is on
		/// </summary>
		private bool OriginalFileIsScan
		{
			get
			{
				return ItemDataRow != null && DornenoGlobal.ConvertNullToBool(ItemDataRow["BOL1"]);
			}
		}

		/// <summary>
		/// This method returns all scan pages of this blob if IsScan = true.
		/// </summary>
		/// <param name="bFirstOnly">true = only return the first (ascending sequence). false = return all scan pages</param>
		public IGaltaNiaScan[] GetScanPages(bool bFirstOnly)
		{
			if (!Exists || !IsScan)
				return null;

			// If we have a symbolicblob, the localpath is from the target
			// But we need to select the key from this item
			String sSelectFromItemKey = ItemKey;
			// For a symbolic blob, the scan pages hang under the target item.
			if (IsSymbolicBlob && TargetBlob != null)
			{
				sSelectFromItemKey = TargetBlob.ItemKey;
			}

			IGaltaNiaScan[] m_scanPages = null;

			String sQuery = "SELECT ITEM_KEY FROM ITEM WHERE IT_PARENT_KEY=" 
				+ Application.DataConn.SqlEncode(sSelectFromItemKey) 
				+ " AND ITEMTYPE_KEY='SCAN' AND ITEM_DELETED IS NULL ORDER BY IT_SEQUENCE ASC";

			#region Try...
			try
			{
				
				if (bFirstOnly)
				{
					// Only the first key from the ordered query is used, giving the page with the
					// lowest IT_SEQUENCE.
					String sQueryResult = Application.DataConn.SqlFirstString(sQuery, Index.IT_PARENT_KEY_ITEM_INDEX);
					if (sQueryResult.Length > 0)
					{
						m_scanPages = new IGaltaNiaScan[1];
						m_scanPages[0] = new OGaltaNiaScan(sQueryResult, Application);
					}
				}
				else
				{
					DataSet dataSetResult =  new DataSet();
					Application.DataConn.SqlQuery(sQuery, dataSetResult, "SCAN", Index.IT_PARENT_KEY_ITEM_INDEX);
					
					if (dataSetResult != null && dataSetResult.Tables.Count > 0 && dataSetResult.Tables["SCAN"].Rows.Count > 0)
					{
						m_scanPages = new IGaltaNiaScan[dataSetResult.Tables["SCAN"].Rows.Count];
						int counter = 0;
						foreach(DataRow drScan in dataSetResult.Tables["SCAN"].Rows)
						{
							String sSubItemKey = DornenoGlobal.ConvertNullAndTrim(drScan["ITEM_KEY"]);
							if (sSubItemKey.Length > 0)
							{
								m_scanPages[counter] = new OGaltaNiaScan(sSubItemKey, Application);
							}
							// The counter advances even for an empty key, so that array slot stays
							// null. Callers must allow null entries.
							counter++;
						}
					
					}
				}
			}
			#region Catch...
			catch(System.Exception exceptionObject)
			{
				Trace.WriteLine(exceptionObject);
			}
			#endregion
			#endregion

			// Null means not a scan, not existing, no pages or an error. It never means an empty
			// array.
			return m_scanPages;
		}

		/// <summary>
		/// Gets the list of individual blobpart objects from the database that are linked to this blob.
		/// </summary>
		public IGaltaNiaBlobPart[] GetBlobParts()
		{
			if (!Exists || !IsUsingFileParts)
				return null;

			// It's major important that we check here for the variable and not the method.
			// If we check the method, this potentially can lead to an endless loop because
			// one could have a symbolicblob pointing to a targetblob pointing to a symbolicblob etc.
			if (m_diBlobParts == null)
			{
				String sSelectFromItemKey = ItemKey;

				String sQuery = "SELECT ITEM_KEY FROM ITEM WHERE IT_PARENT_KEY=" 
					+ Application.DataConn.SqlEncode(sSelectFromItemKey) 
					+ " AND ITEMTYPE_KEY='BLOBPART' AND ITEM_DELETED IS NULL ORDER BY IT_SEQUENCE ASC";

				#region Try...
				try
				{
					DataSet dataSetResult =  new DataSet();
					Application.DataConn.SqlQuery(sQuery, dataSetResult, "BLOBPART", Index.IT_PARENT_KEY_ITEM_INDEX);
					
					if (dataSetResult != null && dataSetResult.Tables.Count > 0 && dataSetResult.Tables["BLOBPART"].Rows.Count > 0)
					{
						// The cache field is set only when rows exist. With no parts it stays null
						// and the query runs again on the next call.
						m_diBlobParts = new IGaltaNiaBlobPart[dataSetResult.Tables["BLOBPART"].Rows.Count];
						int counter = 0;
						foreach(DataRow drBlobPart in dataSetResult.Tables["BLOBPART"].Rows)
						{
							String sSubItemKey = DornenoGlobal.ConvertNullAndTrim(drBlobPart["ITEM_KEY"]);
							if (sSubItemKey.Length > 0)
							{
								m_diBlobParts[counter] = new OGaltaNiaBlobPart(sSubItemKey, Application);
							}
							counter++;
						}
					
					}
				}
				#region Catch...
				catch(System.Exception exceptionObject)
				{
					Trace.WriteLine(exceptionObject);
				}
				#endregion
				#endregion
			}

			return m_diBlobParts;
		}

		/// <summary>
		/// 	<para>
		/// The extension of this blob, in upper case. Like .PDF or .TXT.
		/// </para>
		/// 	<para>
		/// In case OriginalFileIsScan = true, this method will return .PDF
		/// </para>
		/// 	<para>
		/// If the .NET datarow value was null or empty, this method will return String.Empty.
		/// </para>
		/// 	<para>
		/// Example: ".PDF".
		/// </para>
		/// </summary>
		public string Extension
		{
			get
			{
				if (OriginalFileIsScan)
					return _PDF.ToUpper();

				return Path.GetExtension(DornenoGlobal.ConvertNullAndTrim(ItemDataRow["SUBJECT2"])).ToUpper();
			}
		}

		/// <summary>
		/// 	<para>
		/// This method will try to extract the contents of the file represented by
		/// LocalPath and write this to the memo field of the Item.
		/// </para>
		/// 	<para>
		/// The call to this method sets 'IndexingResult' to a summary of the result.
		/// </para>
		/// </summary>
		/// <returns>True when the ITEMPROFILE_KEY2 value of the item has been corrected, otherwise false.</returns>
		public bool IndexContentsInMemoField()
		{
			bool m_bCorrectedItemProfileKey2 = false;
			string sIndexContents = null;
			string sFileName = LocalPath;
			string sDbTempFile = null;
			string sRtfTempFile = null;

			#region Try...
			try
			{
				string sExistingMemoData	= string.Empty;
				string sNewMemoData			= string.Empty;
				// Remote files are not indexed, and this returns false before anything is touched.
				if (DornenoFso.IsRemote(sFileName))
				{
					IndexingResult = "Can't retrieve the index contents of a remote file";
					return false;
				}

				bool bDeleteTempFile = false;
				
				if (Application.Config.DatabaseFileStorageEnabled) 
				{
					bDeleteTempFile = true;
					// With database storage, the binary is written to a temp file with the same
					// extension, because the filters read from disk.
					sFileName = EvtaDorFile.GetTempFileName(Application.Config.TempPath, Path.GetExtension(sFileName));
					sDbTempFile = sFileName;
					if (this.DatabaseBlob.WriteDefaultToDisk(sFileName) == false)
					{
						Trace.WriteLine("Can't fetch binary for " + ItemKey, "ERROR");
						IndexingResult = "Can't fetch binary for " + ItemKey;
						return false;
					}
				}

				if (DornenoFso.FileLength(sFileName) > 0)
				{
					StringBuilder sbSearchFiles = new StringBuilder();

					DornenoIFilter m_xfilter = new DornenoIFilter();

					// temporary rtf check with temp file needed for xfilter 
					if ( sFileName.ToLower().EndsWith(".doc") && DornenoGlobal.IsRtf(sFileName) )
					{
						bDeleteTempFile = true;
						File.Copy(sFileName, sFileName + ".rtf", true);
						sFileName += ".rtf";
						sRtfTempFile = sFileName;
					}

					// Use the configured IFilter
					bool bHasXFilter = m_xfilter.HasXFilter(sFileName);
					if (bHasXFilter)
					{
						//Se utiliza todo lo del XFilter
						Thread.CurrentThread.CurrentCulture = DornenoGlobal.GetCultureInfoFromLanguage(Application.Config.DefaultLanguage);
						sIndexContents = m_xfilter.ExtractXFilter(Application, sFileName);
					}

					// The IFilter runs when no XFilter exists, or when the configuration allows
					// both. Even then it runs only if the XFilter produced nothing.
					if (!bHasXFilter || (!Application.Config.DontUseIFilterWhenXFilterIsPresent))
					{
						if (string.IsNullOrEmpty(sIndexContents))
						{
							if (m_xfilter.IsParseable(sFileName))
							{
								sIndexContents = m_xfilter.Extract(sFileName);
							}
							else
							{
								IndexingResult = "No IFilter available: " + sFileName + " key: " + ItemKey;
							}
						}						
					}
					
					if (string.IsNullOrEmpty(sIndexContents)== false)
					{

						string sItemPatentKey2 = DornenoGlobal.ConvertNullAndTrim(ItemDataRow["ITEMPROFILE_KEY2"]);
						string sParentItemProfile = Application.Item.GetItemParent(ParentItem);
						// The item's ITEMPROFILE_KEY2 is realigned to the parent's profile, and
						// that correction is this method's return value.
						if (String.Compare(sItemPatentKey2, sParentItemProfile) != 0)
						{
							ItemDataRow["ITEMPROFILE_KEY2"] = sParentItemProfile;
							m_bCorrectedItemProfileKey2 = true;
						}
						sExistingMemoData = Application.DataConn.GetBlobColumn("ITEM", "ITEM_KEY", ItemKey, "MEMO");
						bool bPreserve = true;

						//Limpiar la el texto
						//Quitar caracteres <... >
						sIndexContents = DornenoGlobal.StripXSS(sIndexContents); 
						//Quitar caracteres no validos XML
						sIndexContents = DornenoGlobal.StripInvalidXmlChars(sIndexContents);
						if (Application.Item.IsValidXMLMemo(sExistingMemoData))
						{
							XmlDataDocument xd = new XmlDataDocument();
							try 
							{
								xd.LoadXml(sExistingMemoData);
							}
							catch (XmlException) 
							{
								xd.LoadXml(DornenoGlobal.StripInvalidXmlChars(sExistingMemoData));
							}
							XmlNode xInfo = xd.SelectSingleNode("//memo/info");
							if (xInfo != null)
							{
								if (xInfo.Attributes["preserve"] != null)
									bPreserve = xInfo.Attributes["preserve"].Value == "0";
								sExistingMemoData = DornenoGlobal.XmlDecode(xInfo.InnerText);
							}
							else
								sExistingMemoData = string.Empty;
						}
						else if (sExistingMemoData.Length > 0)
						{
							// A non-empty memo that is not valid XML is kept as it is, cut to
							// 15999 characters.
							bPreserve = false;
							if (sExistingMemoData.Length >= 16000)
								sExistingMemoData = sExistingMemoData.Substring(0, 15999);
						}
						if (bPreserve)
						{
							//Se evalua la longitud del nuevo memo
							if (sIndexContents.Length >= 16000)
            					sNewMemoData = sIndexContents.Substring(0, 15999);
							else 
								sNewMemoData = sIndexContents;
						}
						else
						{
							sNewMemoData = sExistingMemoData;
						}
						Application.Item.SetMemoDataInXml(ItemKey, sNewMemoData, sIndexContents);
						IndexingResult = "Succesfully indexed: " + sFileName + " key: " + ItemKey;
						if (Application.Config.IndexVerboseLogging)
							IndexingResult += "\r\n" + VerboseIndexLog(sIndexContents); 
					}
					else
					{
						IndexingResult = "No content extracted: " + sFileName + " key: " + ItemKey ;
						if (Application.Config.IndexVerboseLogging)
						{
							StringBuilder sbl =  new StringBuilder(sFileName);
							sbl.AppendLine(string.Format("\r\nbHasXFilter={0}", bHasXFilter));
							long lFileSize = DornenoFso.FileLength(sFileName);
							sbl.AppendLine(string.Format("File length={0}", lFileSize));

							if (lFileSize > 0)
							{
								using (StreamReader sr = File.OpenText(sFileName))
								{
									sbl.Append("First line: " + sr.ReadLine());
								}
							}
							
							Trace.WriteLine(sbl.ToString());
						}
					}

					if (bDeleteTempFile) File.Delete(sFileName);
					m_xfilter = null;
				}
				else
				{
					IndexingResult = "Empty or not existing file: " + sFileName + " key: " + ItemKey;
				}

			}
			catch (System.Exception exceptionObject)
			{
				Trace.WriteLine(exceptionObject);
				IndexingResult = "Error raised for " + sFileName;
			}
			finally
			{
				foreach (string sTempFile in new string[] { sDbTempFile, sRtfTempFile })
				{
					try
					{
						if (!string.IsNullOrEmpty(sTempFile) && File.Exists(sTempFile))
							File.Delete(sTempFile);
					}
					catch (System.Exception exceptionObject)
					{
						Trace.WriteLine(exceptionObject);
					}
				}
			}
			#endregion
			// This returns whether the profile key was corrected, not whether indexing succeeded.
			// The outcome is in IndexingResult.
			return m_bCorrectedItemProfileKey2;
		}

		/// <summary>
		/// Determine a compact representation of extracted content when
		/// IndexVerboseLogging is enabled in the configuration.
		/// </summary>
		/// <param name="sIndexContents">Index content of file</param>
		/// <returns>
		/// If the content length is greater than 160 return the first 80 and last
		/// 80 chars with "..." between, otherwise the content.
		/// </returns>
		private string VerboseIndexLog(string sIndexContents)
		{			
			// For example, 200 characters become the first 80, then " ... ", then the last 80,
			// which is 165 characters.
			if (sIndexContents.Length > 160)
			{
				sIndexContents = sIndexContents.Substring(0, 80) +" ... " 
					+ sIndexContents.Substring(sIndexContents.Length - 80);
			}

			return sIndexContents;
		}

		/// <summary>
		/// The 'IndexContentsInMemoField()' function sets 'IndexingResult' with 
		/// informational results, when the "Application.Config.IsProfiling" flag is set
		/// to true, this value is output as a trace.
		/// </summary>
		public string IndexingResult
		{
			get
			{
				return m_sIndexingResult;
			}
			set
			{
				m_sIndexingResult = value;

				if (Application.Config.IsProfiling && !string.IsNullOrEmpty(m_sIndexingResult))
				{
					Trace.WriteLine(m_sIndexingResult);
				}
			}
		}

		/// <summary>
		/// Get the item rotation
		/// </summary>
		/// <value>The item rotation.</value>
		public int Rotation 
		{
			get
			{
				return m_iRotation;
			}
			set
			{
				m_iRotation = value;
			}
		}

		/// <summary>
		/// Indicates if the blob contain signed pdf and the document hasn't been checked out by the current user. 
		/// </summary>
		/// <returns>True when blob has signed PDF and not checked out by current user, otherwise false.</returns>
		public bool HasSignedPDF
		{
			get 
			{ 
				// -1 means not yet computed. The license and item row are checked once, and the
				// result is cached as 0 or 1.
				if (m_iSignedPDF==-1)
				{
					m_iSignedPDF=0;

					// Used to determine if its an item stored the new signed way
					if (Application.Config.License.LicenseOptionIsEnabled(ConfigLicense.LicenseOption.LicenseOptionSigningService))
					{
						if (Application.Blob.IsSignedBlobItemDataRow(ItemDataRow, false))
						{
							m_iSignedPDF = 1;
						}
					}
				}
				if (m_iSignedPDF!=1)
				{
					return false;
				}
				
				// A cached signed state still reads false while the current user has the document
				// checked out.
				return !CheckedOutByMe;
			}
			set
			{
				// Setting the flag clears the cached paths so they are resolved again against the
				// new state.
				m_iSignedPDF = (value?1:0);
				m_sOrgPath = string.Empty;
				m_sFileName = string.Empty;
			}
		}

		/// <summary>
		/// Indicates whether _FileName contains the anonymized version of the original
		/// file. 
		/// </summary>
		/// <returns>True when blob contains the anonymized version of the original file, otherwise false.</returns>
		public bool HasAnonymizedPDF
		{
			get 
			{ 
				if (m_iAnonymizedPDF==-1)
				{
					// The anonymized state is taken from the file name and cached on first read.
					m_iAnonymizedPDF=Anonymization.IsAnonymizedFile(FileName)?1:0;
				}
				if (m_iAnonymizedPDF!=1)
				{
					return false;
				}
				
				return true;
			}
			set
			{
				m_iAnonymizedPDF = (value?1:0);
				m_sOrgPath = string.Empty;
				m_sFileName = string.Empty;
			}
		}


		/// <summary>
		/// True when this blob is signed and should take "signed-versions" into account.
		/// </summary>
		/// <value>True when this blob is signed, otherwise false.</value>
		public bool IsSignedPDF
		{
			get 
			{ 
				// With the signing service off, this falls back to the cached HasSignedPDF state,
				// which also depends on the check-out state.
				if (!Application.Config.SigningServiceEnabled)
				{
					return this.HasSignedPDF;
				}

				return Application.Blob.IsSignedBlobItemDataRow(ItemDataRow, true);
			}
		}

		public string PDFFileName
		{
			get
			{
				string sPDFFileName = string.Empty;
				try
				{
					if (HasPDF || HasSignedPDF)
					{
						string sPathInDocRoot = DornenoGlobal.ConvertNullAndTrim(ItemDataRow["SUBJECT1"]);
						string sFileNameInDocRoot = DornenoGlobal.ConvertNullAndTrim(ItemDataRow["SUBJECT2"]);
						string sBasePath = DornenoGlobal.AssemblePath(Application.Config.DocRoot, sPathInDocRoot);

						string mainsFileName;
						if (this.OriginalFileIsScan)
							mainsFileName = this.ScanPdfFileName();
						else
							mainsFileName = sFileNameInDocRoot;

						// We figured on an signed document check existence of signed
						if (HasSignedPDF && Application.Config.SigningServiceEnabled)
						{
							string sSignedFileName = DornenoGlobal.AssemblePath("PDF",System.IO.Path.GetFileNameWithoutExtension(mainsFileName) + "-signed.pdf");
							if (DornenoFSO.FileExists(DornenoGlobal.AssemblePath(sBasePath, sSignedFileName)))
							{
								return sSignedFileName;
							}
						}

						if (Application.Config.AnonymizerEnabled)
						{
							string sPDFDirectory = DornenoGlobal.AssemblePath(sBasePath, "PDF");
							string sAnonymizedFile = Anonymization.FindAnonymizedFile (mainsFileName, sPDFDirectory);						
							if (!string.IsNullOrEmpty(sAnonymizedFile))
							{
								return  DornenoGlobal.AssemblePath("PDF", System.IO.Path.GetFileName(sAnonymizedFile));
							}
						}

						sPDFFileName = DornenoGlobal.AssemblePath("PDF", sFileNameInDocRoot);

						// A non-PDF source gets ".pdf" appended using the configured separator, so
						// the original extension stays in the name.
						if (string.Compare(System.IO.Path.GetExtension(sFileNameInDocRoot), _PDF, true) != 0)
							sPDFFileName = DornenoGlobal.AppendExtension(sPDFFileName, _PDF, Application.Config.OriginalExtensionSeparator);

						bool isConnectClient = Application.AppId.StartsWith("CONNECT-");

						string sPDFFileNameFullPath = DornenoGlobal.AssemblePath(sBasePath, sPDFFileName);
						// When the PDF is missing from the PDF subdirectory, the original file is
						// returned. If a PDF sits next to the original, its name is used instead.
						if (!DornenoFSO.FileExists(sPDFFileNameFullPath))
						{
							if (isConnectClient)
								System.Diagnostics.Trace.WriteLine("HasPDF - PDF doesn't exist: " + sPDFFileNameFullPath, "WARNING");
							/* Instead of referring to empty PDF file !!! we refer to original 
							 * file if we missed the PDF file */
							sPDFFileName = sFileNameInDocRoot;
						  
							sPDFFileNameFullPath = DornenoGlobal.AppendExtension(DornenoGlobal.AssemblePath(sBasePath, sFileNameInDocRoot),
								_PDF, Application.Config.OriginalExtensionSeparator);

							if (DornenoFSO.FileExists(sPDFFileNameFullPath)) 
							{
								System.Diagnostics.Trace.WriteLine("HasPDF - PDF found in wrong directory: " + sPDFFileNameFullPath, "WARNING");
								sPDFFileName = DornenoGlobal.AppendExtension(sFileNameInDocRoot, _PDF, Application.Config.OriginalExtensionSeparator);
							}
						}
					}
					else
					{
						// Without a PDF rendition, the blob's own file is used only if it is
						// itself a PDF. Otherwise the result is empty.
						sPDFFileName = System.IO.Path.GetFileName(GetFileName());
						if (string.Compare(System.IO.Path.GetExtension(sPDFFileName), _PDF, true) != 0)
							sPDFFileName = string.Empty;
					}

				}
				#region Catch...
				catch(Exception exceptionObject)
				{
					Trace.WriteLine(exceptionObject);
				}
				#endregion
				return sPDFFileName;
			}
		}
	}
}
