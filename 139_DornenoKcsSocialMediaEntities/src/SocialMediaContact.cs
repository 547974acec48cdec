/*
 * Represents one contact with a user over a social media type. It holds message ids, a handler id,
 * the user's id, name, phone number and email address, a private flag, a status, a start date, an
 * optional end date, a memo and a list of history entries. ToDto copies these values and converts
 * the history through SocialMediaContactHistory.ToDto. It then adds two values that exist only on
 * the DTO side: a Facebook picture address on some history entries and an ObjectSource string
 * chosen by Type. FromDto copies the stored values and the history back but derives nothing, so
 * those DTO-only values do not survive a round trip.
 */
namespace Dorneno.Kcs.SocialMedia.Entities
{
	using Dorneno.Kcs.Core.Entities;
	using System;
	using System.Collections.Generic;
	using Dorneno.Kcs.Core.Global;
	using Dorneno.Kcs.SocialMedia.Dtos;
	using Dorneno.Kcs.Core.Dtos;
	using System.Linq;

	[SchemaAttribute(ClassType.AllProperties | ClassType.Change)]
	public class SocialMediaContact : BaseEntity
	{
		#region Private Members
		private string messageId;
		private string messageParentId;
		private SocialMediaType type;
		private string handlerId;
		private string userId;
		private string userMobileNumber;
		private string userEmailAddress;
		private string userName;
		private bool isPrivate;
		private SocialMediaStatus currentStatus;
		private DateTime startDate;
		/// <summary>
		/// This is nullable, unlike StartDate, so an unset end reads as null rather than as a
		/// default DateTime.
		/// </summary>
		private DateTime? endDate;
		private string memo;

		/// <summary>
		/// Backing field for the history list, which stays null until the property getter is first
		/// read.
		/// </summary>
		private IList<SocialMediaContactHistory> socialMediaContactHistoryList;
		#endregion

		#region Public Properties

		public virtual string MessageId
		{
			get { return this.messageId; }
			set { this.messageId = value; }
		}
		public virtual string MessageParentId
		{
			get { return this.messageParentId; }
			set { this.messageParentId = value; }
		}

		public virtual SocialMediaType Type
		{
			get { return this.type; }
			set { this.type = value; }
		}

		public virtual string HandlerId
		{
			get { return this.handlerId; }
			set { this.handlerId = value; }
		}

		public virtual string UserId
		{
			get { return this.userId; }
			set { this.userId = value; }
		}
		public virtual bool IsPrivate
		{
			get { return this.isPrivate; }
			set { this.isPrivate = value; }
		}
		public virtual string UserMobileNumber
		{
			get { return this.userMobileNumber; }
			set { this.userMobileNumber = value; }
		}

		public virtual string UserEmailAddress
		{
			get { return this.userEmailAddress; }
			set { this.userEmailAddress = value; }
		}

		public virtual string UserName
		{
			get { return this.userName; }
			set { this.userName = value; }
		}

		public virtual SocialMediaStatus CurrentStatus
		{
			get { return this.currentStatus; }
			set { this.currentStatus = value; }
		}

		public virtual DateTime StartDate
		{
			get { return this.startDate; }
			set { this.startDate = value; }
		}

		public virtual DateTime? EndDate
		{
			get
			{
				return this.endDate;
			}
			set { this.endDate = value; }
		}
		public virtual string Memo
		{
			get { return this.memo; }
			set { this.memo = value; }
		}
		public virtual IList<SocialMediaContactHistory> SocialMediaContactHistoryList
		{
			// Creates and stores an empty list on first read, so this getter never returns null.
			// Assigning null and then reading again yields a fresh empty list, not the earlier
			// one.
			get { return this.socialMediaContactHistoryList ?? (this.socialMediaContactHistoryList = new List<SocialMediaContactHistory>()); }
			set { this.socialMediaContactHistoryList = value; }
		}

		#endregion

		#region Public Static Conversion Functions

		/// <summary>
		/// Converts an <see cref="SocialMediaContact"/> instance to an <see cref="SocialMediaContactDto"/> instance.
		/// </summary>
		/// <param name="socialMedia">A <see cref="SocialMediaContact"/>.</param>
		/// <returns>An <see cref="SocialMediaContactDto"/>.</returns>
		public static SocialMediaContactDto ToDto(SocialMediaContact socialMedia)
		{
			SocialMediaContactDto socialMediaDto = null;
			if (socialMedia != null)
			{
				socialMediaDto = new SocialMediaContactDto();

				socialMediaDto.Id = socialMedia.Id;
				socialMediaDto.MessageId = socialMedia.MessageId;
				socialMediaDto.MessageParentId = socialMedia.MessageParentId;
				socialMediaDto.Type = socialMedia.Type;
				socialMediaDto.HandlerId = socialMedia.HandlerId;
				socialMediaDto.UserMobileNumber = socialMedia.UserMobileNumber;
				socialMediaDto.UserEmailAddress = socialMedia.UserEmailAddress;
				socialMediaDto.UserName = socialMedia.UserName;
				socialMediaDto.UserId = socialMedia.UserId;
				socialMediaDto.IsPrivate = socialMedia.IsPrivate;
				socialMediaDto.CurrentStatus = socialMedia.CurrentStatus;
				socialMediaDto.StartDate = socialMedia.StartDate;
				socialMediaDto.EndDate = socialMedia.EndDate;
				socialMediaDto.Memo = socialMedia.Memo;

				// Reading the property here makes the getter create an empty history list on the
				// entity if none was set. Converting a contact can therefore leave the source
				// entity holding a new empty list.
				socialMediaDto.SocialMediaContactHistoryList = SocialMediaContactHistory.ToDto(socialMedia.SocialMediaContactHistoryList);
				if(socialMediaDto.SocialMediaContactHistoryList != null && socialMediaDto.SocialMediaContactHistoryList.Any())
				{
					foreach(var socialMediaHistory in socialMediaDto.SocialMediaContactHistoryList)
					{
						// Only entries whose ReplyBy is not Handler get a picture, and only on
						// Facebook contacts. For example, a user-side entry with UserId 123 on a
						// Facebook contact gets a Graph API picture address built from 123.
						// Handler replies, and every entry on other types, keep whatever
						// UserPicture the history conversion left. The picture is set on the DTO
						// entries only, never on the entity's history.
						if(socialMediaHistory.ReplyBy != SocialMediaReplyBy.Handler)
						{
							if(socialMedia.Type == SocialMediaType.Facebook)
							{
								socialMediaHistory.UserPicture = "https://graph.facebook.com/" + $"{socialMediaHistory.UserId}" + "/picture";
							}
						}
					}
				}
				// Sets ObjectSource to a namespace-style string for WhatsApp, Twitter and Facebook
				// only. Because there is no default branch, any other Type leaves ObjectSource at
				// the value a new DTO starts with.
				switch (socialMedia.Type)
				{
					case SocialMediaType.WhatsApp:
						socialMediaDto.ObjectSource = "Dorneno.Kcs.SocialMedia.WhatsApp";
						break;
					case SocialMediaType.Twitter:
						socialMediaDto.ObjectSource = "Dorneno.Kcs.SocialMedia.Twitter";
						break;
					case SocialMediaType.Facebook:
						socialMediaDto.ObjectSource = "Dorneno.Kcs.SocialMedia.Facebook";
						break;
				}
			}
			return socialMediaDto;
		}

		/// <summary>
		/// Converts a generic list of <see cref="SocialMediaContact"/> instances to a generic list of  <see cref="SocialMediaContactDto"/> instances.
		/// </summary>
		/// <param name="socialMediaList">A generic list of <see cref="SocialMediaContact"/> instances.</param>
		/// <returns>A generic list of <see cref="SocialMediaContactDto"/> instances.</returns>
		public static List<SocialMediaContactDto> ToDto(IList<SocialMediaContact> socialMediaList)
		{
			// A null list returns null. Otherwise each element goes through the single-item ToDto,
			// which keeps order and turns null elements into null entries.
			if (socialMediaList == null)
			{
				return null;
			}
			return socialMediaList.Select(ToDto).ToList();
		}

		/// <summary>
		/// Converts an <see cref="SocialMediaContactDto"/> instance to an <see cref="SocialMediaContact"/> instance.
		/// </summary>
		/// <param name="socialMediaContactDto">A <see cref="SocialMediaContactDto"/>.</param>
		/// <returns>An <see cref="SocialMediaContact"/>.</returns>
		public static SocialMediaContact FromDto(SocialMediaContactDto socialMediaContactDto)
		{
			// A null DTO gives null. Otherwise each stored value is copied back, but the DTO's
			// ObjectSource and the history entries' UserPicture have no entity counterpart and are
			// dropped.
			SocialMediaContact socialMedia = null;
			if (socialMediaContactDto != null)
			{
				socialMedia = new SocialMediaContact();
				socialMedia.Id = socialMediaContactDto.Id;
				socialMedia.MessageId = socialMediaContactDto.MessageId;
				socialMedia.MessageParentId = socialMediaContactDto.MessageParentId;
				socialMedia.Type = socialMediaContactDto.Type;
				socialMedia.HandlerId = socialMediaContactDto.HandlerId;
				socialMedia.UserMobileNumber = socialMediaContactDto.UserMobileNumber;
				socialMedia.UserEmailAddress = socialMediaContactDto.UserEmailAddress;
				socialMedia.UserName = socialMediaContactDto.UserName;
				socialMedia.UserId = socialMediaContactDto.UserId;
				socialMedia.IsPrivate = socialMediaContactDto.IsPrivate;
				socialMedia.CurrentStatus = socialMediaContactDto.CurrentStatus;
				socialMedia.StartDate = socialMediaContactDto.StartDate;
				socialMedia.EndDate = socialMediaContactDto.EndDate;
				socialMedia.Memo = socialMediaContactDto.Memo;
				// If the DTO carries no history list, the list FromDto returns null, and the lazy
				// getter turns that into an empty list on its first read.
				socialMedia.SocialMediaContactHistoryList = SocialMediaContactHistory.FromDto(socialMediaContactDto.SocialMediaContactHistoryList);

			}
			return socialMedia;
		}

		/// <summary>
		/// Converts a generic list of <see cref="SocialMediaContactDto"/> instances to a generic list of  <see cref="SocialMediaContact"/> instances.
		/// </summary>
		/// <param name="socialMediaContactDtoList">A generic list of <see cref="SocialMediaContactDto"/> instances.</param>
		/// <returns>A generic list of <see cref="SocialMediaContact"/> instances.</returns>
		public static List<SocialMediaContact> FromDto(IList<SocialMediaContactDto> socialMediaContactDtoList)
		{
			// Uses the same element-by-element mapping as the list ToDto, and a null list returns
			// null.
			if (socialMediaContactDtoList == null)
			{
				return null;
			}
			return socialMediaContactDtoList.Select(FromDto).ToList();
		}
		#endregion
	}
}
