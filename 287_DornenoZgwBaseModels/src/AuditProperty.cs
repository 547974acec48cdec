namespace Dorneno.Zgw.Base.Models
{
    using System.CodeDom.Compiler;
    using System.ComponentModel.DataAnnotations;
    using System.Net.Http;
    using System.Net.Http.Headers;
    using System.Runtime.Serialization;
    using Newtonsoft.Json;

    #pragma warning disable 108, 114, 472, 1573, 1591, 8073, 3016, 8603, 8604

    /// <summary>Audittrail eigenschap.</summary>
    [GeneratedCode("NJsonSchema", "10.3.1.0 (Newtonsoft.Json v11.0.0.0)")]
    public enum AuditProperty
    {
        [EnumMember(Value = @"url")]
        Url = 0,

        [EnumMember(Value = @"uuid")]
        Uuid = 1,

        [EnumMember(Value = @"Identificatie")]
        Identificatie = 2,

        [EnumMember(Value = @"oud")]
        Oud = 3,

        [EnumMember(Value = @"nieuw")]
        Nieuw = 4,

        [EnumMember(Value = @"zaak")]
        Zaak = 5,

        [EnumMember(Value = @"informatieobject")]
        InformatieObject = 6,

        [EnumMember(Value = @"besluit")]
        Besluit = 7,

        [EnumMember(Value = @"body")]
        body = 8,

        [EnumMember(Value = @"zaak_uuid")]
        Zaak_uuid = 9,
    }
}
