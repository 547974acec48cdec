/*
 * One entry in MetadataDto's RevisionHistory, holding the revision kind, version, optional date,
 * author, changed elements, comment and a MetadataId string.
 */
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using System;
using Newtonsoft.Json;

namespace Dorneno.Kcs.Faqs.Dtos
{
    [Schema(ClassType.Dto)]
    [Serializable]
    public class RevisionDto : BaseDto
    {
        public string MetadataId;

        /// <summary>
        /// When unset this holds Text, the enum's zero value.
        /// </summary>
        public RevisionType RevisionType;

        public string Version;

        public DateTime? Date;

        public string Author;

        public string ElementsChanged;

        public string Comment;
    }
}
