// When the web client's lists use the external search engine (the settings USECONNECTSEARCH and
// CONNECTUSESEARCHINRELATEDITEMQUERIES: No, Always, OnlyWithFilter or OnlyForMainFolder; No by default), which the
// object model (304) asks and the first commit declares nowhere; and the parts whose extra logging is switched on.
using System;

namespace Dorneno.DornenoApp
{
	public partial class Config
	{
		public enum UseSearchConnect { No, Always, OnlyWithFilter, OnlyForMainFolder }

		/// <summary>Parts whose extra logging can be switched on (the setting LOGFEATURE_&lt;NAME&gt;; off by default).</summary>
		public enum FeatureLog { Connect, Elastic }

		public bool LogFeature(FeatureLog eFeature)
		{
			return B("LOGFEATURE_" + eFeature.ToString().ToUpperInvariant());
		}

		/// <summary>True when the web client's lists search through the external search engine (the setting USECONNECTSEARCH).</summary>
		public bool UseConnectSearch { get { return B("USECONNECTSEARCH"); } }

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
