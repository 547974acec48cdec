/*
 * Stores one message in a contact's history: its text, the ids of the message, its user, its
 * contact and its parent comment, its time, who replied, a media type and media references. The
 * entity keeps the media references as a single '|'-separated string in MediaData, while the DTO
 * keeps them as the list MediaList. ToDto splits that string into the list, and FromDto joins the
 * list back into a string. The other copied values pass through unchanged, and the list overloads
 * map each element through the single-item converters.
 */
namespace Dorneno.Kcs.SocialMedia.Entities
{
	using Dorneno.Kcs.Core.Entities;
	using System;
	using System.Collections.Generic;
	using Dorneno.Kcs.Core.Global;
	using System.Linq;
	using Dorneno.Kcs.SocialMedia.Dtos;

	[SchemaAttribute(ClassType.AllProperties)]
	public class SocialMediaContactHistory : BaseEntity
	{
		#region Private Members
		private string socialMediaContactId;
		private string message;
		private string messageId;
		private string userId;
		private string userName;
		private DateTime messageDateTime;
		private SocialMediaReplyBy replyBy;
		private bool isReplyBySystem;
		private MessageMediaType mediaType;
		/// <summary>
		/// Holds zero or more media entries joined by '|'. An entry that itself contains '|' comes
		/// back as two entries after a ToDto and FromDto round trip.
		/// </summary>
		private string mediaData;
		private string parentCommentId;
		#endregion

		#region Public Properties

		public virtual string SocialMediaContactId
		{
			get { return this.socialMediaContactId; }
			set { this.socialMediaContactId = value; }
		}

		public virtual string Message
		{
			get { return this.message; }
			set { this.message = value; }
		}

		public virtual string MessageId
		{
			get { return this.messageId; }
			set { this.messageId = value; }
		}

		public virtual string UserId
		{
			get { return this.userId; }
			set { this.userId = value; }
		}

		public virtual string UserName
		{
			get { return this.userName; }
			set { this.userName = value; }
		}

		public virtual DateTime MessageDateTime
		{
			get { return this.messageDateTime; }
			set { this.messageDateTime = value; }
		}

		public virtual SocialMediaReplyBy ReplyBy
		{
			get { return this.replyBy; }
			set { this.replyBy = value; }
		}
		public virtual bool IsReplyBySystem
		{
			get { return this.isReplyBySystem; }
			set { this.isReplyBySystem = value; }
		}
		public virtual MessageMediaType MediaType
		{
			get { return this.mediaType; }
			set { this.mediaType = value; }
		}

		public virtual string MediaData
		{
			get { return this.mediaData; }
			set { this.mediaData = value; }
		}

		public virtual string ParentCommentId
		{
			get { return this.parentCommentId; }
			set { this.parentCommentId = value; }
		}

		#endregion

		#region Public Static Conversion Functions

		/// <summary>
		/// A null entity gives null. Otherwise the method copies the stored values and expands
		/// MediaData into the DTO's MediaList.
		/// </summary>
		public static SocialMediaContactHistoryDto ToDto(SocialMediaContactHistory socialMediaContactHistory)
		{
			SocialMediaContactHistoryDto socialMediaContactHistoryDto = null;
			if (socialMediaContactHistory != null)
			{
				socialMediaContactHistoryDto = new SocialMediaContactHistoryDto();
				socialMediaContactHistoryDto.Id = socialMediaContactHistory.Id;
				socialMediaContactHistoryDto.SocialMediaContactId = socialMediaContactHistory.SocialMediaContactId;
				socialMediaContactHistoryDto.Message = socialMediaContactHistory.Message;
				socialMediaContactHistoryDto.MediaType = socialMediaContactHistory.MediaType;
				// A null or empty MediaData leaves MediaList at the value a new DTO starts with.
				// Otherwise "a.jpg|b.png" becomes the two-item list a.jpg, b.png, and "a||b" gives
				// three items with an empty one in the middle.
				if (!String.IsNullOrEmpty(socialMediaContactHistory.MediaData))
				{
					socialMediaContactHistoryDto.MediaList = socialMediaContactHistory.MediaData.Split('|').ToList();
				}
				socialMediaContactHistoryDto.MessageId = socialMediaContactHistory.MessageId;
				socialMediaContactHistoryDto.UserId = socialMediaContactHistory.UserId;
				socialMediaContactHistoryDto.UserName = socialMediaContactHistory.UserName;
				socialMediaContactHistoryDto.MessageDateTime = socialMediaContactHistory.MessageDateTime;
				socialMediaContactHistoryDto.ReplyBy = socialMediaContactHistory.ReplyBy;
				socialMediaContactHistoryDto.ParentCommentId = socialMediaContactHistory.ParentCommentId;
			}
			return socialMediaContactHistoryDto;
		}

		/// <summary>
		/// A null list gives null. Otherwise each element is converted in order, and null elements
		/// become null entries.
		/// </summary>
		public static List<SocialMediaContactHistoryDto> ToDto(IList<SocialMediaContactHistory> socialMediaContactHistoryList)
		{
			if (socialMediaContactHistoryList == null)
			{
				return null;
			}
			return socialMediaContactHistoryList.Select(ToDto).ToList();
		}

		/// <summary>
		/// A null DTO gives null. Otherwise the method copies back the same values ToDto writes and
		/// joins the media list into one string.
		/// </summary>
		public static SocialMediaContactHistory FromDto(SocialMediaContactHistoryDto socialMediaContactHistoryDto)
		{
			SocialMediaContactHistory socialMediaContactHistory = null;
			if (socialMediaContactHistoryDto != null)
			{
				socialMediaContactHistory = new SocialMediaContactHistory();
				socialMediaContactHistory.Id = socialMediaContactHistoryDto.Id;
				socialMediaContactHistory.SocialMediaContactId = socialMediaContactHistoryDto.SocialMediaContactId;
				socialMediaContactHistory.Message = socialMediaContactHistoryDto.Message;
				socialMediaContactHistory.MediaType = socialMediaContactHistoryDto.MediaType;
				// An empty list is treated like a null one and leaves MediaData unset, so both
				// cases map back to the same entity state. A list of a.jpg and b.png becomes
				// "a.jpg|b.png".
				if (socialMediaContactHistoryDto.MediaList != null && socialMediaContactHistoryDto.MediaList.Any())
				{
					socialMediaContactHistory.MediaData = string.Join("|", socialMediaContactHistoryDto.MediaList);
				}
				socialMediaContactHistory.MessageId = socialMediaContactHistoryDto.MessageId;
				socialMediaContactHistory.UserId = socialMediaContactHistoryDto.UserId;
				socialMediaContactHistory.UserName = socialMediaContactHistoryDto.UserName;
				socialMediaContactHistory.MessageDateTime = socialMediaContactHistoryDto.MessageDateTime;
				socialMediaContactHistory.ReplyBy = socialMediaContactHistoryDto.ReplyBy;
				socialMediaContactHistory.ParentCommentId = socialMediaContactHistoryDto.ParentCommentId;
			}
			return socialMediaContactHistory;
		}

		/// <summary>
		/// Mirrors the list ToDto: a null list gives null, and each element goes through the
		/// single-item FromDto.
		/// </summary>
		public static List<SocialMediaContactHistory> FromDto(IList<SocialMediaContactHistoryDto> socialMediaContactHistoryDtoList)
		{
			if (socialMediaContactHistoryDtoList == null)
			{
				return null;
			}
			return socialMediaContactHistoryDtoList.Select(FromDto).ToList();
		}

		#endregion
	}
}
