namespace Dorneno.Zgw.Base.Models
{
    using System.CodeDom.Compiler;
    using System.ComponentModel.DataAnnotations;
    using System.Net.Http;
    using System.Net.Http.Headers;
    using System.Runtime.Serialization;
    using Newtonsoft.Json;

    #pragma warning disable 108, 114, 472, 1573, 1591, 8073, 3016, 8603, 8604

    /// <summary>Drc resource type.</summary>
    [GeneratedCode("NJsonSchema", "10.3.1.0 (Newtonsoft.Json v11.0.0.0)")]
    public enum DrcResourceType
    {
        [EnumMember(Value = @"Enkelvoudiginformatieobject")]
        Enkelvoudiginformatieobject = 0,

        [EnumMember(Value = @"Objectinformatieobject")]
        Objectinformatieobject = 1,

        // The resource names that the audit mapper (433) looks for in a stored resource.
        Document = 2,
        Objectdocument = 3,
    }
}
