/*
 * Holds one link record that ties a source item, given by a SocialMediaType and an id, to a target
 * described by a type, an id, a source and a detail string, and records who created the link and
 * when. The static converters copy each of these values, plus the inherited Id, field by field
 * between the entity and LinkSocialMediaDto. The list overloads pass each element, in order,
 * through the single-item converters. A null input gives a null output for both single items and
 * lists.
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
    public class LinkSocialMedia : BaseEntity
    {
        #region Private Members

        /// <summary>
        /// The source side is stored as the enum. Every target-side value is a plain string, so
        /// SocialMediaType does not limit the target's kind.
        /// </summary>
        private SocialMediaType sourceType;
        private string sourceId;
        private string targetType;
        private string targetId;
        private string targetDetail;
        private string targetSource;
        private DateTime createdOn;
        /// <summary>
        /// Holds the creator's identifier, which the DTO carries under the name CreatedById.
        /// </summary>
        private string createdBy;
        #endregion

        #region Public Properties

        public virtual string TargetDetail
        {
            get { return this.targetDetail; }
            set { this.targetDetail = value; }
        }
        public virtual string TargetId
        {
            get { return this.targetId; }
            set { this.targetId = value; }
        }
        public virtual string CreatedBy
        {
            get { return this.createdBy; }
            set { this.createdBy = value; }
        }
        public virtual string SourceId
        {
            get { return this.sourceId; }
            set { this.sourceId = value; }
        }
        public virtual string TargetType
        {
            get { return this.targetType; }
            set { this.targetType = value; }
        }
        public virtual string TargetSource
        {
            get { return this.targetSource; }
            set { this.targetSource = value; }
        }
        public virtual DateTime CreatedOn
        {
            get { return this.createdOn; }
            set { this.createdOn = value; }
        }

        public virtual SocialMediaType SourceType
        {
            get { return this.sourceType; }
            set { this.sourceType = value; }
        }
        #endregion

        #region Public Static Conversion Functions

        /// <summary>
        /// Returns null for a null entity rather than throwing, so callers must check the result.
        /// Otherwise it fills a new DTO from the entity's values.
        /// </summary>
        public static LinkSocialMediaDto ToDto(LinkSocialMedia linkSocialMedia)
        {
            LinkSocialMediaDto linkSocialMediaDto = null;
            if (linkSocialMedia != null)
            {
                linkSocialMediaDto = new LinkSocialMediaDto()
                {
                    Id = linkSocialMedia.Id,
                    SourceId = linkSocialMedia.SourceId,
                    SourceType = linkSocialMedia.SourceType,
                    TargetType = linkSocialMedia.TargetType,
                    TargetId = linkSocialMedia.TargetId,
                    TargetSource = linkSocialMedia.TargetSource,
                    TargetDetail = linkSocialMedia.TargetDetail,
                    CreatedOn = linkSocialMedia.CreatedOn,
                    CreatedById = linkSocialMedia.CreatedBy,
                };
            }
            return linkSocialMediaDto;
        }

        /// <summary>
        /// Mirrors ToDto: a null DTO gives null, and the DTO's CreatedById lands in CreatedBy here.
        /// </summary>
        public static LinkSocialMedia FromDto(LinkSocialMediaDto linkSocialMediaDto)
        {
            LinkSocialMedia linkSocialMedia = null;
            if (linkSocialMediaDto != null)
            {
                linkSocialMedia = new LinkSocialMedia()
                {
                    Id = linkSocialMediaDto.Id,
                    SourceId = linkSocialMediaDto.SourceId,
                    SourceType = linkSocialMediaDto.SourceType,
                    TargetType = linkSocialMediaDto.TargetType,
                    TargetId = linkSocialMediaDto.TargetId,
                    TargetSource = linkSocialMediaDto.TargetSource,
                    TargetDetail = linkSocialMediaDto.TargetDetail,
                    CreatedOn = linkSocialMediaDto.CreatedOn,
                    CreatedBy = linkSocialMediaDto.CreatedById
                };
            }
            return linkSocialMedia;
        }

        /// <summary>
        /// Passes each element through the single-item FromDto, so count and order are kept and a
        /// null element becomes a null entry rather than being dropped. An empty list gives an
        /// empty list, and a null list gives null rather than an empty list.
        /// </summary>
        public static List<LinkSocialMedia> FromDto(IList<LinkSocialMediaDto> linkSocialMediaDtoList)
        {
            if (linkSocialMediaDtoList == null)
            {
                return null;
            }
            return linkSocialMediaDtoList.Select(FromDto).ToList();
        }

        /// <summary>
        /// Has the same shape as the list FromDto: order and count are kept, null elements map to
        /// null entries, and a null list returns null.
        /// </summary>
        public static List<LinkSocialMediaDto> ToDto(IList<LinkSocialMedia> linkSocialMediaList)
        {
            if (linkSocialMediaList == null)
            {
                return null;
            }
            return linkSocialMediaList.Select(ToDto).ToList();
        }
        #endregion
    }
}
