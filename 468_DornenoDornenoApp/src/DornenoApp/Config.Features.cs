// The engine's switchable features, which the object model (304) and its web parts ask for and the first commit
// declares nowhere: a feature is on when the setting FEATURE_<NAME> (see Config.S) is true; off by default.
using System;
using Dorneno.EvdaBex;

namespace Dorneno.DornenoApp
{
	public enum Feature
	{
		Cascade,
		CaseDocumentsTree,
		EFCoreCompatibility,
		EufSchemaCompetence,
		ORM,
		Orm,
		OrmEnabled,
		RPA,
		SelectableAddressDetails,
		SinglePageApplication,
		SmallGlobalSearchbox,
		TransitionToOrm,
		UseOrm
	}

	public partial class Config
	{
		public bool FeatureEnabled(Feature eFeature)
		{
			return FeatureEnabled(eFeature, null);
		}

		/// <summary>The feature's setting; the second argument is not used for a setting of the whole application.</summary>
		public bool FeatureEnabled(Feature eFeature, string sUnused)
		{
			return B("FEATURE_" + eFeature.ToString().ToUpperInvariant());
		}
	}
}
