// Stand-in for Dorneno.SigningService.Client (the client library of the signing service), which is not served here:
// the settings of the signing provider as the management site's config editor lists and edits them.
using System.Collections.Generic;

namespace Dorneno.SigningService.Client
{
	public enum FieldValueType
	{
		String,
		Boolean,
		Integer,
		Guid
	}

	/// <summary>One setting of the signing provider.</summary>
	public class ProviderSetting
	{
		public string Name { get; set; }
		public string DisplayName { get; set; }
		public string Description { get; set; }
		public FieldValueType ValueType { get; set; }
		public bool ReadOnly { get; set; }
		public bool Visible { get; set; } = true;
		public object Value { get; set; }
	}

	/// <summary>The settings of the signing provider.</summary>
	public class ProviderSettings : List<ProviderSetting>
	{
	}
}
