using System;
using System.Xml;
using System.Diagnostics;
using System.Web.Services;
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using Dorneno.DornenoApp.Db;
using VelviVia.Mapping;
using Dorneno.Shared;

namespace Dorneno.QuanoBex.WebServices
{
	/// <summary>
	/// Web methods to manage the connected system configurations.
	/// </summary>
	[WebService(Namespace = "http://www.vendor.example/QuanoBex/WebServices/")]
	[WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
	[System.Web.Script.Services.ScriptService]
	public class SystemConfigurationService : System.Web.Services.WebService
	{
		private const string COLLABORATIONCONNECTSYSTEMKEY = "COLLABORATIONCONNECTSYSTEM";

		/// <summary>
		/// Class instance which is required to get / set item details.
		/// </summary>
		private App m_App;

		public SystemConfigurationService()
		{
		}

		/// <summary>
		/// Gets a token which can be used to authenticate a user with instead of keeping the password in memory.
		/// </summary>
		/// <returns></returns>
		[WebMethod()]
		public string GetToken()
		{
			return QuanoBexGlobal.GetTokenFromIP(DornenoGlobal.GetRemoteIP(Context));
		}

		private bool InitAndAuthorizeApp(string sToken)
		{
			return QuanoBexGlobal.InitAndAuthorizeApp(ref m_App, sToken, Context);
		}

		/// <summary>
		/// Create an instance of <see cref="ConnectSystem"/> and inserts a record for connectsystem in database.
		/// </summary>
		/// <param name="sToken">Client Token</param>
		/// <returns>System Key if system configuration succeeds.</returns>
		[WebMethod()]
		public string NewSystemConfiguration(string sToken)
		{
			string sSystemKey = string.Empty;
			try
			{
				if (!InitAndAuthorizeApp(sToken))
				{
					return string.Empty;
				}

				ConnectSystem connectSystem = new ConnectSystem(m_App);
				// When configuration is not allowed, no audit is written and an empty key is
				// returned.
				if (connectSystem.AllowSystemConfiguration())
				{
					m_App.Audit.Data.StartAuditTransaction("NEWCONNECTSYSTEM", "CONNECTSYSTEMS");

					if (connectSystem.Insert())
					{
						sSystemKey = connectSystem.SystemKey;
					}

					// The key is set even when the insert failed, so the audit then records an
					// empty key.
					m_App.Audit.Data.SetTransactionItemKey(sSystemKey);
					m_App.Audit.Data.CommitAuditTransaction();
				}
			}
			catch (Exception exp)
			{
				Trace.WriteLine(exp);
			}

			return sSystemKey;
		}

		/// <summary>
		/// Creates an instance of <see cref="ConnectSystem"/> and fills with the data from the xml, update it to database.
		/// </summary>
		/// <param name="sToken">Client Token</param>
		/// <param name="sXml">Xml</param>
		/// <returns>true if succeeds.</returns>
		[WebMethod()]
		public bool UpdateSystemConfiguration(string sToken, string sXml)
		{
			string sSystemKey = string.Empty;
			bool bResult = false;
			try
			{
				if (!InitAndAuthorizeApp(sToken))
				{
					return false;
				}

				// A null sXml throws and is caught, so the call returns false.
				if (sXml.Length > 0)
				{
					XmlDocument xmDocument = DornenoGlobal.CreateXmlDocument(sXml, true, true);
					if (xmDocument == null)
					{
						Trace.WriteLine("UpdateSystemConfiguration:XML is null.");
						return bResult;
					}

					sSystemKey = DornenoGlobal.GetXmlNodeValue(xmDocument, "//SYSTEM_KEY");

					ConnectSystem connectSystem = new ConnectSystem(m_App, sSystemKey);
					connectSystem.SystemCode = DornenoGlobal.GetXmlNodeValue(xmDocument, "//SYSTEM_CODE");
					connectSystem.Description = DornenoGlobal.GetXmlNodeValue(xmDocument, "//SYSTEM_DESCRIPTION");
					connectSystem.AllowedURLs = DornenoGlobal.GetXmlNodeValue(xmDocument, "//ALLOWED_URLS");

                    string systemPwd = DornenoGlobal.GetXmlNodeValue(xmDocument, "//SYSTEM_PWD");
                    // An empty password keeps the stored one.
                    if (systemPwd.Length > 0)
					{
                        connectSystem.Password = systemPwd;
					}

                    // For the collaboration system, a non-empty password and a changed system code
                    // are also copied into the application config.
                    if (string.Compare(connectSystem.SystemKey, COLLABORATIONCONNECTSYSTEMKEY, true) == 0)
                    {
                        if (systemPwd.Length > 0) 
                        {
                            m_App.Config.CollaborationSystemPassword = systemPwd;
                        }

                        // This comparison is case-sensitive, unlike the system key check above.
                        if (string.Compare(m_App.Config.CollaborationSystemID, connectSystem.SystemCode ) != 0)
                        {
                            m_App.Config.CollaborationSystemID = connectSystem.SystemCode;
                        }
                    }

                    // The BAG code check is case-insensitive; the password is passed even when
                    // empty.
                    if (string.Compare(connectSystem.SystemCode, "BAG", true) == 0)
					{
                        // Pass the BAG2 config to the new BAG2 Common dll.
                        if (m_App.Config.BAG2Enabled)
                        {
                            BAG.ServiceCertificate.SetBAG2ConnectSystemPassword(m_App, systemPwd);
                        }
					}

					connectSystem.AllowSystemImpersonation = DornenoGlobal.ConvertNullToBool(DornenoGlobal.GetXmlNodeValue(xmDocument, "//SYSTEM_ALLOWIMPERSONATION"));
					if (connectSystem.ColumnExistForUserPassword)
					{
						connectSystem.SystemRequiresUserPassword = DornenoGlobal.ConvertNullToBool(DornenoGlobal.GetXmlNodeValue(xmDocument, "//SYSTEM_REQUIREUSERPASSWORD"));
					}

					// Client secret handling
					{
						if (connectSystem.ApiClientSecretColumnExists)
						{
							if (connectSystem.ApiClientSecretColumnExists)
							{
								connectSystem.ApiClientSecret = DornenoGlobal.GetXmlNodeValue(xmDocument, "//SYSTEM_CLIENTAPISECRET");
							}

							// Check if the ApiClientSecret value was changed.
							var sApiClientSecretStatus = DornenoGlobal.GetXmlAttribute(xmDocument.SelectSingleNode("//SYSTEM_CLIENTAPISECRET"), "STATUS");
							// A separate audit entry is written only when the client marked the
							// secret with a STATUS attribute, and it is committed before the main
							// update.
							if (!string.IsNullOrEmpty(sApiClientSecretStatus))
							{
								m_App.Audit.Data.StartAuditTransaction("UPDATEAPICLIENTSECRET", "CONNECTSYSTEMS");
								m_App.Audit.Data.AddAuditData("SYSTEMKEY", sSystemKey, null, null);
								m_App.Audit.Data.AddAuditData("APICLIENTSECRETSTATUS", sApiClientSecretStatus, null, null);
								m_App.Audit.Data.CommitAuditTransaction();
							}
						}
					}

					m_App.Audit.Data.StartAuditTransaction("UPDATECONNECTSYSTEM", "CONNECTSYSTEMS");

					bResult = connectSystem.Update();
					m_App.Audit.Data.CommitAuditTransaction();
				}
			}
			catch (Exception exp)
			{
				Trace.WriteLine(exp);
			}
			return bResult;
		}

		/// <summary>
		/// Creates an instance of <see cref="ConnectSystem"/> and deletes the record from database.
		/// </summary>
		/// <param name="sToken">Client Token</param>
		/// <param name="sConnectSystemKey">ConnectSystemKey</param>
		/// <returns>true if delete operation succeeds. false if not.</returns>
		[WebMethod()]
		public bool DeleteSystemConfiguration(string sToken, string sConnectSystemKey)
		{
			bool bResult = false;
			try
			{
				if (!InitAndAuthorizeApp(sToken))
				{
					return bResult;
				}

				m_App.Audit.Data.StartAuditTransaction("DELETECONNECTSYSTEM", "CONNECTSYSTEMS");

				bResult = new ConnectSystem(m_App, sConnectSystemKey).Delete();

				m_App.Audit.Data.CommitAuditTransaction();
			}
			catch (Exception exp)
			{
				Trace.WriteLine(exp);
			}

			return bResult;
		}

		/// <summary>
		/// Exports a System Configuration Record into an XML file.
		/// </summary>
		/// <param name="sConnectSystemKey">ConnectSystemKey</param>
		/// <param name="sToken">this string is used to verify the authenicity of this request in the export file download method.</param>
		/// <returns></returns>
        [WebMethod()]
		public string[] ExportSystemConfiguration(string sToken, string sConnectSystemKey)
		{
			string[] strReturnValue = new string[2];
			try
			{
				if (!InitAndAuthorizeApp(sToken))
				{
					return strReturnValue;
				}

				m_App.Audit.Data.StartAuditTransaction("EXPORTCONNECTSYSTEM", "CONNECTSYSTEMS");

				string strFilePath = new ConnectSystem(m_App, sConnectSystemKey).ExportToXml(m_App.Config.CommonPath);

				strReturnValue[0] = strFilePath;
				// This hash lets the download step check that the same user and token asked for
				// this export.
				strReturnValue[1] = DornenoGlobal.MD5(sConnectSystemKey + sToken + m_App.User.UserItemKey);
				m_App.Audit.Data.CommitAuditTransaction();
			}
			catch (Exception exp)
			{
				Trace.WriteLine(exp);
			}

			return strReturnValue;
		}

		/// <summary>
		/// Imports a System configurationRecord using Record xml file from a given file path.
		/// </summary>
		/// <param name="sToken">Client Token</param>
		/// <param name="sFilePath">File Path.</param>
		/// <returns>Returns system key of imported configuration record.</returns>
        [WebMethod()]
		public string ImportSystemConfiguration(string sToken, string sFilePath)
		{
			string sConnectSystemKey = string.Empty;
			try
			{
				if (InitAndAuthorizeApp(sToken))
				{
					// The given path is resolved against the common folder and must stay inside it
					// after normalization.
					sFilePath = DornenoGlobal.AssemblePath(m_App.Config.CommonPath, sFilePath);
					if (!IsPathInsideFolder(m_App.Config.CommonPath, sFilePath))
					{
						Trace.WriteLine("ImportSystemConfiguration: file path is outside the common folder.");
						return string.Empty;
					}

					m_App.Audit.Data.StartAuditTransaction("IMPORTCONNECTSYSTEM", "CONNECTSYSTEMS");

					ConnectSystem objConnSys = new ConnectSystem(m_App);

					sConnectSystemKey = objConnSys.ImportFromXml(sFilePath);

					m_App.Audit.Data.SetTransactionItemKey(sConnectSystemKey);
					m_App.Audit.Data.CommitAuditTransaction();
				}
			}
			catch (Exception exp)
			{
				Trace.WriteLine(exp);
			}
			return sConnectSystemKey;
		}

		private static bool IsPathInsideFolder(string sBasePath, string sPath)
		{
			// An empty base path means the current directory.
			string sBaseFull = System.IO.Path.GetFullPath(string.IsNullOrEmpty(sBasePath) ? "." : sBasePath);
			// A trailing separator is added so that a sibling folder sharing the prefix does not
			// count as inside; e.g. base C:\common would otherwise accept C:\commonX\a.xml.
			if (!sBaseFull.EndsWith(System.IO.Path.DirectorySeparatorChar.ToString()) &&
				!sBaseFull.EndsWith(System.IO.Path.AltDirectorySeparatorChar.ToString()))
			{
				sBaseFull += System.IO.Path.DirectorySeparatorChar;
			}

			string sFull = System.IO.Path.GetFullPath(sPath);
			// The comparison ignores case, which matches case-insensitive Windows paths.
			return sFull.StartsWith(sBaseFull, StringComparison.OrdinalIgnoreCase);
		}

		/// <summary>
		/// Retrieves the list of ConnectSystems from database and return the list secured form in XML
		/// </summary>
		/// <param name="sToken">Client Token</param>
		/// <returns>Returns the list of ConnectSystems from database as XML.</returns>
		[WebMethod()]
		public string GetConnectSystems(string sToken)
		{
			string strXML = string.Empty;
			try
			{
				if (!InitAndAuthorizeApp(sToken))
				{
					return string.Empty;
				}

				ConnectSystem connectSys = new ConnectSystem(m_App);
				strXML = QuanoBexGlobal.DataTableToXml(connectSys.GetConnectSystems());
			}
			catch (Exception exp)
			{
				Trace.WriteLine(exp);
			}

			return strXML;
		}

        [WebMethod()]
        public string GenerateNewClientSecret(string sToken)
        {
            string clientSecret = string.Empty;
            try
            {
                if (!InitAndAuthorizeApp(sToken))
                {
                    return string.Empty;
                }

                // The secret is only generated and returned; nothing here stores it.
                clientSecret = Cryptography.GenerateString(16);
            }
            catch (Exception exp)
            {
                Trace.WriteLine(exp);
            }

            return clientSecret;
        }
    }
}
