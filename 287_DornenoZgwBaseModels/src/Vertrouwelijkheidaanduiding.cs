namespace Dorneno.Zgw.Base.Models
{
    using System.CodeDom.Compiler;
    using System.ComponentModel.DataAnnotations;
    using System.Net.Http;
    using System.Net.Http.Headers;
    using System.Runtime.Serialization;
    using Newtonsoft.Json;

    #pragma warning disable 108, 114, 472, 1573, 1591, 8073, 3016, 8603, 8604

    /// <summary>Aanduiding van de mate waarin het zaakdossier van de ZAAK voor de openbaarheid bestemd is.</summary>
    [GeneratedCode("NJsonSchema", "10.3.1.0 (Newtonsoft.Json v12.0.0.0)")]
    public enum Vertrouwelijkheidaanduiding
    {
        [EnumMember(Value = @"openbaar")]
        openbaar = 0,

        [EnumMember(Value = @"beperkt_openbaar")]
        beperkt_openbaar = 1,

        [EnumMember(Value = @"intern")]
        intern = 2,

        [EnumMember(Value = @"zaakvertrouwelijk")]
        zaakvertrouwelijk = 3,

        [EnumMember(Value = @"vertrouwelijk")]
        vertrouwelijk = 4,

        [EnumMember(Value = @"confidentieel")]
        confidentieel = 5,

        [EnumMember(Value = @"geheim")]
        geheim = 6,

        [EnumMember(Value = @"zeer_geheim")]
        zeer_geheim = 7,
    }
}
