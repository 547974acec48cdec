/*
 * Marks an entity as a user's favourite, with its id, type, source, title, creator and creation
 * time.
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
	public class FavouriteDto
	{
		#region Public Variables
		public string Id;
		public string EntityId;
		/// <summary>
		/// StringEnumConverter writes EntityType by name in JSON.
		/// </summary>
		[JsonConverter(typeof(StringEnumConverter))]
		public EntityFqdn EntityType;
		public string EntitySource;
		public string EntityTitle;
		public string CreatedBy;
		/// <summary>
		/// Defaults to DateTime.MinValue if never set.
		/// </summary>
		public DateTime CreatedOn;
		#endregion Public Variables
	}
}
