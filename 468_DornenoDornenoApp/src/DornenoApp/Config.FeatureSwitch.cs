// The engine's feature switches: a feature is on when its setting FEATURE_<NAME> is (the name in capitals, as the
// switch FEATURE_MULTIFACTORAUTH is written); all are off by default.
using System;

namespace Dorneno.DornenoApp
{
	public enum Feature
	{
		Cascade,
		FilterAdvancedSearch,
		EFCoreCompatibility,
		EufSchemaCompetence,
		FEATURE_MULTIFACTORAUTH,
		ORM,
		Orm,
		OrmEnabled,
		RPA,
		SelectableAddressDetails,
		SinglePageApplication,
		TransitionToOrm,
		UseOrm,
		CaseDocumentsTree,
		SmallGlobalSearchbox
	}

	public partial class Config
	{
		public bool FeatureEnabled(Feature feature)
		{
			string sName = feature.ToString().ToUpperInvariant();
			return B(sName.StartsWith("FEATURE_") ? sName : "FEATURE_" + sName);
		}

		/// <summary>The switch as FeatureEnabled(feature); the context (a user or item the caller asks for) does not change it.</summary>
		public bool FeatureEnabled(Feature feature, string sContext)
		{
			return FeatureEnabled(feature);
		}
	}
}
