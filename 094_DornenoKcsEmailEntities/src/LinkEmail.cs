/*
 * Maps the LinkEmail entity to and from LinkEmailDto, one object at a time or as lists. The
 * single-object methods copy Id plus the seven link fields through object initializers. The list
 * methods project each element through the single-object overload with LINQ. A null argument
 * returns null, and a null element inside a list maps to a null entry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Entities;
using Dorneno.Kcs.Email.Dtos;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Email.Entities
{
    [Schema(ClassType.Entity)]
    public class LinkEmail : BaseEntity
    {
        public virtual string TargetDetail { get; set; }
        public virtual string TargetId { get; set; }
        public virtual string CreatedBy { get; set; }
        public virtual string SourceId { get; set; }
        public virtual string TargetType { get; set; }
        public virtual string TargetSource { get; set; }
        public virtual DateTime CreatedOn { get; set; }

        /// <summary>
        /// The entity's CreatedBy goes to the DTO's CreatedById, the only field whose name differs
        /// between the two types. Renaming either side means editing this method and FromDto
        /// together.
        /// </summary>
        public static LinkEmailDto ToDto(LinkEmail linkEmail)
        {
            LinkEmailDto linkEmailDto = null;
            if (linkEmail != null)
            {
                linkEmailDto = new LinkEmailDto
                {
                    Id = linkEmail.Id,
                    SourceId = linkEmail.SourceId,
                    TargetType = linkEmail.TargetType,
                    TargetId = linkEmail.TargetId,
                    TargetSource = linkEmail.TargetSource,
                    TargetDetail = linkEmail.TargetDetail,
                    CreatedOn = linkEmail.CreatedOn,
                    CreatedById = linkEmail.CreatedBy
                };
            }
            return linkEmailDto;
        }
        
        public static LinkEmail FromDto(LinkEmailDto linkEmailDto)
        {
            LinkEmail linkEmail = null;
            if (linkEmailDto != null)
            {
                linkEmail = new LinkEmail
                {
                    Id = linkEmailDto.Id,
                    SourceId = linkEmailDto.SourceId,
                    TargetType = linkEmailDto.TargetType,
                    TargetId = linkEmailDto.TargetId,
                    TargetSource = linkEmailDto.TargetSource,
                    TargetDetail = linkEmailDto.TargetDetail,
                    CreatedOn = linkEmailDto.CreatedOn,
                    CreatedBy = linkEmailDto.CreatedById
                };
            }
            return linkEmail;
        }
        
        public static List<LinkEmail> FromDto(IList<LinkEmailDto> linkEmailDtoList)
        {
            // The method group resolves to the single-object FromDto because Select needs a
            // function taking a LinkEmailDto. ToList runs the mapping at once, and the
            // null-conditional operator returns null for a null list instead of throwing.
            return linkEmailDtoList?.Select(LinkEmail.FromDto).ToList();
        }
        
        public static List<LinkEmailDto> ToDto(IList<LinkEmail> linkEmailList)
        {
            // Same projection in the other direction; an empty list maps to an empty list and the
            // order of elements is kept.
            return linkEmailList?.Select(LinkEmail.ToDto).ToList();
        }
    }
}
