// The MideTec site's (011) shorter call of the date format.
namespace Dorneno.EvdaBex
{
	public partial class DornenoDate
	{
		/// <summary>The date in the language's short form.</summary>
		public static string DateFormat(System.DateTime dt, bool bUseTime, bool bUseSeconds, string sLanguage)
		{
			return DateFormat(dt, bUseTime, bUseSeconds, sLanguage, false);
		}
	}
}
