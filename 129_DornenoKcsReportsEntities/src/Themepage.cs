/*
 * Models a theme page entry with its key and detail text, plus a user id, an integer count and a
 * nullable last-viewed time. It also carries the inherited Id and ObjectSource. ThemepageDto
 * conversion runs both ways. The single-item methods copy every field onto a newly created object,
 * and the list methods call them per element in order. A null item or list returns null instead of
 * an empty result.
 */
using System;
using System.Collections.Generic;
using Dorneno.Kcs.Core.Entities;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Reports.Dtos;

namespace Dorneno.Kcs.Reports.Entities
{
    [Schema(ClassType.Entity)]
    public class Themepage : BaseEntity
    {
        #region Private declarations
        private string themepageId;
        private string detail;
        private string userId;
        /// <summary>
        /// Defaults to 0 when a Themepage is created directly; the converters pass it through
        /// unchanged in both directions.
        /// </summary>
        private int count;
        /// <summary>
        /// Kept nullable so a missing view time remains null rather than becoming a default
        /// DateTime.
        /// </summary>
        private DateTime? viewedDate;
        #endregion

        #region Public properties
        
        public virtual string ThemepageId
        {
            get { return themepageId; }
            set { themepageId = value; }
        }

        public virtual string Detail
        {
            get { return detail; }
            set { detail = value; }
        }

        public virtual string UserId
        {
            get { return userId; }
            set { userId = value; }
        }

        public virtual int Count
        {
            get { return count; }
            set { count = value; }
        }

        public virtual DateTime? ViewedDate
        {
            get { return viewedDate; }
            set { viewedDate = value; }
        }
        #endregion

        #region DTO conversion
        /// <summary>
        /// Returns a strong typed Dto after conversion from Entity
        /// </summary>
        public static ThemepageDto ToDto(Themepage theme)
        {
            ThemepageDto dto = null;
            // A null theme returns a null DTO; no placeholder object is made.
            if (theme != null)
            {
                dto = new ThemepageDto();
                dto.Id = theme.Id;
                dto.ThemepageId = theme.ThemepageId;
                dto.Detail = theme.Detail;
                // ObjectSource and Id come from the base class and are copied so the DTO can be
                // turned back into an entity with the same identity.
                dto.ObjectSource = theme.ObjectSource;
                dto.Count = theme.Count;
                dto.UserId = theme.UserId;
                dto.ViewedDate = theme.ViewedDate;
            }
            return dto;
        }

        /// <summary>
        /// Returns a list of strong typed Dtos after conversion from Entity list
        /// </summary>
        public static List<ThemepageDto> ToDto(IList<Themepage> themeList)
        {
            List<ThemepageDto> dto = null;
            if (themeList != null)
            {
                // A null list returns null, but an empty list returns a new empty list, so callers
                // can tell the two apart.
                dto = new List<ThemepageDto>();
                foreach (Themepage theme in themeList)
                {
                    // The element-type overload runs for each item, so nulls inside the list
                    // become null entries and positions stay aligned with the input.
                    dto.Add(Themepage.ToDto(theme));
                }
            }
            return dto;
        }

        /// <summary>
        /// Returns a strong typed Entity after conversion from Dto
        /// </summary>
        public static Themepage FromDto(ThemepageDto themeDto)
        {
            Themepage e = null;
            if (themeDto != null)
            {
                // A new Themepage is built from the DTO's values on every call, so
                // FromDto(ToDto(t)) is an equal-valued copy, not t.
                e = new Themepage();
                e.Id = themeDto.Id;
                e.ThemepageId = themeDto.ThemepageId;
                e.Detail = themeDto.Detail;
                e.ObjectSource = themeDto.ObjectSource;
                e.Count = themeDto.Count;
                e.UserId = themeDto.UserId;
                e.ViewedDate = themeDto.ViewedDate;
            }
            return e;
        }

        /// <summary>
        /// Returns a list of strong typed Entities after conversion from Dto list
        /// </summary>
        public static List<Themepage> FromDto(IList<ThemepageDto> themepageDtoList)
        {
            List<Themepage> e = null;
            if (themepageDtoList != null)
            {
                // Entries are added in input order, one per DTO including nulls, so the result
                // length equals the input length.
                e = new List<Themepage>();
                foreach (ThemepageDto themepageDto in themepageDtoList)
                {
                    e.Add(Themepage.FromDto(themepageDto));
                }
            }
            return e;
        }
        #endregion
    }
}
