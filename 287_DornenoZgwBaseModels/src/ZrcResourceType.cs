namespace Dorneno.Zgw.Base.Models
{
    using System.CodeDom.Compiler;
    using System.ComponentModel.DataAnnotations;
    using System.Net.Http;
    using System.Net.Http.Headers;
    using System.Runtime.Serialization;
    using Newtonsoft.Json;

    #pragma warning disable 108, 114, 472, 1573, 1591, 8073, 3016, 8603, 8604

    /// <summary>Zrc resource type.</summary>
    [GeneratedCode("NJsonSchema", "10.3.1.0 (Newtonsoft.Json v11.0.0.0)")]
    public enum ZrcResourceType
    {
        [EnumMember(Value = @"Zaken")]
        Zaken = 0,

        [EnumMember(Value = @"Zaakinformatieobjecten")]
        Zaakinformatieobjecten = 1,

        [EnumMember(Value = @"Statussen")]
        Statussen = 2,

        [EnumMember(Value = @"Resultaten")]
        Resultaten = 3,

        // The resource names that the audit mapper (433) looks for in a stored resource.
        zaak = 4,
        zaakobject = 5,
        status = 6,
        result = 7,
    }
}
