/*
 * Holds one case record's key, detail text and creator plus creation time, on top of the Id and
 * ObjectSource it inherits, and maps it both ways to CaseEntityDto. The single-item ToDto and
 * FromDto copy each field onto a newly created object. The list overloads call them once per
 * element, so order and element count are kept. A null argument, whether an item or a list, gives
 * back null rather than an empty object or an empty list.
 */
using System;
using System.Collections.Generic;
using Dorneno.Kcs.Core.Entities;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Reports.Dtos;

namespace Dorneno.Kcs.Reports.Entities
{
    [Schema(ClassType.Entity)]
    public class CaseEntity : BaseEntity
    {
        #region Private declarations
        /// <summary>
        /// Distinct from the inherited Id, and every conversion below carries both values.
        /// </summary>
        private string caseEntityId;
        private string detail;
        private string createdById;
        /// <summary>
        /// Nullable, so a case with no recorded creation time stays null through ToDto and FromDto
        /// instead of turning into DateTime.MinValue.
        /// </summary>
        private DateTime? createdDate;
        #endregion

        #region Public properties
        
        public virtual string CaseEntityId
        {
            get { return caseEntityId; }
            set { caseEntityId = value; }
        }

        public virtual string Detail
        {
            get { return detail; }
            set { detail = value; }
        }

        public virtual string CreatedById
        {
            get { return createdById; }
            set { createdById = value; }
        }

        public virtual DateTime? CreatedDate
        {
            get { return createdDate; }
            set { createdDate = value; }
        }
        #endregion

        #region DTO conversion
        /// <summary>
        /// Returns a strong typed Dto after conversion from Entity
        /// </summary>
        public static CaseEntityDto ToDto(CaseEntity caseEntity)
        {
            // Remains null when the input is null, so callers must check the result instead of
            // expecting an empty DTO.
            CaseEntityDto dto = null;
            if (caseEntity != null)
            {
                dto = new CaseEntityDto();
                // Id and ObjectSource are not declared in this class but inherited, and they are
                // copied along with the declared fields so FromDto can rebuild the same identity.
                dto.Id = caseEntity.Id;
                dto.CaseEntityId = caseEntity.CaseEntityId;
                dto.Detail = caseEntity.Detail;
                dto.ObjectSource = caseEntity.ObjectSource;
                dto.CreatedById = caseEntity.CreatedById;
                dto.CreatedDate = caseEntity.CreatedDate;
            }
            return dto;
        }

        /// <summary>
        /// Returns a list of strong typed Dtos after conversion from Entity list
        /// </summary>
        public static List<CaseEntityDto> ToDto(IList<CaseEntity> caseEntityList)
        {
            // Null is returned only for a null list; an empty list gives back a new empty list.
            List<CaseEntityDto> dto = null;
            if (caseEntityList != null)
            {
                dto = new List<CaseEntityDto>();
                foreach (CaseEntity caseEntity in caseEntityList)
                {
                    // A null element yields a null entry, not a skipped one: for input [a, null,
                    // b] the result is [dtoA, null, dtoB].
                    dto.Add(CaseEntity.ToDto(caseEntity));
                }
            }
            return dto;
        }

        /// <summary>
        /// Returns a strong typed Entity after conversion from Dto
        /// </summary>
        public static CaseEntity FromDto(CaseEntityDto caseEntityDto)
        {
            CaseEntity e = null;
            if (caseEntityDto != null)
            {
                // Always a fresh instance, so FromDto(ToDto(x)) gives a copy with equal values,
                // not x itself.
                e = new CaseEntity();
                e.Id = caseEntityDto.Id;
                e.CaseEntityId = caseEntityDto.CaseEntityId;
                e.Detail = caseEntityDto.Detail;
                e.ObjectSource = caseEntityDto.ObjectSource;
                e.CreatedById = caseEntityDto.CreatedById;
                e.CreatedDate = caseEntityDto.CreatedDate;
            }
            return e;
        }

        /// <summary>
        /// Returns a list of strong typed Entities after conversion from Dto list
        /// </summary>
        public static List<CaseEntity> FromDto(IList<CaseEntityDto> caseEntityDtoList)
        {
            List<CaseEntity> e = null;
            if (caseEntityDtoList != null)
            {
                e = new List<CaseEntity>();
                foreach (CaseEntityDto caseEntityDto in caseEntityDtoList)
                {
                    e.Add(CaseEntity.FromDto(caseEntityDto));
                }
            }
            return e;
        }
        #endregion
    }
}
