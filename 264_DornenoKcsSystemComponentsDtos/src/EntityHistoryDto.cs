/*
 * Records one action on an object, who performed it, when it happened, and the old and new values.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;
namespace Dorneno.Kcs.SystemComponents.Dtos
{
	#region Enums
	/// <summary>
	/// Values run from Unknown = 0 upward, so StateChanged = 7; Unknown is the default when Action
	/// is never set.
	/// </summary>
	public enum EntityHistoryAction
	{
		Unknown,
		EntityCreated,
		EntityUpdated,
		EntityDeleted,
		EntityFieldUpdated,
		SendByEmail,
		HandlerChanged,
		StateChanged,
		EntityLinkAdded,
		EntityLinkRemoved,
		EntityAccessed,
		EntityPrinted
	}
	#endregion Enums

	#region Models
	public class EntityHistoryDto
	{
		#region Constructors
		public EntityHistoryDto()
		{
			// A new Guid string has 36 characters with four hyphens, so removing them leaves a
			// 32-character hex id.
			Id = Guid.NewGuid().ToString().Replace("-", "");
			// Local time from DateTime.Now, not UTC.
			OnDateTime = DateTime.Now;
		}
		#endregion Constructors

		#region Properties
		public string Id { get; set; }
		public string ObjectSource { get; set; }
		public string ObjectType { get; set; }
		public string ObjectId { get; set; }
		public DateTime OnDateTime { get; set; }
		public string UserId { get; set; }

		/// <summary>
		/// Serialized as the member name, such as "StateChanged", rather than 7.
		/// </summary>
		[JsonConverter(typeof(StringEnumConverter))]
		public EntityHistoryAction Action { get; set; }

		/// <summary>
		/// StateName for StateChanged, PropertyName for EntityUpdated
		/// </summary>
		public string FieldName { get; set; }
		public string CurrentValue { get; set; }
		public string CurrentDisplayValue { get; set; }
		public string PreviousValue { get; set; }
		public string PreviousDisplayValue { get; set; }
		/// <summary>
		/// For "SendByEmail" action
		/// </summary>
		public string EmailAddress { get; set; }
		#endregion Properties
	}
	#endregion Models
}
