/*
 * Holds an email's identifier, its handler and its received and handled timestamps, and converts
 * it to and from EmailDto. The single-item converters copy the inherited Id and the four fields
 * one-to-one and return null for null input. The list overloads call them for each element, keep
 * order and null entries, and return null for a null list.
 */
using System;
using System.Collections.Generic;

using Dorneno.Kcs.Core.Entities;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Reports.Dtos;

using DtoBase = Dorneno.Kcs.Core.Dtos.BaseDto;

namespace Dorneno.Kcs.Reports.Entities
{
    [Schema(ClassType.ENTITY)]
    public class Email : BaseEntity
    {
        #region Members
        private string emailId;
        private string handlerId;
        private DateTime? receivedDate;
        /// <summary>
        /// Both dates are nullable. No rule here ties handledDate to receivedDate, so a handled
        /// date that is missing, or earlier than the received date, is stored as given.
        /// </summary>
        private DateTime? handledDate;        
        #endregion


        #region Properties
        public virtual string EmailId
        {
            get { return emailId; }
            set { emailId = value; }
        }

        public virtual string HandlerId
        {
            get { return handlerId; }
            set { handlerId = value; }
        }

        public virtual DateTime? ReceivedDate
        {
            get { return receivedDate; }
            set { receivedDate = value; }
        }

        public virtual DateTime? HandledDate
        {
            get { return handledDate; }
            set { handledDate = value; }
        }       
        #endregion


        #region ToDto
        /// <summary>
        /// No values are derived or formatted here, so an Email and its EmailDto carry exactly the
        /// same data in both directions.
        /// </summary>
        public static EmailDto ToDto(Email email)
        {
            EmailDto emailDto = null;
            if (email != null)
            {
                emailDto = new EmailDto();

                emailDto.Id = email.Id;
                emailDto.EmailId = email.EmailId;
                emailDto.HandlerId = email.HandlerId;
                emailDto.ReceivedDate = email.ReceivedDate;
                emailDto.HandledDate = email.HandledDate;

            }

            return emailDto;
        }

        /// <summary>
        /// An empty list yields an empty list and a null list yields null. A null element becomes a
        /// null entry.
        /// </summary>
        public static List<EmailDto> ToDto(IList<Email> emailList)
        {
            List<EmailDto> emailDtoList = null;
            if (emailList != null)
            {
                emailDtoList = new List<EmailDto>();
                foreach (Email email in emailList)
                {
                    emailDtoList.Add(ToDto(email));
                }
            }

            return emailDtoList;
        }
        #endregion


        #region FromDto    
        /// <summary>
        /// The exact field-by-field inverse of ToDto above.
        /// </summary>
        public static Email FromDto(EmailDto emailDto)
        {
            Email email = null;
            if (emailDto != null)
            {
                email = new Email();

                email.Id = emailDto.Id;
                email.EmailId = emailDto.EmailId;
                email.HandlerId = emailDto.HandlerId;
                email.ReceivedDate = emailDto.ReceivedDate;
                email.HandledDate = emailDto.HandledDate;
            }

            return email;
        }
        /// <summary>
        /// Keeps element order and null entries, following the same rules as the list ToDto.
        /// </summary>
        public static List<Email> FromDto(IList<EmailDto> emailDtoList)
        {
            List<Email> emailList = null;
            if (emailDtoList != null)
            {
                emailList = new List<Email>();
                foreach (EmailDto emailDto in emailDtoList)
                {
                    emailList.Add(FromDto(emailDto));
                }
            }

            return emailList;
        }
        #endregion
    }
}
