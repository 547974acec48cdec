namespace Dorneno.Kcs.PrerequisiteCheck
{
	/// <summary>
	/// Result of a single installation check
	/// </summary>
	public class InstallationCheckresult
	{
		/// <summary>
		/// The report draws Details only when this is false.
		/// </summary>
		public bool Success { get; set; }

		/// <summary>
		/// Skipped results are left out of the report.
		/// </summary>
		public bool Skipped { get; set; }

		public string Details { get; set; }

		public string CheckName { get; set; }

		public string CheckDescription { get; set; }
	}
}
