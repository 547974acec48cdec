using System;
using System.Linq;
using System.Text;
using Dorneno.DornenoApp;
using System.Xml.Linq;
using Xunit;

namespace MideTec.Tests
{
	/// <summary>011's server service (Server.asmx) as the desktop client calls it (after Login, with its AuthHeader).</summary>
	public partial class MideTecSiteTests
	{
		/// <summary>The rows of the first table of a DataSet answer (its diffgram), as elements.</summary>
		private static XElement[] Rows(XElement result)
		{
			XNamespace diffgr = "urn:schemas-microsoft-com:xml-diffgram-v1";
			XElement data = result?.Element(diffgr + "diffgram")?.Elements().FirstOrDefault();
			return data == null ? new XElement[0] : data.Elements().Where(e => e.Name.LocalName == data.Elements().First().Name.LocalName).ToArray();
		}

		/// <summary>A profile's fields are read with the profile, by its key and through a book (which does not load it first):
		/// the ITEMFIELD rows of the profile, in a DataSet; a case book's list adds the folder tabs.</summary>
		[Fact]
		public void TheServerServiceReadsAProfilesFields()
		{
			Assert.Equal(1, Login(TorraDexSite.Tests.TorraDexSite.Password));
			Func<XElement, string[]> fields = r => Rows(r).Select(e => (string)e.Element("FIELD")).OrderBy(s => s).ToArray();
			Assert.Equal(new[] { "SUBJECT1", "TEXT2", "TEXT3" }, fields(Call("GetItemProfileByKey", "JDOE", ("sItemProfileKey", "PLETTER"), ("bListView", "false"), ("bFormView", "true"))));
			Assert.Equal(new[] { "SUBJECT1", "TEXT2", "TEXT3" }, fields(Call("GetItemProfile", "JDOE", ("sDocumentBookKey", "LETTERSBOOK"), ("bListView", "false"), ("bFormView", "true"))));
			// A case book's list: the folder profile's fields and the folder tabs' column.
			Assert.Equal(new[] { "FOLDERTABS", "SUBJECT1", "TEXT2" }, fields(Call("GetItemProfile", "JDOE", ("sDocumentBookKey", "CASESBOOK"), ("bListView", "true"), ("bFormView", "false"))));
		}

		/// <summary>The profiles of related items are read with their fields: a letter's addresses' list profile, the contacts' of an
		/// address book (its COMPANY as CONTACT_COMPANY, with the address profile's COMPANY), and the values a letter's fields take from an addressee (%ADDRESS_COMPANY%).</summary>
		[Fact]
		public void TheServerServiceReadsRelatedItemsProfiles()
		{
			Func<XElement, string[]> fields = r => Rows(r).Select(e => (string)e.Element("FIELD")).OrderBy(s => s).ToArray();
			Assert.Equal(new[] { "CITY", "COMPANY" }, fields(CallSignedIn("GetRelatedItemProfile", ("sMainItemKey", m_Site.DocumentKey), ("sRelatedItemType", "ADDRESS"))));
			Assert.Equal(new[] { "COMPANY", "CONTACT_COMPANY", "SURNAME" }, fields(Call("GetAddressContactProfile", "JDOE", ("sAddressKey", "ADDRBOOK"))));
			string sAcme = m_Site.Query("SELECT ITEM_KEY FROM ITEM WHERE COMPANY = 'Acme'");
			Assert.Equal("1|TEXT3=Acme", (string)Call("GetRelItemFieldValues", "JDOE", ("sRelItemTypeKey", "ADDRESS"), ("sRelItemKey", sAcme), ("sDocumentBookKey", "LETTERSBOOK")));
		}

		/// <summary>Calls the server service signed in as JDOE.</summary>
		private XElement CallSignedIn(string sMethod, params (string Name, object Value)[] args)
		{
			Assert.Equal(1, Login(TorraDexSite.Tests.TorraDexSite.Password));
			return Call(sMethod, "JDOE", args);
		}

		/// <summary>The values of a column of a DataSet answer's first table.</summary>
		private static string[] Column(XElement result, string sColumn)
		{
			return Rows(result).Select(e => (string)e.Element(sColumn)).OrderBy(s => s).ToArray();
		}

		/// <summary>The client's book lists of a book type (DOCUMENT, ADDRESS, FOLDER: the top books of that type and theirs) and a
		/// book's sub-books (by the attributes ITEM_KEY, TEXT1, HASCHILDREN that 319 reads).</summary>
		[Fact]
		public void TheServerServiceListsBooksByTypeAndSubBooks()
		{
			string sDocumentBooks = (string)CallSignedIn("GetDocumentBooks", ("sNeededRights", "R"));
			foreach (string sBook in new[] { "LETTERSBOOK", "DRAFTSBOOK", "SENTBOOK" })
				Assert.Contains("ITEM_KEY=\"" + sBook + "\"", sDocumentBooks);
			Assert.DoesNotContain("ADDRBOOK", sDocumentBooks);
			Assert.Contains("ITEM_KEY=\"ADDRBOOK\"", (string)Call("GetAddressBooks", "JDOE"));
			Assert.Contains("ITEM_KEY=\"CASESBOOK\"", (string)Call("GetFolderBooks", "JDOE"));
			var books = Call("GetSubBooks", "JDOE", ("sRootBookKey", "LETTERSBOOK"));
			Assert.Equal(new[] { "DRAFTSBOOK", "SENTBOOK" }, Column(books, "VALUEMEMBER"));
			Assert.Equal(new[] { "Drafts", "Sent" }, Column(books, "DISPLAYMEMBER"));
		}

		/// <summary>The books below a book (GetBooks, which leaves out books not synchronised yet: ITEM.BOOL10).</summary>
		[Fact]
		public void TheServerServiceListsABooksBooks()
		{
			Assert.Equal(new[] { "DRAFTSBOOK", "SENTBOOK" }, Column(CallSignedIn("GetBooks", ("sParentKey", "LETTERSBOOK"), ("sItemTypeKey", "CONTAINER"), ("sNeededRights", "R")), "ITEM_KEY"));
		}

		/// <summary>The item types that books hold, and of them the custom ones.</summary>
		[Fact]
		public void TheServerServiceListsItemTypes()
		{
			string[] asTypes = Column(CallSignedIn("GetValidRootItemTypesAsDataTable", ("bGetForOpenFileInDornenoDirect", "false")), "ITEM_KEY");
			Assert.Subset(new System.Collections.Generic.HashSet<string>(asTypes), new System.Collections.Generic.HashSet<string> { "ADDRESS", "DOCUMENT", "FOLDER", "PERMIT" });
			string[] asCustom = Column(Call("GetCustomItemTypes", "JDOE"), "ITEM_KEY");
			Assert.Contains("PERMIT", asCustom);
			Assert.DoesNotContain("DOCUMENT", asCustom);
		}

		/// <summary>A book's list filtered on a field (the desktop client's filter XML) holds only the matching letter.</summary>
		[Fact]
		public void TheServerServiceFiltersABooksList()
		{
			var list = CallSignedIn("GetFilteredListItems", ("sFields", "A.ITEM_KEY"), ("sFilter", "<FILTER><FILTERSQL>A.IT_PARENT_KEY = 'LETTERSBOOK' AND A.ITEMTYPE_KEY = 'DOCUMENT'</FILTERSQL>" +
				"<FILTERXML FIELDNAME=\"TEXT2\" FILTERVALUE=\"North\"/></FILTER>"), ("sProcessName", ""), ("bIsSaveForm", "false"), ("sTablePrefix", "A"), ("sSelectedBookKey", "LETTERSBOOK"));
			Assert.Equal(new[] { m_Site.DocumentKey }, Column(list, "ITEM_KEY"));
			// A filter of a field alone (no SQL part) likewise.
			list = Call("GetFilteredListItems", "JDOE", ("sFields", "A.ITEM_KEY"), ("sFilter", "<FILTER><FILTERXML FIELDNAME=\"TEXT2\" FILTERVALUE=\"North\"/></FILTER>"),
				("sProcessName", ""), ("bIsSaveForm", "false"), ("sTablePrefix", "A"), ("sSelectedBookKey", "LETTERSBOOK"));
			Assert.Equal(new[] { m_Site.DocumentKey }, Column(list, "ITEM_KEY"));
		}

		/// <summary>A hierarchical book's list with a field's filter holds only the matching letter.</summary>
		[Fact]
		public void TheServerServiceFiltersAHierarchicalBooksList()
		{
			var list = CallSignedIn("GetHierarchicalBookListItems", ("sParentKey", "LETTERSBOOK"), ("bHierarchicalSubBook", "false"),
				("sFilterFields", new XElement(Ns + "sFilterFields", new XElement(Ns + "string", "TEXT2"))), ("sFilterValues", new XElement(Ns + "sFilterValues", new XElement(Ns + "string", "North"))),
				("sSelectFields", "A.ITEM_KEY"), ("sWhereCondition", "A.ITEMTYPE_KEY = 'DOCUMENT'"), ("sProcessName", ""), ("sPrefix", "A."), ("bSaveForm", "false"));
			Assert.Equal(new[] { m_Site.DocumentKey }, Column(list, "ITEM_KEY"));
		}

		/// <summary>An item's XML holds its fields.</summary>
		[Fact]
		public void TheServerServiceAnswersAnItemsXml()
		{
			string sXml = (string)CallSignedIn("GetItemXml", ("sItemKey", m_Site.SecondDocumentKey), ("sItemType", "DOCUMENT"), ("bIncludeChildren", "false"));
			Assert.Equal("Invoice", (string)XElement.Parse(sXml).Element("ITEM").Element("SUBJECT1"));
		}

		/// <summary>A file uploaded in two parts (compressed as the desktop client sends it) is stored whole (read back byte for
		/// byte) and the upload answers true; a scan uploaded to the scan source likewise.</summary>
		[Fact]
		public void TheServerServiceStoresAnUploadedFile()
		{
			string sFile = System.IO.Path.Combine(m_Site.ScanRoot, "upload.txt");
			byte[] abFile = Encoding.UTF8.GetBytes("Dear reader, the reply.");
			System.IO.File.WriteAllBytes(sFile, abFile);
			Assert.True(Dorneno.NortaLia.CompressFile(sFile, sFile + ".dz"));
			byte[] abCompressed = System.IO.File.ReadAllBytes(sFile + ".dz"), abFirst = abCompressed.Take(10).ToArray(), abSecond = abCompressed.Skip(10).ToArray();
			string sTemp = (string)CallSignedIn("StartUpload", ("sItemKey", m_Site.SecondBlobKey));
			Assert.True((bool)Call("UploadFilePart", "JDOE", ("sItemKey", m_Site.SecondBlobKey), ("sFilePath", sTemp), ("btFilePart", Convert.ToBase64String(abFirst)), ("lOffSet", 0)));
			Assert.True((bool)Call("UploadFilePart", "JDOE", ("sItemKey", m_Site.SecondBlobKey), ("sFilePath", sTemp), ("btFilePart", Convert.ToBase64String(abSecond)), ("lOffSet", abFirst.Length)));
			Assert.True((bool)Call("EndUpload", "JDOE", ("sItemKey", m_Site.SecondBlobKey), ("sTempFile", sTemp), ("bCreateVersion", "false")));
			using (App app = m_Site.OpenApp("JDOE"))
			{
				var blob = (Dorneno.GaltaNia.IGaltaNiaBlob)Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(m_Site.SecondBlobKey, app);
				Assert.Equal(abFile, System.IO.File.ReadAllBytes(blob.GetFileName()));
			}
			string sScan = (string)Call("StartUploadScan", "JDOE", ("sUsername", "SCANNER"));
			Assert.True((bool)Call("UploadScanPart", "JDOE", ("sScanBaseName", sScan), ("sLocalFile", "page.tif"), ("btData", Convert.ToBase64String(abFirst))));
			Assert.True((bool)Call("EndUploadScan", "JDOE", ("sScanBaseName", sScan)));
		}

		/// <summary>A file item's extension is set before it holds a file, answered true.</summary>
		[Fact]
		public void TheServerServiceSetsAnExtension()
		{
			Assert.True((bool)CallSignedIn("SetExtension", ("sItemKey", "H67NOFILE"), ("sNewExtension", "pdf")));
			Assert.Equal(".pdf", m_Site.Query("SELECT SUBJECT2 FROM ITEM WHERE ITEM_KEY = 'H67NOFILE'"));
		}

		/// <summary>A letter's addressees (linked as ADDRESSDOC1, the letter the child) are its related addresses.</summary>
		[Fact]
		public void TheServerServiceListsADocumentsAddressees()
		{
			Assert.Equal(new[] { "Acme", "Globex" }, Column(CallSignedIn("GetRelatedItems", ("sMainItemKey", m_Site.DocumentKey), ("sRelatedItemType", "ADDRESS")), "COMPANY"));
		}

		/// <summary>The personal settings are read back as stored (check in by default: 2).</summary>
		[Fact]
		public void TheServerServiceAnswersThePersonalSettings()
		{
			using (App app = m_Site.OpenApp("JDOE"))
				app.User.SetUserVar("CHECKINBYDEFAULT", "2");
			Assert.Equal("2", (string)XElement.Parse((string)CallSignedIn("GetUpdatedPersonalSettings")).Element("CheckInByDefault"));
		}

		/// <summary>A case's documents (FOLDERDOC1) are listed.</summary>
		[Fact]
		public void TheServerServiceListsACasesDocuments()
		{
			string sDocuments = CallSignedIn("GetFolderBlobItems", ("sItemKey", m_Site.CaseKey), ("sProcessName", "")).ToString();
			Assert.Contains(m_Site.DocumentKey, sDocuments);
			Assert.Contains(m_Site.SecondDocumentKey, sDocuments);
		}

		/// <summary>A file's document is given a barcode, stored with the document and read again.</summary>
		[Fact]
		public void TheServerServiceStoresAndReadsABarcode()
		{
			string sBarcode = (string)CallSignedIn("GetBarcode", ("sItemKey", m_Site.BlobKey));
			Assert.False(string.IsNullOrEmpty(sBarcode));
			Assert.Equal(sBarcode, m_Site.Query("SELECT BARCODE FROM ITEM WHERE ITEM_KEY = '" + m_Site.DocumentKey + "'"));
			Assert.Equal(sBarcode, (string)Call("GetBarcode", "JDOE", ("sItemKey", m_Site.BlobKey)));
		}

		/// <summary>An item type's image is the site's images/b_&lt;type&gt;.png, which the site also serves as a page asks for it;
		/// a type without one has none.</summary>
		[Fact]
		public void TheServerServiceAnswersAnItemTypesImage()
		{
			string sImage = (string)CallSignedIn("GetItemTypeImageAsBytes", ("sItemType", "DOCUMENT"));
			byte[] picture = System.IO.File.ReadAllBytes(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", "011_Dorneno", "images", "b_document.png"));
			Assert.Equal(picture, Convert.FromBase64String(sImage));
			Assert.Equal(picture, m_Site.Send(() => new System.Net.Http.HttpRequestMessage(System.Net.Http.HttpMethod.Get, m_Site.Url + "images/b_document.png")).Content.ReadAsByteArrayAsync().Result);
			Assert.True(string.IsNullOrEmpty((string)Call("GetItemTypeImageAsBytes", "JDOE", ("sItemType", "NOSUCHTYPE"))));
		}

		/// <summary>The desktop client (its user agent names JoinNow) that has not signed in from this browser is refused, though
		/// it sends the plain 32 digits as its client id and names a DornenoDirect user.</summary>
		[Fact]
		public void TheServerServiceRefusesADesktopClientThatHasNotSignedIn()
		{
			m_sUserAgent = "JoinNow/" + Guid.NewGuid().ToString("N");
			Assert.True(string.IsNullOrEmpty((string)Call("GetDocumentTitle", "JDOE", ("sDocumentId", m_Site.BlobKey))));
		}

		/// <summary>The desktop client's sign-in lets in that user's calls from the same browser and address, not those of
		/// another user named there.</summary>
		[Fact]
		public void TheServerServiceLetsInOnlyTheUserWhoSignedInFromTheDesktopClient()
		{
			m_sUserAgent = "JoinNow/" + Guid.NewGuid().ToString("N");
			Assert.Equal(1, Login(TorraDexSite.Tests.TorraDexSite.Password));
			Assert.StartsWith("Letters\\", (string)Call("GetDocumentTitle", "JDOE", ("sDocumentId", m_Site.BlobKey)));
			Assert.True(string.IsNullOrEmpty((string)Call("GetDocumentTitle", "ASMITH", ("sDocumentId", m_Site.BlobKey))));
		}
	}
}
