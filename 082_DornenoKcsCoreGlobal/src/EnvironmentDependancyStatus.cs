namespace Dorneno.Kcs.Core.Global
{
	/// <summary>
	/// Three states: False, True, and TrueAndSet, which is True plus a value having been set.
	/// </summary>
	public enum EnvironmentDependancyStatus
	{		
			False,
			True,
			TrueAndSet,
			No = False,
			NotRequired = False,
			Recommended = True,
			NONE = False,
			None = False
	}
}
