/*
 * Stores one IP address per row, keyed to an instance by InstanceId, so an instance can have
 * several rows; 40 characters hold the eight-group IPv6 text form of 39.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Dorneno.ActionableMessages.Model
{
    public class InstanceIP
    {
        [Key]
        public Guid Id { get; set; }

        public Guid InstanceId { get; set; }

        [MaxLength(40)]
        public string InstanceIpAddress { get; set; }
    }
}
