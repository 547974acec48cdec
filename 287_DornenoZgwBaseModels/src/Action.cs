namespace Dorneno.Zgw.Base.Models
{
    using System;
    using System.CodeDom.Compiler;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.Net.Http;
    using System.Net.Http.Headers;
    using System.Runtime.Serialization;
    using Newtonsoft.Json;

    #pragma warning disable 108, 114, 472, 1573, 1591, 8073, 3016, 8603, 8604

    /// <summary>Actie.</summary>
    [GeneratedCode("NJsonSchema", "10.3.1.0 (Newtonsoft.Json v11.0.0.0)")]
    public enum Action
    {
        [EnumMember(Value = @"create")]
        Create = 0,

        [EnumMember(Value = @"list")]
        List = 1,

        [EnumMember(Value = @"retrieve")]
        Retrieve = 2,

        [EnumMember(Value = @"destroy")]
        Destroy = 3,

        [EnumMember(Value = @"update")]
        Update = 4,

        [EnumMember(Value = @"partial_update")]
        Partial_Update = 5,

        // The texts that the audit mapper (433) compares a stored action with.
        add = 6,
        modify = 7,
        remove = 8,
        download = 9,
        view = 10,
    }
}
