using System.Linq;
using Newtonsoft.Json.Linq;
using Xunit;

namespace QuanoBex.Tests
{
	/// <summary>The management site's web services, called as its scripts call them by a signed-in administrator with the
	/// token: each answers two calls with data and refuses an empty argument that it checks.</summary>
	[Collection("QuanoBexSite")]
	public class QuanoBexServicesATests
	{
		private readonly QuanoBexSite m_Site;
		private readonly string m_sCookie;
		private readonly string m_sToken;

		public QuanoBexServicesATests(QuanoBexSite site)
		{
			m_Site = site;
			m_sCookie = site.SignInWithToken(out m_sToken);
		}

		private JToken Call(string sService, string sMethod, object args)
		{
			return m_Site.CallScript(sService, sMethod, m_sCookie, args);
		}

		[Fact]
		public void AnEventSubscriptionIsMadeAndFilledIn()
		{
			string sKey = (string)Call("EventSubscriptionService", "NewEventSubscription", new { sToken = m_sToken });
			Assert.Equal("1", m_Site.Query("SELECT COUNT(*) FROM EVENTSUBSCRIPTION WHERE EVENTSUBSCRIPTION_KEY = '" + sKey + "'"));
			Assert.True((bool)Call("EventSubscriptionService", "UpdateEventSubscription", new { sToken = m_sToken,
				sXml = "<EVENTSUBSCRIPTION><EVENTSUBSCRIPTION_KEY>" + sKey + "</EVENTSUBSCRIPTION_KEY><EVENTSUBSCRIPTION_DESC>Letters out</EVENTSUBSCRIPTION_DESC><URL>http://127.0.0.1/events</URL></EVENTSUBSCRIPTION>" }));
			Assert.Equal("Letters out", m_Site.Query("SELECT DESCRIPTION FROM EVENTSUBSCRIPTION WHERE EVENTSUBSCRIPTION_KEY = '" + sKey + "'"));
			Assert.False((bool)Call("EventSubscriptionService", "UpdateEventSubscription", new { sToken = m_sToken, sXml = "" }));
		}

		[Fact]
		public void AnEdiSubscriptionIsMadeAndFilledIn()
		{
			string sKey = (string)Call("EDISubscriptionService", "NewEDISubscription", new { sToken = m_sToken });
			Assert.Equal("1", m_Site.Query("SELECT COUNT(*) FROM EDISUBSCRIPTION WHERE EDISUBSCRIPTION_KEY = '" + sKey + "'"));
			Assert.True((bool)Call("EDISubscriptionService", "UpdateEDISubscription", new { sToken = m_sToken,
				sXml = "<EDISUBSCRIPTION><EDISUBSCRIPTION_KEY>" + sKey + "</EDISUBSCRIPTION_KEY><DESCRIPTION>Invoices</DESCRIPTION><CLASSNAME>Invoice</CLASSNAME></EDISUBSCRIPTION>" }));
			Assert.Equal("Invoices", m_Site.Query("SELECT DESCRIPTION FROM EDISUBSCRIPTION WHERE EDISUBSCRIPTION_KEY = '" + sKey + "'"));
			Assert.False((bool)Call("EDISubscriptionService", "UpdateEDISubscription", new { sToken = m_sToken, sXml = "" }));
		}

		[Fact]
		public void TheCacheIsCleared()
		{
			const string sCount = "SELECT COUNT(*) FROM DECOSCACHE";
			m_Site.Query("INSERT INTO DECOSCACHE (CACHE_VARIABLE, CACHE_USER, CACHE_VALUE) VALUES ('MENU', 'JDOE', 'x'), ('LIST', 'JDOE', 'y')");
			Assert.True((bool)Call("ClearCacheService", "CacheResetAll", new { sToken = m_sToken }));
			Assert.Equal("0", m_Site.Query(sCount));
			m_Site.Query("INSERT INTO DECOSCACHE (CACHE_VARIABLE, CACHE_USER, CACHE_VALUE) VALUES ('MENU', 'JDOE', 'x')");
			Assert.False((bool)Call("ClearCacheService", "CacheResetAll", new { sToken = "" }));
			Assert.Equal("1", m_Site.Query(sCount));
			Assert.True((bool)Call("ClearCacheService", "CacheResetAll", new { sToken = m_sToken }));
			Assert.Equal("0", m_Site.Query(sCount));
		}

		[Fact]
		public void AnAdministrationLevelIsMadeNamedAndRead()
		{
			string sKey = (string)Call("AdminLevelService", "NewAdminLevel", new { sToken = m_sToken });
			Assert.Equal("ADMINLEVEL", m_Site.Query("SELECT ITEMTYPE_KEY FROM ITEM WHERE ITEM_KEY = '" + sKey + "'"));
			Assert.True((bool)Call("AdminLevelService", "SaveAdminLevelData", new { sToken = m_sToken, sAdminLevelKey = sKey,
				sXML = "<DATA><ADMINLEVEL changed=\"1\"><TEXT1>Clerks</TEXT1></ADMINLEVEL></DATA>" }));
			Assert.Equal("Clerks", (string)Call("AdminLevelService", "GetAdminLevelInfo", new { sToken = m_sToken, sAdminLevelKey = sKey }));
			Assert.Empty((string)Call("AdminLevelService", "GetAdminLevelInfo", new { sToken = "", sAdminLevelKey = sKey }));
		}

		[Fact]
		public void TheEditFormShowsAPaperclipForFilesAndRefusesAnEmptyAction()
		{
			Assert.Equal("1", (string)Call("EditFormServices", "WebSvcShowPaperclipForTab", new { sMainItem = m_Site.DocumentKey, sItemType = "BLOB", sRelType = "", bIsParent = true }));
			Assert.Equal("0", (string)Call("EditFormServices", "WebSvcShowPaperclipForTab", new { sMainItem = m_Site.BlobKey, sItemType = "BLOB", sRelType = "", bIsParent = true }));
			Assert.Equal("FAILED", (string)Call("EditFormServices", "WebSvcHandleCheckInOut", new { sItemKey = m_Site.DocumentKey, sCheckInOut = "" }));
		}

		[Fact]
		public void TheAutoCompleteListsTheSubscriptionsEndpoints()
		{
			m_Site.Query("INSERT INTO EVENTSUBSCRIPTION (EVENTSUBSCRIPTION_KEY, URL) VALUES ('ACES1', 'http://127.0.0.1/hooks/letters')");
			m_Site.Query("INSERT INTO EDISUBSCRIPTION (EDISUBSCRIPTION_KEY, ASSEMBLY, CLASSNAME) VALUES ('ACEDI1', 'Invoices.Edi', 'Invoice')");
			Assert.Contains("http://127.0.0.1/hooks/letters", Call("AutoCompleteServices", "GetEndpointURLs", new { prefixText = "http://127.0.0.1/ho", count = 10, contextKey = "EVENTSUBSCRIPTION" }).ToObject<string[]>());
			Assert.Contains("Invoices.Edi", Call("AutoCompleteServices", "GetEndpointAssemblies", new { prefixText = "Inv", count = 10, contextKey = "EDISUBSCRIPTION" }).ToObject<string[]>());
			Assert.Equal(JTokenType.Null, Call("AutoCompleteServices", "GetEndpointClasses", new { prefixText = "Inv", count = 10, contextKey = "" }).Type);
		}

		[Fact]
		public void TheCommonServiceNamesTheUserProfilesAndMakesASubscription()
		{
			m_Site.Query("INSERT INTO USERPROFILE (USERPROFILE_KEY, PROFILE_NAME) VALUES ('UPCLERK', 'Clerks') ON DUPLICATE KEY UPDATE PROFILE_NAME = 'Clerks'");
			Assert.Contains("<PROFILE_NAME>Clerks</PROFILE_NAME>", (string)Call("DornenoCommonService", "GetUserProfileNames", new { sToken = m_sToken })[1]);
			string sKey = (string)Call("DornenoCommonService", "NewEventSubscription", new { sToken = m_sToken });
			Assert.Equal("1", m_Site.Query("SELECT COUNT(*) FROM EVENTSUBSCRIPTION WHERE EVENTSUBSCRIPTION_KEY = '" + sKey + "'"));
			Assert.Null(Call("DornenoCommonService", "GetUserProfileNames", new { sToken = "" }).ToObject<string[]>());
		}
			[Fact]
		public void AFailedEventIsRestored()
		{
			const string sFailed = "INSERT INTO ITEMEVENTFAILED (ITEMEVENT_KEY, EVENTTYPE_KEY, ITEMTYPE_KEY, ITEM_KEY, EVENT_DATA) VALUES ('{0}', 'UPDATE', 'DOCUMENT', 'D1', '<event/>')";
			m_Site.Query(string.Format(sFailed, "EV1"));
			m_Site.Query(string.Format(sFailed, "EV2"));
			Assert.True((bool)Call("EventsRestoreService", "Restore", new { sToken = m_sToken, sXML = "<EVENTS><EVENT ITEMEVENT_KEY=\"EV1\"/></EVENTS>" }));
			Assert.Equal("<event/>", m_Site.Query("SELECT EVENT_DATA FROM ITEMEVENT WHERE ITEMEVENT_KEY = 'EV1'"));
			Assert.Equal("EV2", m_Site.Query("SELECT GROUP_CONCAT(ITEMEVENT_KEY) FROM ITEMEVENTFAILED WHERE ITEMEVENT_KEY LIKE 'EV%'"));
			Assert.True((bool)Call("EventsRestoreService", "Restore", new { sToken = m_sToken, sXML = "<EVENTS><EVENT ITEMEVENT_KEY=\"EV2\"/></EVENTS>" }));
			Assert.Equal("2", m_Site.Query("SELECT COUNT(*) FROM ITEMEVENT WHERE ITEMEVENT_KEY LIKE 'EV%'"));
			Assert.False((bool)Call("EventsRestoreService", "Restore", new { sToken = m_sToken, sXML = "" }));
		}

		[Fact]
		public void AnEntityDefinitionIsMadeAndDeletedUnlessASubscriptionUsesIt()
		{
			const string sXml = "<ED><ENTITYTYPE>PERSON</ENTITYTYPE><SYSTEM_KEY>SYS1</SYSTEM_KEY></ED>";
			const string sCount = "SELECT COUNT(*) FROM ENTITYDEFINITION WHERE ENTITYDEFINITION_KEY = '{0}'";
			string sFree = (string)Call("EntityDefinitionService", "NewEntityDefinition", new { sToken = m_sToken, sSaveXml = sXml });
			string sUsed = (string)Call("EntityDefinitionService", "NewEntityDefinition", new { sToken = m_sToken, sSaveXml = sXml });
			Assert.Equal("PERSON", m_Site.Query("SELECT ENTITYTYPE_KEY FROM ENTITYDEFINITION WHERE ENTITYDEFINITION_KEY = '" + sFree + "'"));
			m_Site.Query("INSERT INTO EDISUBSCRIPTION (EDISUBSCRIPTION_KEY, ENTITYDEFINITION_KEY) VALUES ('EDUSED', '" + sUsed + "')");
			Assert.True((bool)Call("EntityDefinitionService", "DeleteEntityDefinition", new { sToken = m_sToken, sEntityDefinitionKey = sFree }));
			Assert.Equal("0", m_Site.Query(string.Format(sCount, sFree)));
			Assert.False((bool)Call("EntityDefinitionService", "DeleteEntityDefinition", new { sToken = m_sToken, sEntityDefinitionKey = sUsed }));
			Assert.Equal("1", m_Site.Query(string.Format(sCount, sUsed)));
			Assert.Empty((string)Call("EntityDefinitionService", "NewEntityDefinition", new { sToken = m_sToken, sSaveXml = "" }));
		}
			[Fact]
		public void AChecklistIsMadeAndRead()
		{
			string sKey = (string)Call("ChecklistFormService", "NewChecklist", new { sToken = m_sToken });
			Assert.Equal("CHECKLIST", m_Site.Query("SELECT ITEMTYPE_KEY FROM ITEM WHERE ITEM_KEY = '" + sKey + "'"));
			var info = Call("ChecklistFormService", "GetChecklistInfo", new { sToken = m_sToken, sItemkey = sKey });
			Assert.Equal(m_Site.Query("SELECT MARK FROM ITEM WHERE ITEM_KEY = '" + sKey + "'"), (string)info[0]);
			Assert.Equal(JTokenType.Null, Call("ChecklistFormService", "GetChecklistInfo", new { sToken = "", sItemkey = sKey }).Type);
		}

		[Fact]
		public void AFormulaIsMadeAndRead()
		{
			string sKey = (string)Call("FormulaForm", "NewFormula", new { sToken = m_sToken });
			Assert.NotEmpty(sKey);
			var info = Call("FormulaForm", "GetFormulaInfo", new { sToken = m_sToken, sFormulaKey = sKey });
			Assert.Contains(sKey, (string)info[0]);
			Assert.Equal(JTokenType.Null, Call("FormulaForm", "GetFormulaInfo", new { sToken = "", sFormulaKey = sKey })[0].Type);
		}

		[Fact]
		public void AnExcelOverviewIsMadeAndRead()
		{
			string sKey = (string)Call("ExcelOverviewForm", "NewExcelOverview", new { sToken = m_sToken });
			Assert.Equal("EXCELREPORT", m_Site.Query("SELECT ITEMTYPE_KEY FROM ITEM WHERE ITEM_KEY = '" + sKey + "'"));
			m_Site.Query("UPDATE ITEM SET TEXT1 = 'Monthly' WHERE ITEM_KEY = '" + sKey + "'");
			Assert.Equal("Monthly", (string)Call("ExcelOverviewForm", "GetExcelOverviewInfo", new { sToken = m_sToken, sItemKey = sKey })[0]);
			Assert.Equal(JTokenType.Null, Call("ExcelOverviewForm", "GetExcelOverviewInfo", new { sToken = "", sItemKey = sKey })[0].Type);
		}

		[Fact]
		public void ACustomFunctionIsMadeUnderACleanName()
		{
			string sKey = (string)Call("CustomFunctionsFormService", "NewCustomFunctions", new { sToken = m_sToken, sCustomFunctionName = "Sum Of Lines!" });
			Assert.Equal("SumOfLines", m_Site.Query("SELECT TEXT1 FROM ITEM WHERE ITEM_KEY = '" + sKey + "'"));
			var info = Call("CustomFunctionsFormService", "GetCustomFunctionsGeneralInfo", new { sToken = m_sToken, sCustomFunctionsItemKey = sKey, sLanguageCode = "" });
			Assert.Contains("SumOfLines", (string)info[0]);
			Assert.Empty((string)Call("CustomFunctionsFormService", "NewCustomFunctions", new { sToken = "", sCustomFunctionName = "Sum" }));
		}
			[Fact]
		public void TheAuditFormLetsInAnAdministratorWhoSignsInAgain()
		{
			// The audit form's token carries the client's time after the site's token.
			string sToken = (string)Call("AuditRecordFormService", "GetToken", new { });
			Assert.Equal("0", (string)Call("AuditRecordFormService", "AuthenticateUser", new { sToken, sUserName = "jdoe", sPassword = "secret-42" }));
			Assert.False((bool)Call("AuditRecordFormService", "GetAuthenticationStatus", new { sToken, sUserName = "jdoe" }));
			Assert.Equal("1", (string)Call("AuditRecordFormService", "AuthenticateUser", new { sToken, sUserName = "jdoe", sPassword = QuanoBexSite.Password }));
			Assert.True((bool)Call("AuditRecordFormService", "GetAuthenticationStatus", new { sToken, sUserName = "jdoe" }));
			Assert.Contains("<AUDIT_TYPE>Update</AUDIT_TYPE>", (string)Call("AuditRecordFormService", "GetAuditTypeStatusValue", new { sToken }));
			Assert.False((bool)Call("AuditRecordFormService", "GetAuthenticationStatus", new { sToken, sUserName = "" }));
		}

		[Fact]
		public void ADestructionListIsMadeAndRead()
		{
			string sKey = (string)Call("DestructionListFormService", "NewDestructionList", new { sToken = m_sToken, sParentKey = "DESTRUCTIONLISTS",
				sDestructionListItemType = "DOCUMENT", sDestructionListName = "old letters", sAdminContainerId = "" });
			Assert.Equal("DESTRUCTIONLIST", m_Site.Query("SELECT ITEMTYPE_KEY FROM ITEM WHERE ITEM_KEY = '" + sKey + "'"));
			var info = Call("DestructionListFormService", "GetDestructionListGeneralInfo", new { sToken = m_sToken, sDestructionListItemKey = sKey });
			Assert.Contains("<TEXT1>Old letters</TEXT1>", (string)info[0]);
			Assert.Contains("SelectionType=\"DOCUMENT\"", (string)info[3]);
			Assert.Equal(JTokenType.Null, Call("DestructionListFormService", "GetDestructionListGeneralInfo", new { sToken = "", sDestructionListItemKey = sKey })[0].Type);
		}
	}
}
