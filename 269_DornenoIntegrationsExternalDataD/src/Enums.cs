using System;
using System.Runtime.Serialization;

namespace Dorneno.Integrations.ExternalData.Dtos
{
    /// <summary>
    /// The kind of register a search request asks; the provider factory picks a provider by it.
    /// </summary>
    [Serializable]
    [DataContract]
    public enum QueryableEntityType
    {
        [EnumMember]
        Citizen,
        [EnumMember]
        Person,
        [EnumMember]
        Company,
        [EnumMember]
        Organization,
        [EnumMember]
        Bag
    }

    /// <summary>
    /// The type of the value a filter condition compares.
    /// </summary>
    [Serializable]
    [DataContract]
    public enum FilterConditionType
    {
        [EnumMember]
        String,
        [EnumMember]
        Numeric,
        [EnumMember]
        Date,
        [EnumMember]
        Boolean,
        [EnumMember]
        StringType = String,
        [EnumMember]
        IntegerType = Numeric,
        [EnumMember]
        DateType = Date,
        [EnumMember]
        NumericType = Numeric,
        [EnumMember]
        Value = String,
        [EnumMember]
        DateTime = Date
    }

    /// <summary>
    /// How a filter condition compares the field with its value.
    /// </summary>
    [Serializable]
    [DataContract]
    public enum Operator
    {
        [EnumMember]
        Equals,
        [EnumMember]
        NotEqualTo,
        [EnumMember]
        StartsWith,
        [EnumMember]
        Contains,
        [EnumMember]
        BiggerThen,
        [EnumMember]
        LessThan,
        [EnumMember]
        SmallerThenOrEqualTo,
        [EnumMember]
        EqualsTo = Equals,
        [EnumMember]
        Equal = Equals,
        [EnumMember]
        NotEqual = NotEqualTo,
        [EnumMember]
        LessThen = LessThan,
        [EnumMember]
        LessThenOrEqual = SmallerThenOrEqualTo,
        [EnumMember]
        GreatherThen = BiggerThen,
        [EnumMember]
        Exact = 7,
        [EnumMember]
        Between = 8,
        [EnumMember]
        IsEqualTo = Equals
    }
}
