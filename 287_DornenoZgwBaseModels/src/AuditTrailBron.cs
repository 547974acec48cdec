namespace Dorneno.Zgw.Base.Models
{
    using System.CodeDom.Compiler;
    using System.ComponentModel.DataAnnotations;
    using System.Net.Http;
    using System.Net.Http.Headers;
    using System.Runtime.Serialization;
    using Newtonsoft.Json;

    #pragma warning disable 108, 114, 472, 1573, 1591, 8073, 3016, 8603, 8604

    /// <summary>Hieronder wordt de bron van het audit trail object bewaard.</summary>
    [GeneratedCode("NJsonSchema", "10.3.1.0 (Newtonsoft.Json v11.0.0.0)")]
    public enum AuditTrailBron
    {
        [EnumMember(Value = @"ac")]
        Ac = 0,

        [EnumMember(Value = @"nrc")]
        Nrc = 1,

        [EnumMember(Value = @"zrc")]
        Zrc = 2,

        [EnumMember(Value = @"ztc")]
        Ztc = 3,

        [EnumMember(Value = @"drc")]
        Drc = 4,

        [EnumMember(Value = @"brc")]
        Brc = 5,
    }
}
