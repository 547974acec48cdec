using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;

// The DRC API's resources (ZGW standard), with the members the services, mappers and controllers use.
namespace Dorneno.Zgw.Drc.Interfaces
{
    /// <summary>Een enkelvoudig informatieobject (document).</summary>
    public class EnkelvoudigInformatieObject
    {
        [JsonProperty("url", NullValueHandling = NullValueHandling.Ignore)]
        public string Url { get; set; }

        [JsonProperty("identificatie", NullValueHandling = NullValueHandling.Ignore)]
        public string Identificatie { get; set; }

        [JsonProperty("bronorganisatie", NullValueHandling = NullValueHandling.Ignore)]
        public string Bronorganisatie { get; set; }

        [JsonProperty("creatiedatum", NullValueHandling = NullValueHandling.Ignore)]
        public DateTimeOffset? Creatiedatum { get; set; }

        [JsonProperty("titel", NullValueHandling = NullValueHandling.Ignore)]
        public string Titel { get; set; }

        [JsonProperty("vertrouwelijkheidaanduiding", NullValueHandling = NullValueHandling.Ignore)]
        public EnkelvoudigInformatieObjectVertrouwelijkheidaanduiding? Vertrouwelijkheidaanduiding { get; set; }

        [JsonProperty("auteur", NullValueHandling = NullValueHandling.Ignore)]
        public string Auteur { get; set; }

        [JsonProperty("status", NullValueHandling = NullValueHandling.Ignore)]
        public string Status { get; set; }

        [JsonProperty("formaat", NullValueHandling = NullValueHandling.Ignore)]
        public string Formaat { get; set; }

        [JsonProperty("taal", NullValueHandling = NullValueHandling.Ignore)]
        public string Taal { get; set; }

        [JsonProperty("versie", NullValueHandling = NullValueHandling.Ignore)]
        public int Versie { get; set; }

        [JsonProperty("beginRegistratie", NullValueHandling = NullValueHandling.Ignore)]
        public DateTimeOffset? BeginRegistratie { get; set; }

        [JsonProperty("bestandsnaam", NullValueHandling = NullValueHandling.Ignore)]
        public string Bestandsnaam { get; set; }

        [JsonProperty("inhoud", NullValueHandling = NullValueHandling.Ignore)]
        public string Inhoud { get; set; }

        [JsonProperty("bestandsomvang", NullValueHandling = NullValueHandling.Ignore)]
        public int? Bestandsomvang { get; set; }

        [JsonProperty("link", NullValueHandling = NullValueHandling.Ignore)]
        public Uri Link { get; set; }

        [JsonProperty("beschrijving", NullValueHandling = NullValueHandling.Ignore)]
        public string Beschrijving { get; set; }

        [JsonProperty("ontvangstdatum", NullValueHandling = NullValueHandling.Ignore)]
        public DateTimeOffset? Ontvangstdatum { get; set; }

        [JsonProperty("verzenddatum", NullValueHandling = NullValueHandling.Ignore)]
        public DateTimeOffset? Verzenddatum { get; set; }

        [JsonProperty("indicatieGebruiksrecht", NullValueHandling = NullValueHandling.Ignore)]
        public bool? IndicatieGebruiksrecht { get; set; }

        [JsonProperty("ondertekening", NullValueHandling = NullValueHandling.Ignore)]
        public Ondertekening Ondertekening { get; set; }

        [JsonProperty("integriteit", NullValueHandling = NullValueHandling.Ignore)]
        public Integriteit Integriteit { get; set; }

        [JsonProperty("informatieobjecttype", NullValueHandling = NullValueHandling.Ignore)]
        public string Informatieobjecttype { get; set; }

        [JsonProperty("lock", NullValueHandling = NullValueHandling.Ignore)]
        public string Lock { get; set; }

        [JsonProperty("locked", NullValueHandling = NullValueHandling.Ignore)]
        public bool Locked { get; set; }

        [JsonProperty("bestandsdelen", NullValueHandling = NullValueHandling.Ignore)]
        public List<BestandsDeel> Bestandsdelen { get; set; }
    }

    /// <summary>Een enkelvoudig informatieobject zoals het wordt aangemaakt.</summary>
    public class EnkelvoudigInformatieObjectData : EnkelvoudigInformatieObject
    {
    }

    /// <summary>Een enkelvoudig informatieobject met het slot waarmee het wordt bijgewerkt.</summary>
    public class EnkelvoudigInformatieObjectWithLockData : EnkelvoudigInformatieObjectData
    {
    }

    /// <summary>Een enkelvoudig informatieobject met de gevraagde onderliggende resources.</summary>
    public class EnkelvoudigInformatieObjectExpanded : EnkelvoudigInformatieObject
    {
        [JsonProperty("informatieobjecttype", NullValueHandling = NullValueHandling.Ignore)]
        public new Uri Informatieobjecttype { get; set; }


        [JsonProperty("_expand", NullValueHandling = NullValueHandling.Ignore)]
        public EnkelvoudigInformatieObjectEmbedded _expand { get; set; }
    }

    /// <summary>De onderliggende resources van een informatieobject (expand).</summary>
    public class EnkelvoudigInformatieObjectEmbedded
    {
        [JsonProperty("informatieobjecttype", NullValueHandling = NullValueHandling.Ignore)]
        public object Informatieobjecttype { get; set; }
    }

    /// <summary>Het slot op een informatieobject.</summary>
    public class LockEnkelvoudigInformatieObject
    {
        [JsonProperty("lock", NullValueHandling = NullValueHandling.Ignore)]
        public string Lock { get; set; }
    }

    /// <summary>Het slot waarmee een informatieobject wordt vrijgegeven.</summary>
    public class UnlockEnkelvoudigInformatieObject
    {
        [JsonProperty("lock", NullValueHandling = NullValueHandling.Ignore)]
        public string Lock { get; set; }
    }

    /// <summary>De koppeling van een object (zaak of besluit) aan een informatieobject.</summary>
    public class ObjectInformatieObject
    {
        [JsonProperty("url", NullValueHandling = NullValueHandling.Ignore)]
        public Uri Url { get; set; }

        [JsonProperty("informatieobject", NullValueHandling = NullValueHandling.Ignore)]
        public Uri Informatieobject { get; set; }

        [JsonProperty("object", NullValueHandling = NullValueHandling.Ignore)]
        public Uri Object { get; set; }

        [JsonProperty("objectType", NullValueHandling = NullValueHandling.Ignore)]
        public ObjectInformatieObjectObjectType ObjectType { get; set; }
    }

    /// <summary>Een gelezen koppeling van een object aan een informatieobject.</summary>
    public class ObjectInformatieObjectResponse : ObjectInformatieObject
    {
    }

    /// <summary>Een deel van een bestand dat in delen wordt geupload.</summary>
    public class BestandsDeel
    {
        [JsonProperty("url", NullValueHandling = NullValueHandling.Ignore)]
        public Uri Url { get; set; }

        [JsonProperty("volgnummer", NullValueHandling = NullValueHandling.Ignore)]
        public int Volgnummer { get; set; }

        [JsonProperty("omvang", NullValueHandling = NullValueHandling.Ignore)]
        public int Omvang { get; set; }

        [JsonProperty("voltooid", NullValueHandling = NullValueHandling.Ignore)]
        public bool Voltooid { get; set; }

        [JsonProperty("lock", NullValueHandling = NullValueHandling.Ignore)]
        public string Lock { get; set; }
    }

    /// <summary>De ondertekening van een informatieobject.</summary>
    public class Ondertekening
    {
        [JsonProperty("soort", NullValueHandling = NullValueHandling.Ignore)]
        public OndertekeningSoort Soort { get; set; }

        [JsonProperty("datum", NullValueHandling = NullValueHandling.Ignore)]
        public DateTimeOffset? Datum { get; set; }
    }

    /// <summary>De controlegetallen van een informatieobject.</summary>
    public class Integriteit
    {
        [JsonProperty("algoritme", NullValueHandling = NullValueHandling.Ignore)]
        public IntegriteitAlgoritme Algoritme { get; set; }

        [JsonProperty("waarde", NullValueHandling = NullValueHandling.Ignore)]
        public string Waarde { get; set; }

        [JsonProperty("datum", NullValueHandling = NullValueHandling.Ignore)]
        public DateTimeOffset? Datum { get; set; }
    }

    /// <summary>Een pagina van de informatieobjecten.</summary>
    public class Response
    {
        [JsonProperty("count", NullValueHandling = NullValueHandling.Ignore)]
        public int Count { get; set; }

        [JsonProperty("next", NullValueHandling = NullValueHandling.Ignore)]
        public Uri Next { get; set; }

        [JsonProperty("previous", NullValueHandling = NullValueHandling.Ignore)]
        public Uri Previous { get; set; }

        [JsonProperty("results", NullValueHandling = NullValueHandling.Ignore)]
        public List<EnkelvoudigInformatieObject> Results { get; set; }
    }

    /// <summary>De inhoud van een informatieobject.</summary>
    public class FileResponse
    {
        [JsonProperty("fileName", NullValueHandling = NullValueHandling.Ignore)]
        public string FileName { get; set; }

        [JsonProperty("fileSize", NullValueHandling = NullValueHandling.Ignore)]
        public long FileSize { get; set; }

        [JsonProperty("stream", NullValueHandling = NullValueHandling.Ignore)]
        public System.IO.Stream Stream { get; set; }
    }

    /// <summary>EnkelvoudigInformatieObjectVertrouwelijkheidaanduiding</summary>
    [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
    public enum EnkelvoudigInformatieObjectVertrouwelijkheidaanduiding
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

    /// <summary>ObjectInformatieObjectObjectType</summary>
    [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
    public enum ObjectInformatieObjectObjectType
    {
        [EnumMember(Value = @"besluit")]
        besluit = 0,

        [EnumMember(Value = @"zaak")]
        zaak = 1,

        Besluit = besluit,
        Zaak = zaak,
    }

    /// <summary>OndertekeningSoort</summary>
    [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
    public enum OndertekeningSoort
    {
        [EnumMember(Value = @"analoog")]
        Analoog = 0,

        [EnumMember(Value = @"digitaal")]
        Digitaal = 1,

        [EnumMember(Value = @"pki")]
        Pki = 2,
    }

    /// <summary>IntegriteitAlgoritme</summary>
    [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
    public enum IntegriteitAlgoritme
    {
        [EnumMember(Value = @"crc_16")]
        Crc_16 = 0,

        [EnumMember(Value = @"crc_32")]
        Crc_32 = 1,

        [EnumMember(Value = @"crc_64")]
        Crc_64 = 2,

        [EnumMember(Value = @"fletcher4")]
        Fletcher4 = 3,

        [EnumMember(Value = @"fletcher8")]
        Fletcher8 = 4,

        [EnumMember(Value = @"fletcher16")]
        Fletcher16 = 5,

        [EnumMember(Value = @"fletcher32")]
        Fletcher32 = 6,

        [EnumMember(Value = @"hmac")]
        Hmac = 7,

        [EnumMember(Value = @"md5")]
        Md5 = 8,

        [EnumMember(Value = @"sha_1")]
        Sha_1 = 9,

        [EnumMember(Value = @"sha_256")]
        Sha_256 = 10,

        [EnumMember(Value = @"sha_512")]
        Sha_512 = 11,

        [EnumMember(Value = @"sha_3")]
        Sha_3 = 12,

        [EnumMember(Value = @"")]
        Leeg = 13,
    }

    /// <summary>ContentType</summary>
    [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
    public enum ContentType
    {
        [EnumMember(Value = @"multipart/form-data")]
        Multipart_form_data = 0,
    }
}
