/*
 * Maps EForm records between EForm and EFormDto, singly or as lists. Besides Id and its own fields
 * it carries ObjectSource from BaseEntity, while LastChangedDate and Disabled are not copied. The
 * Level value is assigned directly in both directions, so the entity and the DTO share the
 * EFormLevel type. The list methods call the single-object methods for each element.
 */
using System.Collections.Generic;

using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Core.Entities
{
    [Schema(ClassType.Entity)]
    public class EForm : BaseEntity
    {
        #region Fields
        string description;
        string objectId;
        string url;
        EFormLevel level;
        /// <summary>
        /// isPrefillable defaults to false, and level defaults to the default value of EFormLevel
        /// until set.
        /// </summary>
        bool isPrefillable;
        #endregion

        #region Properties
        public virtual string ObjectId
        {
            get { return objectId; }
            set { objectId = value; }
        }

        public virtual string Url
        {
            get { return url; }
            set { url = value; }
        }

        public virtual string Description
        {
            get { return description; }
            set { description = value; }
        }

        public virtual EFormLevel Level
        {
            get { return level; }
            set { level = value; }
        }

        public virtual bool IsPrefillable
        {
            get { return isPrefillable; }
            set { isPrefillable = value; }
        }

        #endregion

        #region Public Methods
        public static EForm FromDto(EFormDto eFormDto)
        {
            EForm eFormObject = null;


            // A null DTO returns null. Every other DTO yields a new EForm with the seven listed
            // members copied as they are.
            if (eFormDto != null)
            {
                eFormObject = new EForm();
                eFormObject.Id = eFormDto.Id;
                eFormObject.ObjectId = eFormDto.ObjectId;
                eFormObject.ObjectSource = eFormDto.ObjectSource;
                eFormObject.Description = eFormDto.Description;
                eFormObject.Url = eFormDto.Url;
                eFormObject.Level = eFormDto.Level;
                eFormObject.IsPrefillable = eFormDto.IsPrefillable;

            }
            return eFormObject;
        }


        public static List<EForm> FromDto(IList<EFormDto> eFormDtoList)
        {
            List<EForm> eFormList = null;
            // A null list gives null and an empty list gives an empty list. A null element becomes
            // a null entry at the same position.
            if (eFormDtoList != null)
            {
                eFormList = new List<EForm>();
                foreach (EFormDto eFormDto in eFormDtoList)
                {
                    eFormList.Add(FromDto(eFormDto));
                }

            }

            return eFormList;

        }
        public static EFormDto ToDto(EForm eForm)
        {
            EFormDto eFormDto = null;
            // Copies the same seven members as FromDto, so FromDto(ToDto(x)) reproduces them.
            if (eForm != null)
            {
                eFormDto = new EFormDto();
                eFormDto.Id = eForm.Id;
                eFormDto.ObjectId = eForm.ObjectId;
                eFormDto.ObjectSource = eForm.ObjectSource;
                eFormDto.Description = eForm.Description;
                eFormDto.Url = eForm.Url;
                eFormDto.Level = eForm.Level;
                eFormDto.IsPrefillable = eForm.IsPrefillable;
            }
            return eFormDto;
        }


        public static List<EFormDto> ToDto(IList<EForm> eFormList)
        {
            List<EFormDto> eFormDtoList = null;
            // Same list rules as FromDto: null stays null, and element order and count are
            // preserved.
            if (eFormList != null)
            {
                eFormDtoList = new List<EFormDto>();
                foreach (EForm eForm in eFormList)
                {
                    eFormDtoList.Add(ToDto(eForm));
                }
            }

            return eFormDtoList;

        }
        #endregion
    }
}
