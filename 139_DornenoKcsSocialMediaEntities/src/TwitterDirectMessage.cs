/*
 * Holds one Twitter direct message as plain auto-properties: its id, type, creation time, sender
 * and recipient ids, text, source app id, a cursor string, a screen name and an image address. It
 * has no conversion methods and no logic of its own.
 */
namespace Dorneno.Kcs.SocialMedia.Entities
{
	using System;

	using Dorneno.Kcs.Core.Entities;
	using Dorneno.Kcs.Core.Global;

	[SchemaAttribute(ClassType.AllProperties | ClassType.Change)]
	public class TwitterDirectMessage : BaseEntity
	{
		#region Public Properties

        public virtual string TwitterDirectMessageId { get; set; }
        public virtual string Type { get; set; }
        public virtual DateTime CreatedTimeStamp { get; set; }
        public virtual string SenderId { get; set; }
        public virtual string RecipientId { get; set; }
        public virtual string Text { get; set; }
        public virtual string SourceAppId { get; set; }
        public virtual string NextCursor { get; set; }
        public virtual string ScreenName { get; set; }
        public virtual string ImageUrl { get; set; }
		#endregion
	}
}
