/*
 * Holds one WhatsApp message in backing fields with pass-through properties: its message id, body,
 * media address and title, a flag for messages from me, author, time, chat and parent message ids,
 * a type, the sender's name and a source id. It has no conversion methods or checks, so any value,
 * including a null string, is stored as given.
 */
namespace Dorneno.Kcs.SocialMedia.Entities
{
	using System;

	using Dorneno.Kcs.Core.Entities;
	using Dorneno.Kcs.Core.Global;

	[SchemaAttribute(ClassType.AllProperties | ClassType.Change)]
	public class WhatsAppMessage : BaseEntity
	{
		#region Private Members
		private string whatsAppMessageId;
		private string body;
		private string mediaUrl;
		private string mediaTitle;
		/// <summary>
		/// Defaults to false when never set, so a message counts as not from me unless a caller
		/// sets it.
		/// </summary>
		private bool fromMe;
		private string author;
		/// <summary>
		/// This is non-nullable, so an unset time reads as DateTime.MinValue rather than null.
		/// </summary>
		private DateTime time;
		private string chatId;
		private string parentMessageId;
		private string type;
		private string senderName;
		private string sourceId;
		#endregion

		#region Public Properties

		public virtual string WhatsAppMessageId
		{
			get { return this.whatsAppMessageId; }
			set { this.whatsAppMessageId = value; }
		}
		public virtual string Body
		{
			get { return this.body; }
			set { this.body = value; }
		}
		public virtual string MediaUrl
		{
			get { return this.mediaUrl; }
			set { this.mediaUrl = value; }
		}
		public virtual string MediaTitle
		{
			get { return this.mediaTitle; }
			set { this.mediaTitle = value; }
		}
		public virtual bool FromMe
		{
			get { return this.fromMe; }
			set { this.fromMe = value; }
		}
		public virtual string Author
		{
			get { return this.author; }
			set { this.author = value; }
		}
		public virtual DateTime Time
		{
			get { return this.time; }
			set { this.time = value; }
		}
		public virtual string ChatId
		{
			get { return this.chatId; }
			set { this.chatId = value; }
		}
		public virtual string ParentMessageId
		{
			get { return this.parentMessageId; }
			set { this.parentMessageId = value; }
		}
		public virtual string Type
		{
			get { return this.type; }
			set { this.type = value; }
		}
		public virtual string SenderName
		{
			get { return this.senderName; }
			set { this.senderName = value; }
		}
		public virtual string SourceId
		{
			get { return this.sourceId; }
			set { this.sourceId = value; }
		}
		#endregion
	}
}
