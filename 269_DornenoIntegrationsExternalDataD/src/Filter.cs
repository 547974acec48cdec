using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Dorneno.Integrations.ExternalData.Dtos
{
    /// <summary>
    /// The conditions of a structured search.
    /// </summary>
    [Serializable]
    [DataContract]
    public class Filter
    {
        [DataMember]
        public IList<FilterCondition> Conditions { get; set; }
    }

    /// <summary>
    /// One condition: the field's name and how it compares; the subclass holds the typed value.
    /// </summary>
    [Serializable]
    [DataContract]
    [KnownType(typeof(StringFilterCondition))]
    [KnownType(typeof(NumericFilterCondition))]
    [KnownType(typeof(DateFilterCondition))]
    [KnownType(typeof(BooleanFilterCondition))]
    public abstract class FilterCondition
    {
        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public Operator Operator { get; set; }
    }

    [Serializable]
    [DataContract]
    public class StringFilterCondition : FilterCondition
    {
        [DataMember]
        public string Value { get; set; }
    }

    [Serializable]
    [DataContract]
    public class NumericFilterCondition : FilterCondition
    {
        [DataMember]
        public double Value { get; set; }
    }

    [Serializable]
    [DataContract]
    public class DateFilterCondition : FilterCondition
    {
        [DataMember]
        public DateTime Value { get; set; }

        [DataMember]
        public DateTime To { get; set; }
    }

    [Serializable]
    [DataContract]
    public class BooleanFilterCondition : FilterCondition
    {
        [DataMember]
        public bool Value { get; set; }
    }
}
