/*
 * Extended metadata block that MetadataDto holds as OwmsMantel, mostly free-text descriptive and
 * relational fields plus several nullable dates. Structured values reuse the shared DTOs:
 * PeriodDto for Available and Valid, AuthorityDto for Publisher, Contributors and IsRatifiedBy,
 * and lists of AudienceDto and SubjectDto.
 */
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Dorneno.Kcs.Faqs.Dtos
{
    [Schema(ClassType.Dto)]
    [Serializable]
    public class OwmsMantelDto : BaseDto
    {
        public string Abstract;

        /// <summary>
        /// Audiences, Contributors and Subjects start as empty lists, so a new instance has no null
        /// collections, while the other reference fields start null.
        /// </summary>
        public List<AudienceDto> Audiences = new List<AudienceDto>() { };

        public string Alternative;

        public PeriodDto Available;

        public List<AuthorityDto> Contributors = new List<AuthorityDto>() { };

        public string Coverage;

        /// <summary>
        /// Each date is nullable, so any of them can be left empty independently of the others.
        /// </summary>
        public DateTime? Created;

        public DateTime? Date;

        public DateTime? DateAccepted;

        public DateTime? DateCopyrighted;

        public DateTime? DateSubmitted;

        public string Description;

        public string EducationLevel;

        public string Extent;

        public string Format;

        public string InstructionalMethod;

        /// <summary>
        /// The relation fields from HasFormat to IsVersionOf are single strings, so each holds one
        /// value, not a list.
        /// </summary>
        public string HasFormat;

        public string HasPart;

        public string HasVersion;

        public string IsFormatOf;

        public string IsPartOf;

        public string IsReferencedBy;

        public string IsReplacedBy;

        public string IsRequiredBy;

        public string IsVersionOf;

        public DateTime? Issued;

        public string License;

        public string Mediator;

        public string Provenance;

        public AuthorityDto Publisher;

        public string References;

        public string Relation;

        public string Replaces;

        public string Requires;

        public string Rights;

        public string RightsHolder;

        public string Source;

        public List<SubjectDto> Subjects = new List<SubjectDto>() { };

        public string TableOfContents;

        public PeriodDto Valid;

        public AuthorityDto IsRatifiedBy;

        public string Abbreviation;

        public string Identification;
    }
}
