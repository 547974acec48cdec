namespace Dorneno.Zgw.Base.Models
{
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel.DataAnnotations;
    using System.Net.Http;
    using System.Net.Http.Headers;
    using System.Runtime.Serialization;
    using Newtonsoft.Json;

    #pragma warning disable 108, 114, 472, 1573, 1591, 8073, 3016, 8603, 8604

    /// <summary>Actie omschrijving.</summary>
    [GeneratedCode("NJsonSchema", "10.3.1.0 (Newtonsoft.Json v11.0.0.0)")]
    public enum ActionDescription
    {
        [EnumMember(Value = @"Object aangemaakt")]
        Object_Created = 0,

        [EnumMember(Value = @"Lijst van objecten opgehaald")]
        List_Retrieved = 1,

        [EnumMember(Value = @"Object opgehaald")]
        Object_Retrieved = 2,

        [EnumMember(Value = @"Object verwijderd")]
        Object_Destroyed = 3,

        [EnumMember(Value = @"Object bijgewerkt")]
        Object_Updated = 4,

        [EnumMember(Value = @"Object deels bijgewerkt")]
        Object_Partially_Updated = 5,

        // The display texts that the audit mapper (433) gives a stored action.
        toevoegen = 6,
        wijzigen = 7,
        verwijderen = 8,
        downloaden = 9,
        inzien = 10,
        raadplegen = 11,
    }
}
