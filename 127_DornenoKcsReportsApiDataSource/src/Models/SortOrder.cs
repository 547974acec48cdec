/*
 * Sort direction values None, Ascending and Descending, marked as a data contract so each value
 * serializes by its member name.
 */
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Reports.Dtos.ReportApi;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace Dorneno.Kcs.Reports.ApiDataSource.Models
{
    [DataContract]
    public enum SortOrder
    {
        [EnumMember]
        None,
        [EnumMember]
        Ascending,
        [EnumMember]
        Descending
    }
}
