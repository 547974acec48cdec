/*
 * Plain data for one participant of a Finesse dialog, filled by
 * BaseCiscoFinesseObject.GetParticipantsValue and read by Dialog.
 */
using System;
using System.Collections.Generic;

namespace Dorneno.Kcs.Phone.Cisco
{
    public class Participant
    {
        #region Constants
        /// <summary>
        /// Dialog compares this with MediaAddressType, in one place after upper-casing and in
        /// another ignoring case.
        /// </summary>
        public const string AGENT_DEVICE = "AGENT_DEVICE";
        
        #endregion Constants

        #region Properties
        /// <summary>
        /// Not assigned by GetParticipantsValue, so it stays null for parsed participants.
        /// </summary>
        public List<string> Actions { get; set; }
        public string MediaAddress { get; set; }
        public string MediaAddressType { get; set; }
        public DateTime StartTime { get; set; }
        public ParticipantState State { get; set; }
        public string StateCause { get; set; }
        public DateTime StateChangeTime { get; set; }

        #endregion
    }
}
