// The postal code lookup the edit forms and the DDC service call (319), written from its callers. It is a licensed
// module (POSTALCODELICENSEISNOTENABLED when it is not on): Config.PostCodeEnabled asks the licence, which refuses here,
// so the sites never reach the lookup; with no postal code database shipped, the lookup finds nothing.
namespace Dorneno.DornenoApp
{
	public class PostCode
	{
		private readonly App m_App;

		public PostCode(App app)
		{
			m_App = app;
		}

		/// <summary>The postal code in the range for the house number; empty: none found.</summary>
		public string FindPostalCode(string sMinCode, string sMaxCode, long lHouseNum, string sHouseNum)
		{
			return string.Empty;
		}

		/// <summary>The address of the postal code and house number; empty: none found.</summary>
		public string FindPostalCode(string sPostalCode, string sMailAddress)
		{
			return string.Empty;
		}
	}

	public partial class Config
	{
		/// <summary>The postal code lookup is on: it needs the licence (and the setting POSTCODEENABLED).</summary>
		public bool PostCodeEnabled()
		{
			return License.CheckLicense() && B("POSTCODEENABLED");
		}
	}
}
