/*
 * Holds a popular keyword item as public fields on a BaseDto, with keyword, entity details and a
 * count.
 */
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;
namespace Dorneno.Kcs.SystemComponents.Dtos
{
	[Schema(ClassType.Dto)]
	[Serializable]
	public class KeywordPopularItemDto : BaseDto
	{
		#region Properties
		public String Keyword;
		public String EntityId;
		public String EntitySource;
		public String DisplayName;
		/// <summary>
		/// Serialized as the enum member name.
		/// </summary>
		[JsonConverter(typeof(StringEnumConverter))]
		public EntityFqdn ContentType;
		public String CreatedBy;
		public DateTime CreatedDate;
		public Int32 Count;
		#endregion
	}
}
