/*
 * Describes an email's header: addresses, subject, date, size and uid, who handles or views it,
 * and its type and source. Three enum fields use StringEnumConverter so Json.NET writes their
 * names instead of numbers.
 */
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;
using System.Collections.Generic;

namespace Dorneno.Kcs.Email.Dtos {
    [Serializable]
    [Schema(ClassType.DTO)]
    public class EmailHeaderDto : BaseDto
    {
        public List<string> Bcc;

        public List<string> Cc;

        /// <summary>
        /// Nullable, so a missing date stays null instead of DateTime.MinValue.
        /// </summary>
        public DateTime? Date;

        public string From;

        public string ReplyTo;

        public string Sender;

        public string Subject;

        public List<string> To;

        public string Uid;

        public int Size;

        public string HandlerId;

        public string LookingOn;

        public bool HandlerBySelf;

        [JsonConverter(typeof(StringEnumConverter))]
        public EmailType EmailType;

        [JsonConverter(typeof(StringEnumConverter))]
        public EmailSource EmailSource;

        /// <summary>
        /// Defaults to EmailHeader, while EmailDto uses Email for its field of the same name.
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public EntityFqdn RelatedEntityFqdn = EntityFqdn.EmailHeader;
    }
}
