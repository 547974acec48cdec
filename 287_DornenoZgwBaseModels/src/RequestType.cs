namespace Dorneno.Zgw.Base.Models
{
    using System.CodeDom.Compiler;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.Net.Http;
    using System.Net.Http.Headers;
    using System.Runtime.Serialization;
    using Newtonsoft.Json;

    #pragma warning disable 108, 114, 472, 1573, 1591, 8073, 3016, 8603, 8604

    /// <summary>De HTTP methode waarop deze abonnement betrekking heeft.</summary>
    [GeneratedCode("NJsonSchema", "10.3.1.0 (Newtonsoft.Json v11.0.0.0)")]
    public enum RequestType
    {
        [EnumMember(Value = @"POST")]
        Post = 0,

        [EnumMember(Value = @"GET")]
        Get = 1,

        [EnumMember(Value = @"DELETE")]
        Delete = 2,

        [EnumMember(Value = @"PUT")]
        Put = 3,

        [EnumMember(Value = @"PATCH")]
        Patch = 4,

        [EnumMember(Value = @"LIST")]
        List = 5,
    }
}
