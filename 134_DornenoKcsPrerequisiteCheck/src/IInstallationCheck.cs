using System.Collections.Generic;

namespace Dorneno.Kcs.PrerequisiteCheck
{
	/// <summary>
	/// A check that is run before installation
	/// </summary>
	interface IInstallationCheck
	{
		/// <summary>
		/// Shared dictionary, the same instance for every check; keys are form element names.
		/// </summary>
		Dictionary<string, string> Settings { get; set; }

		/// <summary>
		/// Implementations catch their own errors and set Details, since Main has no try around
		/// calls.
		/// </summary>
		InstallationCheckresult Check();
	}
}
