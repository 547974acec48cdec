using System.Linq;
using System.Net.Http;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using Newtonsoft.Json.Linq;
using Xunit;

namespace QuanoBex.Tests
{
	/// <summary>The management site's other web services, called as the site's scripts call them: signed in, with the token
	/// from GetToken and the XSRF header.</summary>
	[Collection("QuanoBexSite")]
	public class QuanoBexServicesBTests
	{
		private readonly QuanoBexSite m_Site;
		private readonly string m_sCookie;
		private readonly string m_sToken;

		public QuanoBexServicesBTests(QuanoBexSite site)
		{
			m_Site = site;
			m_sCookie = site.SignInWithToken(out m_sToken);
		}

		private JToken Call(string sService, string sMethod, object args)
		{
			return m_Site.CallScript(sService, sMethod, m_sCookie, args);
		}

		/// <summary>Calls a SOAP web method of the site with the sign-in cookie, as the template editor does; gives its result.</summary>
		private XElement CallSoap(string sService, string sMethod, params (string Name, string Value)[] args)
		{
			return m_Site.CallSoap("WebServices/" + sService + ".asmx", "http://www.dorneno.example/QuanoBex/WebServices", sMethod, m_sCookie, null, args);
		}

		[Fact]
		public void AUserProfileIsMadeAndReadAndAnEmptySaveIsRefused()
		{
			string sKey = (string)Call("UserProfileService", "NewUserProfile", new { sToken = m_sToken });
			Assert.NotEmpty(sKey);
			Assert.Equal("1", m_Site.Query("SELECT COUNT(*) FROM USERPROFILE WHERE USERPROFILE_KEY = '" + sKey + "'"));
			var info = Call("UserProfileService", "GetUserProfileInfo", new { sToken = m_sToken, sUserProfileKey = sKey });
			Assert.False((bool)info[1]);
			Assert.False((bool)info[3]);
			Assert.False((bool)Call("UserProfileService", "SaveUserProfileData", new { sToken = m_sToken, sUserProfileKey = sKey, sXML = " " }));
		}

		[Fact]
		public void AUserRoleIsMadeReadAndDeleted()
		{
			string sKey = (string)Call("UserRolesFormService", "NewUserRole", new { sToken = m_sToken });
			Assert.NotEmpty(sKey);
			Assert.Equal("1", m_Site.Query("SELECT COUNT(*) FROM ITEM WHERE ITEM_KEY = '" + sKey + "' AND ITEMTYPE_KEY = 'USRROLE'"));
			var info = Call("UserRolesFormService", "GetUserRoleInfo", new { sToken = m_sToken, sUserRoleKey = sKey });
			Assert.Equal("0", (string)info[1]);
			Assert.Equal("OK", (string)Call("UserRolesFormService", "DeleteUserRole", new { sToken = m_sToken, sUserRoleKey = sKey }));
			Assert.Equal("1", m_Site.Query("SELECT COUNT(*) FROM ITEM WHERE ITEM_KEY = '" + sKey + "' AND ITEM_DELETED IS NOT NULL"));
			Assert.Empty((string)Call("UserRolesFormService", "DeleteUserRole", new { sToken = "", sUserRoleKey = sKey }));
		}

		[Fact]
		public void ATableIsMadeAndItsLevelsListed()
		{
			string sKey = (string)Call("TableFormService", "NewTable", new { sToken = m_sToken });
			Assert.NotEmpty(sKey);
			string sLevel = (string)Call("TableFormService", "NewTableLevel", new { sToken = m_sToken, sTableItemKey = sKey, sParentKey = "", iLevel = 1, sLevelText = "Colour" });
			Assert.Contains("Colour", (string)Call("TableFormService", "GetTables", new { sToken = m_sToken, sTableItemKey = sKey }));
			Assert.Equal(string.Empty, (string)Call("TableFormService", "NewTable", new { sToken = "" }));
		}

		[Fact]
		public void AValidationSetIsMadeWithItsNameOrTheDefaultName()
		{
			string sKey = (string)Call("ValidationSetFormService", "NewValidationSet", new { sToken = m_sToken, sValidationSetType = "DOCUMENT", sValidationSetName = "Letter checks" });
			Assert.Equal("Letter checks", m_Site.Query("SELECT TEXT1 FROM ITEM WHERE ITEM_KEY = '" + sKey + "'"));
			Assert.Contains(sKey, (string)Call("ValidationSetFormService", "GetValidationSetsUsingType", new { sToken = m_sToken, sBookType = "DOCUMENT" }));
			Assert.Empty((string)Call("ValidationSetFormService", "NewValidationSet", new { sToken = "", sValidationSetType = "DOCUMENT", sValidationSetName = "Other checks" }));
		}

		[Fact]
		public void AnAdminContainerIsMadeAndListed()
		{
			Assert.True((bool)Call("ListDataService", "CreateAdminContainer", new { sToken = m_sToken, sListType = "USERS", sAdminContainerName = "Office" }));
			Assert.Contains("Office", (string)Call("ListDataService", "GetAdminContainers", new { sToken = m_sToken, sListType = "USERS" }));
			Assert.Equal(string.Empty, (string)Call("ListDataService", "GetQuanoBexMaxListLength", new { sToken = "" }));
		}
			[Fact]
		public void AnItemProfileIsClonedFromItsBaseAndRead()
		{
			string sKey = (string)Call("ItemProfileFormService", "NewItemProfile", new { sToken = m_sToken, sItemType = "ITEMPROFILES|PLETTER" });
			Assert.NotEmpty(sKey);
			var info = Call("ItemProfileFormService", "GetProfileInfo", new { sToken = m_sToken, sItemProfileKey = sKey });
			Assert.Equal("DOCUMENT", (string)info[1]);
			Assert.Empty((string)Call("ItemProfileFormService", "NewItemProfile", new { sToken = m_sToken, sItemType = "" }));
		}

		[Fact]
		public void AMailboxIsMadeAndRead()
		{
			string sKey = (string)Call("MailboxFormService", "NewMailbox", new { sToken = m_sToken });
			Assert.NotEmpty(sKey);
			Assert.Contains("<MAILBOX>", (string)Call("MailboxFormService", "GetMailboxInfo", new { sToken = m_sToken, sItemKey = sKey }));
			Assert.Empty((string)Call("MailboxFormService", "NewMailbox", new { sToken = "" }));
		}

		[Fact]
		public void ATemplateBlockIsMadeAndItsNameIsTaken()
		{
			string sKey = (string)Call("TemplateBlockFormService", "NewTemplateBlock", new { sToken = m_sToken });
			Assert.NotEmpty(sKey);
			Assert.True((bool)Call("TemplateBlockFormService", "SaveTemplateBlockData", new { sToken = m_sToken, sItemKey = sKey,
				sXML = "<TEMPLATEBLOCK><MAIN changed=\"1\"><MARK> Letter head! </MARK></MAIN></TEMPLATEBLOCK>" }));
			string sName = m_Site.Query("SELECT MARK FROM ITEM WHERE ITEM_KEY = '" + sKey + "'");
			Assert.Equal("Letter_head", sName);
			Assert.True((bool)Call("TemplateBlockFormService", "IsTemplateBlockNameExist", new { sToken = m_sToken, sTemplateBlockName = sName, sTemplateBlockItemKey = "OTHER" }));
			Assert.False((bool)Call("TemplateBlockFormService", "IsTemplateBlockNameExist", new { sToken = m_sToken, sTemplateBlockName = sName, sTemplateBlockItemKey = sKey }));
			Assert.True((bool)Call("TemplateBlockFormService", "IsTemplateBlockNameExist", new { sToken = m_sToken, sTemplateBlockName = sName, sTemplateBlockItemKey = "" }));
		}

		[Fact]
		public void AUserNameIsAvailableOnlyWhenNobodyHasIt()
		{
			Assert.False((bool)Call("UserFormService", "IsUserNameAvailable", new { sToken = m_sToken, sUserItemkey = "NEWUSER", sUserName = "JDOE" }));
			Assert.True((bool)Call("UserFormService", "IsUserNameAvailable", new { sToken = m_sToken, sUserItemkey = "NEWUSER", sUserName = "ASMITH" }));
			Assert.False((bool)Call("UserFormService", "IsUserNameAvailable", new { sToken = m_sToken, sUserItemkey = "NEWUSER", sUserName = "" }));
		}
			[Fact]
		public void ATemplateIsMadeAndDeleted()
		{
			string sKey = (string)Call("TemplateFormService", "NewTemplate", new { sToken = m_sToken });
			Assert.NotEmpty(sKey);
			Assert.Equal("1", m_Site.Query("SELECT COUNT(*) FROM ITEM WHERE ITEM_KEY = '" + sKey + "' AND ITEM_DELETED IS NULL"));
			Assert.True((bool)Call("TemplateFormService", "DeleteTemplate", new { sToken = m_sToken, sTemplateKey = sKey }));
			Assert.Equal("0", m_Site.Query("SELECT COUNT(*) FROM ITEM WHERE ITEM_KEY = '" + sKey + "' AND ITEM_DELETED IS NULL"));
			Assert.False((bool)Call("TemplateFormService", "DeleteTemplate", new { sToken = "", sTemplateKey = sKey }));
		}
			[Fact]
		public void TheBooksAndProfilesToPrintRightsOfAreListed()
		{
			Assert.Contains("LETTERSBOOK", (string)Call("PrintRightsFormService", "GetBooks", new { sToken = m_sToken, sParentKey = "ROOT", bChecked = true }));
			Assert.Contains("PLETTER", (string)Call("PrintRightsFormService", "GetItemProfiles", new { sToken = m_sToken, sItemProfileType = "ITEMPROFILES|DOCUMENT", bChecked = false }));
			Assert.DoesNotContain("PLETTER", (string)Call("PrintRightsFormService", "GetItemProfiles", new { sToken = m_sToken, sItemProfileType = "", bChecked = false }));
		}

		[Fact]
		public void AConnectSystemIsChangedAndListedAndNoneIsMadeWithoutALicence()
		{
			m_Site.Query("INSERT INTO CONNECTSYSTEMS (SYSTEM_KEY, SYSTEM_CODE, SYSTEM_DESCRIPTION) VALUES ('CS1', 'CRM', 'Old')");
			Assert.True((bool)Call("SystemConfigurationService", "UpdateSystemConfiguration", new { sToken = m_sToken,
				sXml = "<SYSTEM><SYSTEM_KEY>CS1</SYSTEM_KEY><SYSTEM_CODE>SALES</SYSTEM_CODE><SYSTEM_DESCRIPTION>Customers</SYSTEM_DESCRIPTION></SYSTEM>" }));
			Assert.Equal("Customers", m_Site.Query("SELECT SYSTEM_DESCRIPTION FROM CONNECTSYSTEMS WHERE SYSTEM_KEY = 'CS1'"));
			Assert.Contains("<SYSTEM_CODE>SALES</SYSTEM_CODE>", (string)Call("SystemConfigurationService", "GetConnectSystems", new { sToken = m_sToken }));
			Assert.False((bool)Call("SystemConfigurationService", "UpdateSystemConfiguration", new { sToken = m_sToken, sXml = "" }));
			Assert.Empty((string)Call("SystemConfigurationService", "NewSystemConfiguration", new { sToken = m_sToken }));
		}
			[Fact]
		public void AUserIsLinkedToAProfileAndListedAmongItsUsers()
		{
			string sProfile = (string)Call("UserProfileService", "NewUserProfile", new { sToken = m_sToken });
			Assert.Equal("PROFILEUSERS_FAILEDLIST|", (string)Call("SelectionListService", "AddItemsToAdminContainer", new { sToken = m_sToken, sItemKey = sProfile,
				sRelItemType = "USRINFO", sRelType = "USERPROFILE", bIsParent = true, sAdminContainer = "LINKED_PROFILEUSERS", sItems = "<ITEMS><ITEM key=\"U1\"/></ITEMS>", sListType = "PROFILEUSERS" }));
			var linked = Call("SelectionListService", "GetData", new { sToken = m_sToken, sItemKey = sProfile, sRelItemType = "USRINFO", sRelType = "USERPROFILE", bIsParent = true,
				sListType = "PROFILEUSERS", sAdminContainer = "LINKED_PROFILEUSERS", sFilter = "", sSortColumn = "", sSortDirection = "" });
			Assert.Contains("<ITEM_KEY>U1</ITEM_KEY>", (string)linked[1]);
			Assert.Empty((string)Call("SelectionListService", "AddItemsToAdminContainer", new { sToken = m_sToken, sItemKey = sProfile,
				sRelItemType = "USRINFO", sRelType = "USERPROFILE", bIsParent = true, sAdminContainer = "LINKED_PROFILEUSERS", sItems = "", sListType = "PROFILEUSERS" }));
		}
			[Fact]
		public void AWorkflowIsMadeAndItsGeneralInfoRead()
		{
			string sKey = (string)Call("WorkflowDesignerService", "NewWorkflow", new { sToken = m_sToken, sWfParentKey = "WORKFLOWS", sWfName = "Permits" });
			Assert.NotEmpty(sKey);
			var info = Call("WorkflowDesignerService", "GetGeneralWorkflowInfo", new { sToken = m_sToken, sWorkflowKey = sKey });
			Assert.Contains("<TEXT1>Permits</TEXT1>", (string)info[0]);
			Assert.True(Call("WorkflowDesignerService", "GetGeneralWorkflowInfo", new { sToken = m_sToken, sWorkflowKey = " " }).All(t => t.Type == JTokenType.Null));
		}

		[Fact]
		public void AnOverviewIsMadeAndRead()
		{
			string sKey = (string)Call("OverviewFormService", "NewReport", new { sToken = m_sToken, sReportType = "DOCUMENT", sReportName = "Letters list", iReportLayoutType = 0 });
			Assert.NotEmpty(sKey);
			Assert.Equal("Letters list", m_Site.Query("SELECT TEXT1 FROM ITEM WHERE ITEM_KEY = '" + sKey + "' AND IT_PARENT_KEY = 'RPTGLOBAL' AND ITEMTYPE_KEY = 'REPORT'"));
			Assert.Contains("BookType=\"DOCUMENT\"", (string)Call("OverviewFormService", "GetReportXML", new { sToken = m_sToken, sItemKey = sKey }));
			Assert.Empty((string)Call("OverviewFormService", "NewReport", new { sToken = "", sReportType = "DOCUMENT", sReportName = "Other list", iReportLayoutType = 0 }));
		}
			[Fact]
		public void TheTemplateEditorSignsInWithTheTicketAndListsTheTemplateBlocks()
		{
			string sBlock = (string)Call("TemplateBlockFormService", "NewTemplateBlock", new { sToken = m_sToken });
			Call("TemplateBlockFormService", "SaveTemplateBlockData", new { sToken = m_sToken, sItemKey = sBlock,
				sXML = "<TEMPLATEBLOCK><MAIN changed=\"1\"><MARK>Footer</MARK><MEMO>Kind regards</MEMO></MAIN></TEMPLATEBLOCK>" });
			string sTicket = Regex.Match(m_sCookie, @"\.DORNENOADMIN=([^;]*)").Groups[1].Value;
			string sToken = CallSoap("TemplateEditorFormService", "GetAuthToken", ("sAuth", sTicket)).Value + "|" + sTicket;
			Assert.Equal("true", CallSoap("TemplateEditorFormService", "Authenticate", ("sToken", sToken)).Value);
			Assert.Contains("BLOCK_Footer", CallSoap("TemplateEditorFormService", "GetTemplateBlocks", ("sToken", sToken)).ToString());
			Assert.Equal("Kind regards", CallSoap("TemplateEditorFormService", "GetTemplateBlockMemo", ("sToken", sToken), ("sTemplateBlockItemKey", sBlock)).Value);
			Assert.Equal("false", CallSoap("TemplateEditorFormService", "Authenticate", ("sToken", "")).Value);
		}
		/// <summary>The template editor sends a template in parts (UploadFilePart), each appended to the file in the site's
		/// Templates folder: the file holds every byte of every part.</summary>
		[Fact]
		public void TheTemplateEditorsUploadKeepsEveryByteOfItsParts()
		{
			string sTicket = Regex.Match(m_sCookie, @"\.DORNENOADMIN=([^;]*)").Groups[1].Value;
			string sToken = CallSoap("TemplateEditorFormService", "GetAuthToken", ("sAuth", sTicket)).Value + "|" + sTicket;
			string sFile = System.IO.Path.Combine(System.IO.Directory.CreateDirectory(System.IO.Path.Combine(m_Site.WebRoot, "Templates")).FullName, "Offer.dotx");
			System.IO.File.Delete(sFile);
			byte[] abFile = Encoding.ASCII.GetBytes("Dear sir, kind regards");
			foreach (var part in new[] { abFile.Take(10).ToArray(), abFile.Skip(10).ToArray() })
				Assert.Equal("true", CallSoap("TemplateEditorFormService", "UploadFilePart", ("sToken", sToken), ("sFileName", "Offer.dotx"),
					("btFilePart", System.Convert.ToBase64String(part)), ("lOffSet", "0")).Value);
			Assert.Equal(abFile, System.IO.File.ReadAllBytes(sFile));
		}
			[Fact]
		public void ADeletedTemplateIsRestored()
		{
			string sKey = (string)Call("TemplateFormService", "NewTemplate", new { sToken = m_sToken });
			string sDeleted = "SELECT COUNT(*) FROM ITEM WHERE ITEM_KEY = '" + sKey + "' AND ITEM_DELETED IS NOT NULL";
			Call("TemplateFormService", "DeleteTemplate", new { sToken = m_sToken, sTemplateKey = sKey });
			string sXml = "<ITEMS><ITEM ITEMREL_KEY=\"\" PARENT_KEY=\"DOCUMENTTEMPLATE\" CHILD_KEY=\"" + sKey + "\" CHILD_TYPE=\"DOCUMENT\" ITEM_DELETED=\"1\" SEQUENCE=\"\"/></ITEMS>";
			Assert.Empty((string)Call("RestoreService", "Restore", new { sToken = m_sToken, sXML = sXml }));
			Assert.Equal("0", m_Site.Query(sDeleted));
			Call("TemplateFormService", "DeleteTemplate", new { sToken = m_sToken, sTemplateKey = sKey });
			Call("RestoreService", "Restore", new { sToken = m_sToken, sXML = "" });
			Assert.Equal("1", m_Site.Query(sDeleted));
		}
	}
}
