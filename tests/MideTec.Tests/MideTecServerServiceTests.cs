using System;
using System.Linq;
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
		/// the ITEMFIELD rows of the profile, in a DataSet.</summary>
		[Fact]
		public void TheServerServiceReadsAProfilesFields()
		{
			Assert.Equal(1, Login(TorraDexSite.Tests.TorraDexSite.Password));
			Func<XElement, string[]> fields = r => Rows(r).Select(e => (string)e.Element("FIELD")).OrderBy(s => s).ToArray();
			Assert.Equal(new[] { "SUBJECT1", "TEXT2" }, fields(Call("GetItemProfileByKey", "JDOE", ("sItemProfileKey", "PLETTER"), ("bListView", "false"), ("bFormView", "true"))));
			Assert.Equal(new[] { "SUBJECT1", "TEXT2" }, fields(Call("GetItemProfile", "JDOE", ("sDocumentBookKey", "LETTERSBOOK"), ("bListView", "false"), ("bFormView", "true"))));
		}
	}
}
