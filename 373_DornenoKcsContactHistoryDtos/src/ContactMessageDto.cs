/*
 * One message in a contact's conversation, with its text, timestamp, replying side and user id.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;

namespace Dorneno.Kcs.ContactHistory.Dtos
{
	public class ContactMessageDto
	{
		public string Id { get; set; } = null;
		public string Message { get; set; } = null;
		public DateTime OnDateTime { get; set; }

		/// <summary>
		/// Json.NET writes this as the member name, such as "Handler", not as a number.
		/// </summary>
		[JsonConverter(typeof(StringEnumConverter))]
		public ReplyBy ReplyBy { get; set; }

		public string UserId { get; set; } = null;
	}
}
