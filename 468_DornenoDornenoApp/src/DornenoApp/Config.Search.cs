// When the web client's related-item lists use the external search engine (the setting
// CONNECTUSESEARCHINRELATEDITEMQUERIES: No, Always, OnlyWithFilter or OnlyForMainFolder; No by default), which the
// object model (304) asks and the first commit declares nowhere.
using System;

namespace Dorneno.DornenoApp
{
	public partial class Config
	{
		public enum UseSearchConnect { No, Always, OnlyWithFilter, OnlyForMainFolder }

		public UseSearchConnect ConnectUseSearchInRelatedItemQueries
		{
			get
			{
				UseSearchConnect e;
				return Enum.TryParse(S("CONNECTUSESEARCHINRELATEDITEMQUERIES"), true, out e) ? e : UseSearchConnect.No;
			}
		}
	}
}
