/*
 * Exposes a web service that a template editor client uses to authenticate, browse templates and
 * their merge fields, download and upload template files in chunks, and create templates and
 * template blocks. A client first calls GetAuthToken and then sends a token of the form "<ip
 * token>|<encrypted forms ticket>". Almost every other web method checks that token through
 * InitAndAuthorizeApp, which on success stores the shared application object in m_App. Failures
 * are written to Trace and turn into null, empty or false results rather than faults. Downloads
 * and uploads go through the Templates folder next to the web service folder; uploads send parts
 * via UploadFilePart and finish with EndUpload.
 */
using System;
using System.Data;
using System.Data.OracleClient;
using System.Web;
using System.Web.Services;
using System.Web.Security;
using System.IO;
using System.Xml;
using System.Diagnostics;

using Dorneno.DornenoApp;
using Dorneno.GaltaNia;
using Dorneno.EvdaBex;
using Dorneno.ADFS;

namespace Dorneno.QuanoBex.WebServices
{
    /// <summary>
    /// ASMX creates a new instance for each request, so m_App starts unset on every call until
    /// InitAndAuthorizeApp succeeds.
    /// </summary>
    [WebService(Namespace="http://www.dorneno.example/QuanoBex/WebServices")]
    [WebServiceBinding(ConformsTo=WsiProfiles.BasicProfile1_1)]
    public class TemplateEditorFormService : WebService
    {
		#region Private data

		/// <summary>
		/// Holds QuanoBexGlobal.Application after a successful authorization; it is null before
		/// that, so members that read it must run after InitAndAuthorizeApp has returned true.
		/// </summary>
		private App m_App;

		#endregion

		#region Constructor

		public TemplateEditorFormService()
        {
        }

		#endregion

        #region Webmethods

		/// <summary>
		/// Gets authentication token
		/// </summary>
		/// <param name="sAuth">The authentication (ticket)</param>
		/// <returns>String</returns>
		[WebMethod]
		public string GetAuthToken(string sAuth)
		{
			// An invalid or tampered ticket makes Decrypt throw, and nothing here catches that, so
			// the call fails instead of returning a value.
			FormsAuthenticationTicket auth = FormsAuthentication.Decrypt(sAuth);
			// The result is the IP-bound part that Authenticate compares against; the caller pairs
			// it with the same encrypted ticket, separated by '|', to form the token the other
			// methods expect.
			return DornenoGlobal.GetTokenFromIP(DornenoGlobal.GetRemoteIP(this.Context), UserIdentity.NormalizeJoinLoginName(auth.Name));


        }

		/// <summary>
		/// Initialises and authorizes the app. Ready-to-use after this function.
		/// </summary>
		/// <param name="sToken">Authentication token</param>
		/// <returns></returns>
		private bool InitAndAuthorizeApp(string sToken)
		{
			// m_App is assigned only when the token passes, so a failed check leaves it null and
			// each caller returns before touching it.
			if (Authenticate(sToken))
			{
				m_App = QuanoBexGlobal.Application;
				return true;
			}

			return false;
		}


		/// <summary>
		/// Get table with template information
		/// </summary>
		/// <param name="sToken">Authentication token</param>
		/// <returns>Templates as datatable</returns>
		[WebMethod]
		public DataTable GetTemplates(string sToken)
		{
			// Starts with an empty TEMPLATES table, so an exception or a null list result still
			// returns a table; only a failed authorization returns null.
			DataTable dtTemplates = new DataTable("TEMPLATES");
			try
			{
				if (!InitAndAuthorizeApp(sToken))
				{
					return null;
				}

                // The first string names the list to load and the second names a column of it; a
                // null result keeps the empty table built above.
                DataTable dtSWFTemplates = QuanoBexGlobal.GetListDataAsTable(m_App, "TEMPLATES", "TEXT1", string.Empty);

                if (dtSWFTemplates != null)
                {
                    dtTemplates = dtSWFTemplates;
                }
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}
			return dtTemplates;
		}


		/// <summary>
		/// Get item types as dataset
		/// </summary>
		/// <param name="sToken">Authentication token</param>
		/// <returns>List of item types as DataSet</returns>
		[WebMethod]
		public DataSet GetSourceItemType(string sToken)
		{
			// If an exception occurs before the table is added at the end, the empty
			// SOURCEITEMTYPE DataSet is returned without any table.
			DataSet dtsSourceItemType = new DataSet("SOURCEITEMTYPE");
			try
			{
				if (!InitAndAuthorizeApp(sToken))
				{
					return null;
				}

				DataTable dtSourceItemType = new DataTable("ITEMTYPE");
				dtSourceItemType.Columns.Add(new DataColumn("ITEM_KEY", Type.GetType("System.String")));
				dtSourceItemType.Columns.Add(new DataColumn("DESCRIPTION", Type.GetType("System.String")));
				dtSourceItemType.Columns.Add(new DataColumn("HASPROFILE", Type.GetType("System.Boolean")));
				// Rows that never set HASPROFILE get false through this default, e.g. USER,
				// HANDLER, BOOK, FILE and the two LINK_DOC rows.
				dtSourceItemType.Columns["HASPROFILE"].DefaultValue = false;

				DataRow drNewRow = dtSourceItemType.NewRow();
				drNewRow["ITEM_KEY"] = "CONTACT";
				drNewRow["DESCRIPTION"] = Resources.LoadString("TE_CONTACT");
				// CONTACT is marked as having a profile only when the configuration allows more
				// than one contact book; otherwise it keeps the false default.
				if (QuanoBexGlobal.Application.Config.AllowMultiConBook)
				{
					drNewRow["HASPROFILE"] = true;
				}
				dtSourceItemType.Rows.Add(drNewRow);

				drNewRow = dtSourceItemType.NewRow();
				drNewRow["ITEM_KEY"] = "USER";
				drNewRow["DESCRIPTION"] = Resources.LoadString("TE_USER");
				dtSourceItemType.Rows.Add(drNewRow);

				drNewRow = dtSourceItemType.NewRow();
				drNewRow["ITEM_KEY"] = "HANDLER";
				drNewRow["DESCRIPTION"] = Resources.LoadString("TE_HANDLER");
				dtSourceItemType.Rows.Add(drNewRow);

				drNewRow = dtSourceItemType.NewRow();
				drNewRow["ITEM_KEY"] = "BOOK";
				drNewRow["DESCRIPTION"] = Resources.LoadString("TE_BOOK");
				dtSourceItemType.Rows.Add(drNewRow);

				drNewRow = dtSourceItemType.NewRow();
				drNewRow["ITEM_KEY"] = "FILE";
				drNewRow["DESCRIPTION"] = Resources.LoadString("TE_FILE");
				dtSourceItemType.Rows.Add(drNewRow);

				drNewRow = dtSourceItemType.NewRow();
				drNewRow["ITEM_KEY"] = "LINK_DOC_ORIGINAL";
				drNewRow["DESCRIPTION"] = Resources.LoadString("TE_LINK_DOC_ORIGINAL");
				dtSourceItemType.Rows.Add(drNewRow);

				drNewRow = dtSourceItemType.NewRow();
				drNewRow["ITEM_KEY"] = "LINK_DOC_COPIES";
				drNewRow["DESCRIPTION"] = Resources.LoadString("TE_LINK_DOC_COPIES");
				dtSourceItemType.Rows.Add(drNewRow);

				//DOSSIER
				DataTable dtRootItemTypes = QuanoBexGlobal.Application.Item.GetRootItemTypesWithStringKeys();
				string sDescription = string.Empty;
				string sItemType = string.Empty;

				if (dtRootItemTypes != null && dtRootItemTypes.Rows.Count > 0)
				{
					foreach (DataRow drDossierGroup in dtRootItemTypes.Rows)
					{
						sItemType = DornenoGlobal.ConvertNullAndTrim(drDossierGroup["ITEM_KEY"]);
						// Types for which CanUseRootItemType returns false are skipped entirely,
						// so they never appear in the list.
						if (QuanoBexGlobal.Application.CanUseRootItemType(sItemType))
						{
							drNewRow = dtSourceItemType.NewRow();
							drNewRow["ITEM_KEY"] = DornenoGlobal.ConvertNullAndTrim(drDossierGroup["ITEM_KEY"]);
							sDescription = QuanoBexGlobal.Application.GetDornenoString(DornenoGlobal.ConvertNullAndTrim(drDossierGroup["STRING_KEY"]));
							// The localized name has every '&' removed before FirstUpper is
							// applied; for example "&Cases" becomes "Cases" before the
							// first-letter step.
							sDescription = DornenoGlobal.FirstUpper(sDescription.Replace("&", string.Empty));
							drNewRow["DESCRIPTION"] = sDescription;                            
							drNewRow["HASPROFILE"] = true;
							dtSourceItemType.Rows.Add(drNewRow);
						}
					}
				}

				drNewRow = dtSourceItemType.NewRow();
				// Exactly one of the two rows is added: WORKFLOWLINKINSTANCE when workflow is
				// enabled, ACTIVITY otherwise, and both are marked as having a profile.
				if (m_App.Config.UseWorkflow)
				{
					drNewRow["ITEM_KEY"] = "WORKFLOWLINKINSTANCE";
					drNewRow["DESCRIPTION"] = Resources.LoadString("TE_WORKFLOWLINKINSTANCE");
					drNewRow["HASPROFILE"] = true;
				}
				else
				{
					drNewRow["ITEM_KEY"] = "ACTIVITY";
					drNewRow["DESCRIPTION"] = Resources.LoadString("TE_ACTIVITY");
					drNewRow["HASPROFILE"] = true;
				}
				dtSourceItemType.Rows.Add(drNewRow);

				drNewRow = dtSourceItemType.NewRow();
				drNewRow["ITEM_KEY"] = "DOCUMENT";
				drNewRow["DESCRIPTION"] = Resources.LoadString("TE_DOCUMENT");
				drNewRow["HASPROFILE"] = true;
				dtSourceItemType.Rows.Add(drNewRow);

				drNewRow = dtSourceItemType.NewRow();
				drNewRow["ITEM_KEY"] = "TEMPLATEBLOCK";
				drNewRow["DESCRIPTION"] = Resources.LoadString("TE_TEMPLATEBLOCK");
				drNewRow["HASPROFILE"] = false;
				dtSourceItemType.Rows.Add(drNewRow);

				drNewRow = dtSourceItemType.NewRow();
				drNewRow["ITEM_KEY"] = "QRSPLITTERPAGE";
				// Unlike the other fixed rows, this description comes from GetDornenoString and is
				// cleaned the same way as the root item type names.
				sDescription = QuanoBexGlobal.Application.GetDornenoString("STR_QRSPLITTERPAGE");
				sDescription = DornenoGlobal.FirstUpper(sDescription.Replace("&", string.Empty));
				drNewRow["DESCRIPTION"] = sDescription;
				drNewRow["HASPROFILE"] = false;
				dtSourceItemType.Rows.Add(drNewRow);

				// The table is attached only after every row has been built, so the caller gets
				// either the full list or an empty DataSet.
				dtsSourceItemType.Tables.Add(dtSourceItemType);


			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}
			return dtsSourceItemType;
		}


		/// <summary>
		/// Retrieves item profiles of specified item as DataSet
		/// </summary>
		/// <param name="sToken">Authentication token</param>
		/// <param name="sItemType">Item type</param>
		/// <returns>Item Profiles as DataSet</returns>
		[WebMethod]
        public DataSet GetItemProfiles(string sToken, string sItemType)
		{
			// Both stay null unless the list loads, so the method returns null on failed
			// authorization, on a missing list and on an exception.
			DataSet dtsProfileSet = null;
			DataTable dtProfiles = null;

			try
			{
				if (!InitAndAuthorizeApp(sToken))
				{
					return null;
				}

				// The item type is appended to the list key after a '|'; for example "DOCUMENT"
				// loads "ITEMPROFILES|DOCUMENT".
				dtProfiles = QuanoBexGlobal.GetListDataAsTable(m_App, "ITEMPROFILES|" + sItemType, "PROFILE_NAME", string.Empty);
				
				if (dtProfiles != null)
				{
					// The default profile row is inserted at index 0 before the table's DataSet is
					// taken; if the table belongs to no DataSet, the DataSet property is null and
					// so is the result.
					AddDefaultProfile(dtProfiles, sItemType);
					dtsProfileSet = dtProfiles.DataSet;
				}
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}
			return dtsProfileSet;
		}

		/// <summary>
		/// Gets the item profile for current book.
		/// </summary>
		/// <param name="sBookKey">Current book key</param>
		/// <returns>Profile Key</returns>
		[WebMethod]
		public string GetItemProfileKey(string sToken, string sBookKey)
		{
			// Stays empty when authorization fails, when the book key is null or empty, or when
			// the lookup throws.
			string sProfileKey = string.Empty;
			try
			{
				if (InitAndAuthorizeApp(sToken) && !string.IsNullOrEmpty(sBookKey))
				{
					sProfileKey = m_App.Item.GetItemProfile2(sBookKey);
				}
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}
			return sProfileKey;
		}

		/// <summary>
		/// Gets items fields
		/// </summary>
		/// <returns>Item fields as string array</returns>
		[WebMethod]
		public string[] GetItemFields(string sToken)
		{
			string[] arrItemFields = null;
			try
			{
				// An empty ItemFields string yields null rather than a one-element array;
				// otherwise the string is split on commas as it is, with no trimming, so "A, B"
				// gives "A" and " B".
				if (InitAndAuthorizeApp(sToken) && m_App.Item.ItemFields.Length > 0)
				{
					arrItemFields = m_App.Item.ItemFields.Split(',');
				}

			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}
			return arrItemFields;
		}

		/// <summary>
		/// Inserts default profile to first row of profiles table
		/// </summary>
		/// <param name="dtProfiles">ItemProfiles table</param>
		/// <param name="sType">Selected item type</param>
		private void AddDefaultProfile(DataTable dtProfiles, string sType)
		{
			// Errors are only traced, so the profiles table is left as it was if the lookup or the
			// insert fails.
			string sProfileName = string.Empty;
			string sSql = string.Empty;
			try
			{
				// The returned profile key is stored in ITEM_KEY, and its display name is read
				// from ITEMPROFILE using the encoded key.
				sProfileName = m_App.Item.DefaultProfile(sType, string.Empty);
				sSql = "SELECT PROFILE_NAME FROM ITEMPROFILE WHERE ITEMPROFILE_KEY=" + m_App.DataConn.SqlEncode(sProfileName);
				DataRow drProfile = dtProfiles.NewRow();
				drProfile["ITEM_KEY"] = sProfileName;
				// Nothing checks whether the profiles table already holds this key, so a default
				// profile that is also in the loaded list appears twice, once at the top.
				drProfile["PROFILE_NAME"] = m_App.DataConn.SqlFirstString(sSql);
				//add to the first row
				dtProfiles.Rows.InsertAt(drProfile, 0);
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}
		}

		/// <summary>
		/// Gets QR SplitterPages from server
		/// </summary>
		/// <param name="sToken"></param>
		/// <returns></returns>
		[WebMethod]
		public DataSet GetQRSplitterPages(string sToken)
		{
			// Starts with an empty QRSPLITTERPAGES DataSet that is returned when the list is null
			// or an exception occurs; only a failed authorization returns null.
			DataSet dtsQRSplitterPage = new DataSet("QRSPLITTERPAGES");
			try
			{
				if (!InitAndAuthorizeApp(sToken))
				{
					return null;
				}

				DataTable dtQRSplitterPages = QuanoBexGlobal.GetListDataAsTable(m_App, "QRSPLITTERPAGES", "SUBJECT1", string.Empty);

				if (dtQRSplitterPages != null)
				{
					DataColumn dcMergeField = new DataColumn("MERGEFIELD", Type.GetType("System.String"));
					// The computed column prefixes each subject, so a row with SUBJECT1 "Intro"
					// gets MERGEFIELD "BLOCK_Intro"; the column is evaluated by the DataTable and
					// is not stored per row.
					dcMergeField.Expression = "'BLOCK_' + SUBJECT1";
					dtQRSplitterPages.Columns.Add(dcMergeField);
					
					// The table's own DataSet replaces the empty one, and it is null if the table
					// belongs to no DataSet.
					dtsQRSplitterPage = dtQRSplitterPages.DataSet;
				}


			}
			catch (Exception e)
			{
				Trace.Write(e);
			}
			return dtsQRSplitterPage;
		}


		/// <summary>
		/// Gets Templatesblock from server
		/// </summary>
		/// <param name="sToken"></param>
		/// <returns></returns>
		[WebMethod]
		public DataSet GetTemplateBlocks(string sToken)
		{
			DataSet dtsTemplateBlock = new DataSet("TEMPLATEBLOCKS");
			try
			{
				if (!InitAndAuthorizeApp(sToken))
				{
					return null;
				}

				DataTable dtBlocks = QuanoBexGlobal.GetListDataAsTable(m_App, "TEMPLATEBLOCKS", "MARK", string.Empty);

				if (dtBlocks != null)
				{
					DataColumn dcMergeField = new DataColumn("MERGEFIELD", Type.GetType("System.String"));
                    // Same computed-column scheme as the QR splitter pages but keyed on MARK; a
                    // block with MARK "SIG" yields "BLOCK_SIG".
                    dcMergeField.Expression = "'BLOCK_' + MARK";
					dtBlocks.Columns.Add(dcMergeField);
					
					dtsTemplateBlock = dtBlocks.DataSet;
				}
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}
			return dtsTemplateBlock;
		}

		/// <summary>
		/// Gets itemfields from server
		/// </summary>
		/// <param name="sToken">Authentication token</param>
		/// <param name="sItemType">Item type</param>
		/// <param name="sProfileKey">Profile key</param>
		/// <returns>The fields</returns>
		[WebMethod]
		public DataSet GetFields(string sToken, string sItemType, string sProfileKey)
		{
			string sSubItemType = string.Empty;
			// An empty DataSet is returned when the fields list is null or an exception occurs; a
			// failed authorization returns null.
			DataSet dtsFieldSet = new DataSet();
			
			try
			{
				if (!InitAndAuthorizeApp(sToken))
				{
					return null;
				}
				

				// The mapping below runs only when no profile key is given; a null profile key
				// throws here and the catch returns the empty DataSet.
				if (sProfileKey.Length == 0)
				{
					switch (sItemType)
					{
						case "USER":
						case "HANDLER":
						{
							sSubItemType = "USRINFO";
							break;
						}
						case "LINK_DOC_COPIES":
						case "LINK_DOC_ORIGINAL":
						{
							sSubItemType = "DOCUMENT";
							// Underscores are removed only on this path, so "LINK_DOC_COPIES"
							// becomes "LINKDOCCOPIES" in the list key; with an explicit profile
							// key the type keeps its underscores.
							sItemType = sItemType.Replace("_", "");
							break;
						}
						case "BOOK":
						{
							sSubItemType = "CONTAINER";
							break;
						}
						case "FILE":
						{
							sSubItemType = "BLOB";
							break;
						}
						default:
						{
							sSubItemType = sItemType;
							break;
						}
					}


					// The mapped type picks the default profile; for example "BOOK" uses the
					// default profile of "CONTAINER", and unmapped types such as "DOCUMENT" use
					// their own.
					sProfileKey = m_App.Item.DefaultProfile(sSubItemType, string.Empty);
				}


                // The list key joins type, profile and the user's language with '|', e.g.
                // "MERGEFIELDS|BOOK|<profile key>|<language>", so the same profile can give
                // different fields per language.
                DataTable dtFields = QuanoBexGlobal.GetListDataAsTable(m_App, "MERGEFIELDS|" + sItemType + "|" + sProfileKey + "|" + m_App.User.Language, "FIELD", string.Empty);
                
                if (dtFields != null)
                {
                    dtsFieldSet = dtFields.DataSet;
                }

			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}

			return dtsFieldSet;
		}


		/// <summary>
		/// Downloads template for editing
		/// </summary>
		/// <param name="sToken">Authentication key</param>
		/// <param name="sTemplateKey">Key of selected template</param>
		/// <param name="lSize">PassbyRef. Size of template in bytes for progressbar</param>
		/// <returns>String: Absolute URI of template</returns>
		[WebMethod]
		public string DownloadTemplate(string sToken, string sTemplateKey, ref long lSize, ref string sExceptionMessage)
		{
			// Returns an empty string on failed authorization or any exception; lSize is only
			// updated after a successful download.
			string sTempFileName = string.Empty;

			try
			{
				if (!InitAndAuthorizeApp(sToken))
				{
					return string.Empty;
				}

				Template template = new Template(sTemplateKey, m_App);
				// The template is written into the Templates folder one level above the service
				// folder, and Download returns the file name used there.
				sTempFileName = template.Download(Server.MapPath(@"..\Templates"), ref sExceptionMessage);
				// Rewrite relative path to full path here
				sTempFileName = Context.Request.Url.AbsoluteUri.ToLower().Replace("/webservices/templateeditorformservice.asmx".ToLower() , "/Templates") + "/" + sTempFileName;
				lSize = template.DownloadFileSize;
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
				sTempFileName = string.Empty;
			}
			return sTempFileName;
		}

		/// <summary>
		/// After download is ready, clean up temp files
		/// </summary>
		/// <param name="sToken">Authentication key</param>
		/// <param name="sTemplateKey">Selected template key</param>
		[WebMethod]
		public void EndDownloadTemplate(string sToken, string sTemplateKey)
		{
			try
			{
				if (!InitAndAuthorizeApp(sToken))
				{
					return;
				}

				// Must use the same template key and folder as DownloadTemplate so that
				// EndDownload finds the files written there.
				Template template = new Template(sTemplateKey, m_App);
				template.EndDownload(Server.MapPath(@"..\Templates"));
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}
		}


		/// <summary>
		/// Uploads template part to Admin server
		/// </summary>
		/// <param name="sToken">Authentication key</param>
		/// <param name="sFileName">Name of file in remote path</param>
		/// <param name="btFilePart">File part in bytes</param>
		/// <param name="lOffSet">Offset of file part in filestream</param>
		/// <returns></returns>
		[WebMethod]
		public bool UploadFilePart(string sToken, string sFileName, byte[] btFilePart, long lOffSet)
		{
			// False is returned on failed authorization, on a path outside the Templates folder
			// and on any upload error.
			bool bResult = false;
			try
			{
				if (!InitAndAuthorizeApp(sToken))
				{
					return bResult;
				}

				// No template key is needed to write a part; the Template object only writes the
				// bytes at lOffSet into the resolved file.
				Template template = new Template(String.Empty, m_App);
				// The client calls this once per part and then calls EndUpload with the same file
				// name; a name that resolves outside Templates throws in GetTemplateFilePath and
				// ends up as false.
				bResult = template.Upload(GetTemplateFilePath(sFileName), btFilePart, lOffSet);
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}
			return bResult;
		}


		/// <summary>
		/// Perform file integrity check, and after successfull transport, copy temp file to destination file.
		/// </summary>
		/// <param name="sToken">Authentication key</param>
		/// <param name="sItemKey">Template key</param>
		/// <param name="sTempFile">Name of source file. Relative to assembly path.</param>
		[WebMethod]
		public void EndUpload(string sToken, string sItemKey, string sTempFile)
		{
			try
			{
				if (!InitAndAuthorizeApp(sToken))
				{
					return;
				}

				// Here the template key matters, because EndUpload moves the completed temp file
				// onto that template; the temp name is resolved with the same folder rule as the
				// uploaded parts.
				Template template = new Template(sItemKey, m_App);
				template.EndUpload(GetTemplateFilePath(sTempFile));
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}
			return;
		}
		
		/// <summary>
		/// Gets DataSet with fieldnames and descriptions
		/// </summary>
		/// <returns>A DataSet with fieldnames and descriptions</returns>
		[WebMethod]
		public DataSet GetTemplateProfile(string sToken)
		{
			// A failed authorization returns this empty DataSet rather than null, unlike most
			// other methods here.
			DataSet dtsTemplateProfile = new DataSet();
			string sFieldName = string.Empty;
			try
			{
				if (!InitAndAuthorizeApp(sToken))
				{
					return dtsTemplateProfile;
				}

				// Uses the default profile for a BLOB with parent DOCUMENTTEMPLATE, loaded as a
				// form profile.
				DornenoProfile profile = new DornenoProfile(m_App, m_App.Item.DefaultProfile("BLOB", "DOCUMENTTEMPLATE"), DornenoProfile.ProfileType.FormProfile);
				// The flag is set on the application object shared through
				// QuanoBexGlobal.Application and is not reset here; it and the two profile flags
				// are set before ProfileDataTable is read.
				m_App.IsAdminApp = true;
				profile.ShowInTemplateEditor = true;
				profile.ShownInAdmin = true;
				DataTable dtTemplateProfile = profile.ProfileDataTable;

				if (!dtTemplateProfile.Columns.Contains("FIELD_TYPE"))
				{
					dtTemplateProfile.Columns.Add("FIELD_TYPE", typeof(string));
				}
				else
				{
					System.Diagnostics.Trace.WriteLine("FIELD_TYPE is already added");
				}

				// Each row is adjusted in place: its description is capitalized, its type label is
				// set, its lookup data is filled or cleared, and some defaults are filled or the
				// row is deleted.
				foreach (DataRow drProfile in dtTemplateProfile.Rows)
				{
					sFieldName = DornenoGlobal.ConvertNullAndTrim(drProfile["FIELD"]).ToUpper();
                    drProfile["DESCRIPTION"] = DornenoGlobal.FirstUpper(DornenoGlobal.ConvertNullAndTrim(drProfile["DESCRIPTION"]));
					// Only yes/no, date, numeric and text fields get a label; rows of any other
					// field type keep FIELD_TYPE as DBNull.
					switch (Dorneno.DornenoApp.App.ItemFieldType(sFieldName))
					{
						case App.FieldType.YesNo:
						{
							drProfile["FIELD_TYPE"] = "bool";
							break;
						}
						case App.FieldType.Date:
						{
							drProfile["FIELD_TYPE"] = "date";
							break;
						}
						case App.FieldType.Numeric:
						{
							drProfile["FIELD_TYPE"] = "number";
							break;
						}
						case App.FieldType.TEXT:
						{
							drProfile["FIELD_TYPE"] = "text";
							break;
						}
					}

                    // Only TEMPLATETYPE lookups are sent inline, as the template types table
                    // serialized to XML in TABLEVALUES; every other row loses its TABLE_KEY.
                    if (DornenoGlobal.ConvertNullAndTrim(drProfile["TABLE_KEY"]) == "TEMPLATETYPE")
                    {
                        System.IO.StringWriter writer = new System.IO.StringWriter();
                        DataTable dtTemplTypes = QuanoBexGlobal.GetTemplateTypesAsTable();
                        dtTemplTypes.WriteXml(writer);
                        drProfile["TABLEVALUES"] = writer.ToString();
                        writer.Close();
                        writer.Dispose();
                    }
                    else
                    {
                        drProfile["TABLE_KEY"] = DBNull.Value;
                    }
					// Blank defaults are filled for two fields: SUBJECT1 gets a backslash and BOL9
					// gets "1"; non-blank defaults are kept.
					if (sFieldName == "SUBJECT1" && DornenoGlobal.ConvertNullAndTrim(drProfile["DEFAULTVALUE"]).Length == 0)
					{
						drProfile["DEFAULTVALUE"] = @"\";
					}
					if (sFieldName == "BOL9" && DornenoGlobal.ConvertNullAndTrim(drProfile["DEFAULTVALUE"]).Length == 0)
					{
						drProfile["DEFAULTVALUE"] = "1";
					}
                    // The pipes make this an exact match on the whole field name; "SEQUENCE"
                    // matches "|SEQUENCE|", while "SEQ" would not match anything.
                    if ("|BOL6|IT_SEQUENCE|SEQUENCE|HRMW|".IndexOf("|" + sFieldName + "|") > -1)
					{
						drProfile.Delete();
					}
				}

				// AcceptChanges removes the rows marked as deleted and clears pending row states,
				// so the client only receives the kept fields.
				dtTemplateProfile.AcceptChanges();

                // Reads ProfileDataTable again and returns its DataSet; if that table is in no
                // DataSet the result is null.
                dtsTemplateProfile = profile.ProfileDataTable.DataSet;

			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}

			return dtsTemplateProfile;
		}


		/// <summary>
		/// Gets values of comboboxes in Template profile
		/// </summary>
		/// <param name="sToken"></param>
		/// <param name="sTableKey"></param>
		/// <returns></returns>
		[WebMethod]
		public DataSet GetTableValues(string sToken, string sTableKey)
		{
            DataSet dtsTableValues = new DataSet();
			try
			{
				if (!InitAndAuthorizeApp(sToken))
				{
					return dtsTableValues;
				}

				// An empty table key, or a key that does not resolve to a table item, leaves the
				// empty DataSet as the result.
				if (m_App != null && sTableKey.Length > 0)
				{
                    IGaltaNiaTable pTableItem = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sTableKey, m_App, "TABLE") as IGaltaNiaTable;

					if (pTableItem != null)
					{
						dtsTableValues = pTableItem.GetTableValues();
						// Lists longer than the configured maximum return null instead of data;
						// for example, with a maximum of 500, a first table of 501 rows yields
						// null and one of 500 rows is returned.
						if (dtsTableValues != null && dtsTableValues.Tables.Count > 0 && dtsTableValues.Tables[0].Rows.Count > m_App.Config.ContentTemplateMaxTableSize)
						{
							return null;
						}
					}
				}
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}
			return dtsTableValues;
		}


        /// <summary>
        /// Create new template and store in document template
        /// </summary>
        /// <returns></returns>
        [WebMethod]
        public TemplateInfo CreateTemplate(string sToken, string sXML)
        {
            // Returned unchanged, as the type's default value, on failed authorization, on
            // unparsable XML and whenever the "changed" attribute is not "1".
            TemplateInfo newTemplateInfo = default(TemplateInfo);
            string sTempFileLocation = string.Empty;
            IGaltaNiaBlob diTemplate = null;

            try
            {
                if (!InitAndAuthorizeApp(sToken))
                {
                    return newTemplateInfo;
                }


                XmlDocument xmlDoc = DornenoGlobal.CreateXmlDocument(sXML, true, true);

                if (xmlDoc == null)
                {
                    Trace.WriteLine("CreateTemplate:XML is null.");
                    return newTemplateInfo;
                }

                // The first child node of the document is treated as the record, and its attribute
                // "changed" decides whether a template item is created.
                XmlNode mainNode = xmlDoc.ChildNodes[0];

                if (mainNode.Attributes["changed"].Value == "1")
                {
                    diTemplate = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromType("BLOB") as IGaltaNiaBlob;
                    diTemplate.Application = m_App;
                    // A new BLOB item is created with the keys DOCUMENTTEMPLATE and BLOB before
                    // any field is copied into its data row.
                    diTemplate.NewItem("DOCUMENTTEMPLATE", "BLOB");

                    /// fix invalid dir name
                    XmlNode iName = mainNode.SelectSingleNode("/MAIN/SUBJECT2");
                    // The absolute path only finds the node when the document element is MAIN;
                    // SUBJECT2 is cleaned of characters not allowed in directory names before it
                    // is copied into the row.
                    if (iName != null)
                    {
                        iName.InnerText = DornenoGlobal.StripIlligalDirChars(iName.InnerText);
                    }

                    foreach (XmlNode node in mainNode.ChildNodes)
                    {
                        // Every child element is copied by name into the column of the same name,
                        // so the XML element names must match the item's column names.
                        DornenoGlobal.TextValueToDataColumn(node.Name, node.InnerText, diTemplate.ItemDataRow);
                    }

                    // The item is committed before its key and fields are read back into the
                    // result.
                    diTemplate.Commit();


                    if (sTempFileLocation.Length > 0)
                    {
                        sTempFileLocation = DornenoGlobal.AssemblePath(System.IO.Path.GetTempPath(), sTempFileLocation);
                        System.IO.File.Create(sTempFileLocation).Close();   // Flush/close

                        diTemplate.StoreTemplateFile(sTempFileLocation, System.IO.Path.GetFileName(sTempFileLocation));
                    }

                    newTemplateInfo.ItemKey = diTemplate.ItemKey;
                    newTemplateInfo.FileName = DornenoGlobal.ConvertNullAndTrim(diTemplate.ItemDataRow["SUBJECT2"]);
                    newTemplateInfo.TemplateName = DornenoGlobal.ConvertNullAndTrim(diTemplate.ItemDataRow["TEXT1"]);
                    newTemplateInfo.Type = diTemplate.ItemType2;
                }

                // diTemplate is only set on the "changed" path, so the template timestamp is
                // updated only when a template was created.
                if (diTemplate != null)
                {
                    SetDocumentTemplateTimeStamp(diTemplate);
                }


            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
            }

            return newTemplateInfo;
        }


        /// <summary>
        /// Get item memo
        /// </summary>
        /// <param name="sTemplateBlockItemKey"></param>
        /// <returns></returns>
        [WebMethod]
        public string GetTemplateBlockMemo(string sToken, string sTemplateBlockItemKey)
        {
            string sMemo = string.Empty;
            try
            {
                if (!InitAndAuthorizeApp(sToken))
                {
                    return sMemo;
                }



                // Application is assigned before ItemKey, and Memo is read only after both are
                // set.
                Dorneno.GaltaNia.GaltaNia diTemplateBlock = Dorneno.GaltaNia.GaltaNia.GetItemFromType("TEMPLATEBLOCK");
                diTemplateBlock.Application = m_App;
                diTemplateBlock.ItemKey = sTemplateBlockItemKey;

                sMemo = diTemplateBlock.Memo;

            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
            }

            return sMemo;
        }


        /// <summary>
        /// Deletes a template block.
        /// </summary>
        /// <param name="sItemKey"></param>
        /// <returns>true if succeeded; false if failed;.</returns>
        [WebMethod]
        public bool DeleteTemplateBlock(string sToken, string sTemplateBlockKey)
        {
            try
            {
                // No authorization is done here; the token is passed on to
                // TemplateBlockFormService, and any exception becomes false.
                TemplateBlockFormService templateService = new TemplateBlockFormService();
                return templateService.DeleteTemplateBlock(sToken, sTemplateBlockKey);
            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
            }

            return false;
        }


        /// <summary>
        /// Saves modified templateblockdata
        /// </summary>
        /// <param name="sItemKey"></param>
        /// <param name="sXML">XML string with profile fields</param>
        /// <returns>True if succeeded; false if failed;.</returns>
        [WebMethod]
        public bool SaveTemplateBlock(string sToken, string sItemKey, string sXML)
        {
            try
            {
                TemplateBlockFormService templateService = new TemplateBlockFormService();
                return templateService.SaveTemplateBlockData(sToken, sItemKey, sXML);
            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
            }

            return false;
        }

        /// <summary>
        /// Saves new templateblockdata
        /// </summary>
        /// <param name="sXML">Xml containing changed profile data</param>
        [WebMethod]
        public bool CreateNewTemplateBlock(string sToken, string sXML)
        {
            try
            {
                TemplateBlockFormService templateService = new TemplateBlockFormService();
                // The block is created before the XML is checked, so an empty sXML returns false
                // even though a new block key may already exist.
                string sNewKey = templateService.NewTemplateBlock(sToken);

                if (sNewKey.Length > 0 && sXML.Length > 0)
                {
                    return templateService.SaveTemplateBlockData(sToken, sNewKey, sXML);
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
            }

            return false;
        }

	
		/// <summary>
		/// Resolves a file name to a full path inside the Templates folder
		/// </summary>
		/// <param name="sFileName">File name relative to the Templates folder</param>
		/// <returns>Full path of the file</returns>
		private string GetTemplateFilePath(string sFileName)
		{
			// Separators are trimmed from the resolved base so that a single separator can be
			// appended for the prefix test below.
			string sBase = Path.GetFullPath(Server.MapPath("../Templates")).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
			string sPath = Path.GetFullPath(Path.Combine(sBase, sFileName ?? string.Empty));
			// The appended separator keeps a sibling folder such as "Templates2" from passing;
			// "a.dot" resolves inside and passes, while "..\web.config" resolves outside and
			// throws. An empty or null name resolves to the base folder itself and also throws.
			if (!sPath.StartsWith(sBase + Path.DirectorySeparatorChar, StringComparison.OrdinalIgnoreCase))
			{
				throw new ArgumentException("File name must refer to a file inside the Templates folder.", "sFileName");
			}
			return sPath;
		}

		private void SetDocumentTemplateTimeStamp(IGaltaNia diTemplate)
		{
			try
			{
				// Only committed items, whose key is not empty and whose parent item is
				// DOCUMENTTEMPLATE in any letter case, update the timestamp; errors are only
				// traced.
				if (diTemplate.ItemKey.Length > 0 && String.Compare(diTemplate.ParentItem, "DOCUMENTTEMPLATE", true) == 0)
				{
					m_App.Item.SetItemTimeStamp("DOCUMENTTEMPLATE");
				}
			}
			catch(Exception e)
			{
				Trace.WriteLine(e);
			}
		}

		/// <summary>
		/// Authenticates the user
		/// </summary>
		/// <param name="sToken">Authentication token</param>
		/// <returns>Return true if authenticated</returns>
		[WebMethod]
		public bool Authenticate(string sToken)
		{
			bool bResult = false;

			try
			{
				// A null or empty token, or one without '|', is rejected without decryption; only
				// the first two '|'-separated parts are used.
				if (!string.IsNullOrEmpty(sToken) && sToken.Contains("|"))
				{
					string[] sSplit = sToken.Split('|');
					// A ticket that cannot be decrypted throws, and the catch turns that into
					// false.
					FormsAuthenticationTicket tktAuth = FormsAuthentication.Decrypt(sSplit[1]);

					// The ticket must not have expired, and the first segment must equal the token computed from the caller's remote IP
					// and the ticket name normalized as GetAuthToken does, so a token only works from the address it was issued
					// for. The comparison is case-sensitive.
					if (!tktAuth.Expired && String.Compare(sSplit[0], DornenoGlobal.GetTokenFromIP(DornenoGlobal.GetRemoteIP(Context), UserIdentity.NormalizeJoinLoginName(tktAuth.Name))) == 0)
					{
						bResult = true;
						// When the request is not already authenticated, a forms authentication
						// cookie is issued for the ticket's user name, so later requests can
						// arrive authenticated.
						if (!Context.User.Identity.IsAuthenticated)
						{
							DornenoGlobal.SetFormsAuthenticationCookie(tktAuth.Name);
						}
					}
				}
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}

			return bResult;
		}


		#endregion
	}
}
