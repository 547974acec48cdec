/*
 * Bundles an item's descriptive metadata: the OWMS core and mantel blocks, editorial status,
 * revision history, question type, check date and free-text fields. QuestionAnswerDto holds one in
 * Meta, and the four enums here are declared alongside it.
 */
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Dorneno.Kcs.Faqs.Dtos
{
    public enum EditorialStatus
    {
        Active,
        Inactive,
        ToBeDeleted
    }

    public enum ChangedElement
    {
        Question,
        Answer,
        Clarification,
        InvisibleAnswer,
        ReferenceOtherInfo,
        ReferenceContact,
        ReferenceProduct,
        ReferenceQuestion
    }

    public enum RevisionType
    {
        Text,
        Contents,
        Layout
    }

    public enum QuestionType
    {
        QuestionAnswerCombination,
        QuestionProductCombination,
        QOnly,
        Other
    }

    [Schema(ClassType.Dto)]
    [Serializable]
    public class MetadataDto : BaseDto
    {
        public OwmsCoreDto OwmsCore;

        public OwmsMantelDto OwmsMantel;

        /// <summary>
        /// When unset this holds Active, the first and zero-valued member; QuestionType likewise
        /// falls back to QuestionAnswerCombination.
        /// </summary>
        public EditorialStatus EditorialStatus;

        public List<RevisionDto> RevisionHistory = new List<RevisionDto>() { };

        public string Destination;

        public string Keywords;

        public string Supplier;

        public QuestionType QuestionType;

        /// <summary>
        /// Nullable, so an item can have no check date at all instead of DateTime.MinValue.
        /// </summary>
        public DateTime? DateCheck;
        
        public string UniformProductName;
    }
}
