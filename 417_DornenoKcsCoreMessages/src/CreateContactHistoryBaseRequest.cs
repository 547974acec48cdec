/*
 * Holds request data as a serializable Message subclass with no logic of its own: mostly strings,
 * two non-nullable DateTime values, one nullable DateTime and a BaseDto list, all public
 * auto-properties.
 */
#region Class Imports
using System;
using System.Collections.Generic;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Dtos;
#endregion

namespace Dorneno.Kcs.Core.Messages
{
    #region CreateContactHistoryBaseRequest
    /// <summary>
    /// Message based class CreateContactHistoryBaseRequest
    /// </summary>
    [Serializable]
    [Schema(ClassType.Message)]
    public class CreateContactHistoryBaseRequest : Message
    {
        public string ContactType { get; set; }

        public string ContactSource { get; set; }

        public string ContactHistoryType { get; set; }

        public string UserID { get; set; }

        public string Subject { get; set; }

        public string Memo { get; set; }

        public string MemoFreeText { get; set; }

        public string ContactPerson { get; set; }

        /// <summary>
        /// When unset, StartDate keeps default(DateTime), which is DateTime.MinValue; EndDate
        /// behaves the same.
        /// </summary>
        public DateTime StartDate { get; set; }

        public DateTime EndDate { get; set; }

        public string ContactPhoneNumber { get; set; }

        /// <summary>
        /// Nullable, so null can mark an absent callback date.
        /// </summary>
        public DateTime? RequiredCallbackDate { get; set; }

        public string AssignedMailbox { get; set; }

        public string CreatedById { get; set; }

        /// <summary>
        /// Starts null until a caller assigns a list.
        /// </summary>
        public List<BaseDto> ObjectDtos { get; set; }

        public string Email { get; set; }

        public string CaseNumber { get; set; }

    }
    #endregion
}
