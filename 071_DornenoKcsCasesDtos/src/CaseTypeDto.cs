using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Dorneno.Kcs.Cases.Dtos
{
    /// <summary>
    /// Case type definition that a case refers to through its CaseTypeId. Like the other DTOs here
    /// it travels as XML or JSON, so renaming a public field changes the wire format for every
    /// client. RelatedEntityFqdn defaults to Zaaktype and is written as its enum name in JSON, not
    /// as a number. CompletionTime and ServiceCompletionTime are plain day counts, and ValidFrom
    /// and ValidUntil are non-nullable, so an unset date holds DateTime.MinValue rather than null.
    /// Fields marked IsNullable are emitted as explicit nil elements in XML when null, while the
    /// other strings are left out.
    /// </summary>
    [Schema(ClassType.Dto)]
    [Serializable]
    public class CaseTypeDto : BaseDto
    {
        /// <summary>
        /// The archive code. This code indicated for how long a case can be archived.
        /// </summary>
        public string ArchiveCode;

        /// <summary>
        /// The category this case type belongs to.
        /// </summary>
        public string Category;

        /// <summary>
        /// The code of the case type.
        /// </summary>
        public string Code;

        /// <summary>
        /// The number of days it takes to complete cases of this case type.
        /// </summary>
        public int CompletionTime;

        /// <summary>
        /// Flag which indicated whether cases of this case type are confidential.
        /// </summary>
        public bool Confidential;

        /// <summary>
        /// The description of the case type. It is suitable for human consumption.
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string Description;

        /// <summary>
        /// The generic description of the case type. It is suitable for human consumption.
        /// </summary>
        public string DescriptionGeneric;

        /// <summary>
        /// The name of the case type.
        /// </summary>
        public string Name;

        /// <summary>
        /// The name of the organizational department this case type is associated with (i.e. which typically handles all cases of this class).
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string Department;

        /// <summary>
        /// Keywords
        /// </summary>
        public List<string> Keywords = new List<string>();

        /// <summary>
        /// The name of the person who is the owner of the case type (typically the most senior person of a department).
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string Owner;

        /// <summary>
        /// Indicated whether information about cases of this case type can be published via the website and other channels.
        /// </summary>
        public bool Publication;

        /// <summary>
        /// The description of the publication.
        /// </summary>
        public string PublicationText;

        /// <summary>
        /// The number of days it takes to complete subcases of this case type.
        /// </summary>
        public int ServiceCompletionTime;

        /// <summary>
        /// The code to filter on, referencing containing module
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string RelatedProduct;

        /// <summary>
        /// Needed for appreg
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public EntityFqdn RelatedEntityFqdn = EntityFqdn.CaseType;

        /// <summary>
        /// How long this case is valid: starting from the date.
        /// </summary>
        public DateTime ValidFrom;

        /// <summary>
        /// How long this case is valid: ending at the date.
        /// </summary>
        public DateTime ValidUntil;
    }
}
