using Dorneno.Kcs.Core.Global;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Dorneno.Kcs.Core.Dtos
{
    /// <summary>
    /// The search validation item result dto.
    /// </summary>
    [Serializable]
    [Schema(ClassType.Dto)]
    public class SearchValidationItemResultDto
    {
        /// <summary>
        /// The result.
        /// </summary>
        public SearchValidationResult Result;

        /// <summary>
        /// The validation message text.
        /// </summary>
        public string ValidationMessageText;

        /// <summary>
        /// The field FQDN.
        /// </summary>
        public string FieldFqdn;

        /// <summary>
        /// The field name.
        /// </summary>
        public string FieldName;
    }

    /// <summary>
    /// The search private field validation dto.
    /// </summary>
    [Serializable]
    [Schema(ClassType.Dto)]
    public class SearchPrivateFieldValidationDto
    {
        /// <summary>
        /// The searched private fields.
        /// </summary>
        public string SearchedPrivateFields;
    }

    /// <summary>
    /// The search validation result dto.
    /// </summary>
    [Serializable]
    [Schema(ClassType.Dto)]
    public class SearchValidationResultDto
    {
        /// <summary>
        /// The result.
        /// </summary>
        public SearchValidationResult Result;

        /// <summary>
        /// The handler caption.
        /// </summary>
        public string HandlerCaption;

        /// <summary>
        /// The search validation item result dto list.
        /// </summary>
        public List<SearchValidationItemResultDto> SearchValidationItemResultDtoList = new List<SearchValidationItemResultDto>();
    }
}
