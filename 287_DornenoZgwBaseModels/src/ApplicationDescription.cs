namespace Dorneno.Zgw.Base.Models
{
    using System.CodeDom.Compiler;
    using System.ComponentModel.DataAnnotations;
    using System.Net.Http;
    using System.Net.Http.Headers;
    using System.Runtime.Serialization;
    using Newtonsoft.Json;

    #pragma warning disable 108, 114, 472, 1573, 1591, 8073, 3016, 8603, 8604

    /// <summary>Applicatie omschrijving.</summary>
    [GeneratedCode("NJsonSchema", "10.3.1.0 (Newtonsoft.Json v11.0.0.0)")]
    public enum ApplicationDescription
    {
        [EnumMember(Value = @"Autorisaties API")]
        Autorisatiecomponent = 0,

        [EnumMember(Value = @"Notificaties API")]
        Notificatierouteringcomponent = 1,

        [EnumMember(Value = @"Zaken API")]
        Zaakregistratiecomponent = 2,

        [EnumMember(Value = @"Catalogi API")]
        Zaaktypecatalogus = 3,

        [EnumMember(Value = @"Documenten API")]
        Documentregistratiecomponent = 4,

        [EnumMember(Value = @"Besluiten API")]
        Besluitregistratiecomponen = 5,

        // The display texts that the audit mapper (433) gives a source.
        ZRC = 6,
        DRC = 7,
        BRC = 8,
    }
}
