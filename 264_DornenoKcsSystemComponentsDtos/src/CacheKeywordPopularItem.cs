/*
 * Holds a popular keyword item as auto-properties with its own Id, without deriving from BaseDto.
 */
using Dorneno.Kcs.Core.Global;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;
namespace Dorneno.Kcs.SystemComponents.Dtos
{
	[Schema(ClassType.Dto)]
	[Serializable]
	public class CacheKeywordPopularItem
	{
		public String Id { get; set; }
		public String Keyword { get; set; }
		public String EntityId { get; set; }
		public String EntitySource { get; set; }
		public String DisplayName { get; set; }
		/// <summary>
		/// Newtonsoft writes ContentType as its enum member name instead of its number.
		/// </summary>
		[JsonConverter(typeof(StringEnumConverter))]
		public EntityFqdn ContentType { get; set; }
		public String CreatedBy { get; set; }
		public DateTime CreatedDate { get; set; }
		/// <summary>
		/// An int, so counts past Int32.MaxValue cannot be held.
		/// </summary>
		public Int32 Count { get; set; }
	}
}
