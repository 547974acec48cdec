/*
 * Carries the values a booking call needs, as a serializable Message: the resource and service
 * ids, the slot start, an amount and the customer's contact details. Every property is a plain
 * auto-property with no checks.
 */
using Dorneno.Kcs.Core.Messages;
using System;

namespace Dorneno.Kcs.Tasks.Messages
{
    /// <summary>
    /// The slot and the customer to book (or, with a Uid, to edit).
    /// </summary>
    [System.Serializable]
    public class BookSmartCJMAppointmentRequest : Message
    {
        public BookSmartCJMAppointmentRequest()
        {
        }

        public string SecretKey { get; set; }
        public string ResourceId { get; set; }
        public string ServiceId { get; set; }
        public System.DateTime AppointmentDateTime { get; set; }
        public int Amount { get; set; }
        public string Uid { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Mail { get; set; }
        public string Solutation { get; set; }
        public string Phone { get; set; }
        public string Comment { get; set; }
        /// <summary>
        /// Not nullable, so an unset birth date stays at DateTime.MinValue, as does an unset
        /// AppointmentDateTime.
        /// </summary>
        public System.DateTime DateOfBirth { get; set; }
    }
}
