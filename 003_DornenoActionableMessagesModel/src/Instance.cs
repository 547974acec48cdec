/*
 * Stores one instance's name, mail credentials, originator id, and the EncryptionKey and
 * PasswordInitVector strings. The last two have no MaxLength, so no length limit is set on them.
 * IpAddress is NotMapped and is never stored.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Dorneno.ActionableMessages.Model
{
    public class Instance
    {
        [Key]
        public Guid Id { get; set; }

        [MaxLength(250)]
        public string Name { get; set; }

        [MaxLength(1064)]
        public string EmailUserName { get; set; }

        [MaxLength(1064)]
        public string EmailPassword { get; set; }

        [MaxLength(1064)]
        public string OriginatorId { get; set; }

        public string EncryptionKey { get; set; }

        public string PasswordInitVector { get; set; }

        [NotMapped]
        public string IpAddress { get; set; }
    }
}
