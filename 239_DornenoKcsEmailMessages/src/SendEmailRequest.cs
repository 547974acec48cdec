/*
 * Request message describing an e-mail to send: two EmailDto values, appointment start and end
 * times, meeting rooms, an origin selector and several boolean delivery flags.
 */
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Email.Dtos;
using System;
using System.Collections.Generic;
namespace Dorneno.Kcs.Email.Messages
{
    [Serializable, Schema(ClassType.Message)]
    public class SendEmailRequest : Message
    {
        public SendEmailRequest()
        {
        }
        /// <summary>
        /// Watch the argument order: the first argument becomes EmailDetail and the second becomes
        /// LoadedEmail, the reverse of the order the properties are declared in.
        /// </summary>
        public SendEmailRequest(EmailDto emailDetailDto, EmailDto loadedEmailDto)
        {
            this.EmailDetail = emailDetailDto;
            this.LoadedEmail = loadedEmailDto;
        }
        public EmailDto LoadedEmail { get; set; }
        public EmailDto EmailDetail { get; set; }
        public bool SendAsAppointment { get; set; }
        /// <summary>
        /// AppointmentStart and AppointmentEnd are value types and default to DateTime.MinValue
        /// when unset.
        /// </summary>
        public DateTime AppointmentStart { get; set; }
        public DateTime AppointmentEnd { get; set; }
        public bool SendThroughExchange { get; set; }
        public List<string> MeetingRoomList { get; set; }
        public SendEmailRequestFrom SendEmailRequestFrom { get; set; }
        public bool SendViaExternalEmail { get; set; }
        public bool SendViaSystemEmail { get; set; }
        public bool SendAsPersonal { get; set; }
        public bool SendEmailSecurely { get; set; }        
        public string OriginalSagaUniqueId { get; set; }
    }
}
