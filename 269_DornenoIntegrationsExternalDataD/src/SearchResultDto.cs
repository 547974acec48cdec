using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Dorneno.Integrations.ExternalData.Dtos
{
    /// <summary>
    /// The records a provider found, and whether it held back more than it returned.
    /// </summary>
    [Serializable]
    [DataContract]
    public class SearchResultDto
    {
        [DataMember]
        public IList<BaseDto> Result { get; set; }

        [DataMember]
        public bool HasMoreRecords { get; set; }
    }
}
