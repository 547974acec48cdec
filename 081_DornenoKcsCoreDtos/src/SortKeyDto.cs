using Dorneno.Kcs.Core;
using Dorneno.Kcs.Core.Global;
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Dorneno.Kcs.Core.Dtos
{
    /// <summary>
    /// This class contains the Sort Keys.
    /// </summary>
    [Serializable]
    [Schema(ClassType.Dto)]
    [DataContract]
    public class SortKeyDto
    {
        /// <summary>
        /// Value of sort key. e.g StringRepresentation, State, </summary>
        [DataMember]
        public object Value;

        /// <summary>
        /// Sort direction.
        /// </summary>
        [DataMember]
        public SortDirection SortDirection;

        /// <summary>
        /// Name/Title of the sort key e.g. SortTitle
        /// </summary>
        [DataMember]
        public string SortKey;
    }
}
