using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Dorneno.Integrations.ExternalData.Dtos
{
    /// <summary>
    /// A search handed to the data provider of its entity type: by unique ids or by filter.
    /// </summary>
    [Serializable]
    [DataContract]
    [KnownType(typeof(UniqueIdSearchDto))]
    [KnownType(typeof(StructuredSearchDto))]
    public abstract class SearchRequestDto
    {
        /// <summary>
        /// Correlates the request with the caller's session.
        /// </summary>
        [DataMember]
        public string Id { get; set; }

        [DataMember]
        public string UserName { get; set; }

        [DataMember]
        public QueryableEntityType EntityType { get; set; }

        [DataMember]
        public IList<SettingDto> Settings { get; set; }

        /// <summary>
        /// The receiving administration, when the caller names one.
        /// </summary>
        [DataMember]
        public string ReceiverAdministration { get; set; }
    }

    /// <summary>
    /// Asks for the records with these unique ids (a BSN or a sender key).
    /// </summary>
    [Serializable]
    [DataContract]
    public class UniqueIdSearchDto : SearchRequestDto
    {
        [DataMember]
        public IList<string> Ids { get; set; }
    }

    /// <summary>
    /// Asks for the records that meet the filter's conditions.
    /// </summary>
    [Serializable]
    [DataContract]
    public class StructuredSearchDto : SearchRequestDto
    {
        [DataMember]
        public Filter Filter { get; set; }

        /// <summary>
        /// A copy whose filter holds its own list of conditions, so conditions added to the copy
        /// leave this request as it is.
        /// </summary>
        public StructuredSearchDto Clone()
        {
            var copy = (StructuredSearchDto)MemberwiseClone();
            if (Filter != null)
            {
                copy.Filter = new Filter { Conditions = Filter.Conditions == null ? null : new List<FilterCondition>(Filter.Conditions) };
            }
            return copy;
        }
    }
}
