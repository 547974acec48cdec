/*
 * Holds request data as a serializable Message subclass with no logic: boolean flags, address
 * fields, subject and body strings, appointment start and end times and a SendEmailRequestFrom
 * value.
 */
#region Class Imports
using System;
using System.Collections.Generic;
using Dorneno.Kcs.Core.Global;
#endregion

namespace Dorneno.Kcs.Core.Messages
{
    #region SendEmailBaseRequest
    /// <summary>
    /// Message based class SendEmailBaseRequest
    /// </summary>
    [Serializable]
    [Schema(ClassType.Message)]
    [NoAuthenticationRequired]
    [NoTransaction]
    public class SendEmailBaseRequest : Message
    {
        public bool SendAsAppointment { get; set; }
        public bool SendThroughExchange { get; set; }
        /// <summary>
        /// To and CC take lists of addresses while BCC takes one string; both lists stay null until
        /// assigned.
        /// </summary>
        public List<string> ToEmailAddress { get; set; }
        public string FromEmailAddress { get; set; }
        public List<string> CCEmailAddress { get; set; }
        public string BCCEmailAddress { get; set; }
        public string EmailSubject { get; set; }
        public string EmailBodyContent { get; set; }
        /// <summary>
        /// Non-nullable, so when unset both appointment times hold DateTime.MinValue.
        /// </summary>
        public DateTime AppointmentStart { get; set; }
        public DateTime AppointmentEnd { get; set; }
        public List<string> MeetingRoomList { get; set; }
        public SendEmailRequestFrom SendEmailRequestFrom { get; set; }
        public bool SendViaExternalEmail { get; set; }
    }
    #endregion
}
