/*
 * Represents one localized text value, tying a string key and a language key to a description, and
 * converts it to and from CultureStringDto singly or as lists. Unlike most entities here it does
 * not derive from BaseEntity, and its own CultureStringId serves as the identifier. All four
 * fields map one to one with the DTO, and the list overloads call the single-object ones for each
 * element.
 */
using System.Collections.Generic;

using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Core.Entities
{
    [Schema(ClassType.Entity)]
    public class CultureString
    {
        #region Fields
        string cultureStringId;
        string stringId;
        string languageId;
        string description;
        #endregion

        #region Constructors

        public CultureString()
        { }

        /// <summary>
        /// Leaves CultureStringId null. Callers that need an identifier must set it afterwards
        /// through the property, as FromDto does.
        /// </summary>
        public CultureString(string stringId, string languageId, string description)
        {
            this.stringId = stringId;
            this.languageId = languageId;
            this.description = description;
        }

        #endregion

        #region Properties

        public virtual string CultureStringId
        {
            get { return cultureStringId; }
            set { cultureStringId = value; }
        }

        public virtual string StringId
        {
            get { return stringId; }
            set { stringId = value; }
        }

        public virtual string LanguageId
        {
            get { return languageId; }
            set { languageId = value; }
        }

        public virtual string Description
        {
            get { return description; }
            set { description = value; }
        }
        #endregion

        public static CultureStringDto ToDto(CultureString cultureString)
        {
            // A null entity maps to null. No value is transformed, so ToDto followed by FromDto
            // gives back the same four field values.
            CultureStringDto cultureStringDto = null;
            if (cultureString != null)
            {
                cultureStringDto = new CultureStringDto();
                cultureStringDto.CultureStringId = cultureString.CultureStringId;
                cultureStringDto.StringId = cultureString.StringId;
                cultureStringDto.LanguageId = cultureString.LanguageId;
                cultureStringDto.Description = cultureString.Description;
            }
            return cultureStringDto;
        }
        #region Public Methods


        public static CultureString FromDto(CultureStringDto cultureStringDto)
        {
            CultureString cultureString = null;
            // A null DTO yields null rather than an empty CultureString.
            if (cultureStringDto != null)
            {
                cultureString = new CultureString();
                cultureString.CultureStringId = cultureStringDto.CultureStringId;
                cultureString.StringId = cultureStringDto.StringId;
                cultureString.LanguageId = cultureStringDto.LanguageId;
                cultureString.Description = cultureStringDto.Description;
            }
            return cultureString;
        }


        public static List<CultureStringDto> ToDto(IList<CultureString> cultureStringList)
        {
            List<CultureStringDto> cultureStringDtoList = null;
            // A null list returns null and an empty list returns an empty list. Each element is
            // passed to the single ToDto, so a null element becomes a null entry, and the output
            // keeps the input's order and count.
            if (cultureStringList != null)
            {
                cultureStringDtoList = new List<CultureStringDto>();
                foreach (CultureString cultureString in cultureStringList)
                {
                    cultureStringDtoList.Add(ToDto(cultureString));
                }

            }

            return cultureStringDtoList;

        }


        public static List<CultureString> FromDto(IList<CultureStringDto> cultureStringDtoList)
        {
            List<CultureString> cultureStringList = null;
            // Mirrors the ToDto list overload: null stays null, empty stays empty, and null
            // elements come through as null entries.
            if (cultureStringDtoList != null)
            {
                cultureStringList = new List<CultureString>();
                foreach (CultureStringDto cultureStringDto in cultureStringDtoList)
                {
                    cultureStringList.Add(FromDto(cultureStringDto));
                }

            }

            return cultureStringList;

        }
        #endregion
    }
}
