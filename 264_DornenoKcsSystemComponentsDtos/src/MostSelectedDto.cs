/*
 * Defines the three scopes for most-selected lists and an item holding a display string, a link, a
 * source, an entity type and hits.
 */
using Dorneno.Kcs.Core.Global;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;
namespace Dorneno.Kcs.SystemComponents.Dtos
{
	#region Enum
	public enum MostSelectedType
	{
		/// <summary>
		/// ByMe is 0 and is the default value.
		/// </summary>
		ByMe,
		ByRole,
		ByEveryone
	}
	#endregion Enum

	#region Most Selected Dto
	/// <summary>
	/// Most Selected Dto
	/// </summary>
	[Schema(ClassType.Dto)]
	[Serializable]
	public class MostSelectedDto
	{
		public string Id;
		public string StringRepresentation;
		public string Link;
		public string ObjectSource;

		/// <summary>
		/// Written in JSON as the enum member name.
		/// </summary>
		[JsonConverter(typeof(StringEnumConverter))]
		public EntityFqdn RelatedEntityFqdn;

		public int Hits;
	}
	#endregion Most Selected Dto
}
