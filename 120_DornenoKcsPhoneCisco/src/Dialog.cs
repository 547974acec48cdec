/*
 * Represents a Finesse call dialog. FromXml reads a dialog document into the properties, and
 * Command writes a Dialog request from them through the base XmlFormat. While reading, the
 * participants whose media address type is AGENT_DEVICE are ranked by latest state change to
 * derive ToAddress and, in one case, PreviousAddress. GetInvolvedAgentParticipant and
 * GetInvolvedAgentParticipantState then use InvolvedExtension, which callers must set, to pick
 * that agent's entry from Participants.
 */
using Dorneno.Kcs.Phone.Dtos;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace Dorneno.Kcs.Phone.Cisco
{
    public class Dialog : BaseCiscoFinesseObject
    {
        #region Constants

        private static readonly log4net.ILog Logger = log4net.LogManager.GetLogger(typeof(Dialog));
        /// <summary>
        /// Placeholders {0} to {5} take Url, RequestedAction, FromAddress, ToAddress, State and
        /// TargetMediaAddress, in the argument order used by Command.
        /// </summary>
        private const string _command = "<Dialog><uri>{0}</uri><requestedAction>{1}</requestedAction>" +
          "<fromAddress>{2}</fromAddress><toAddress>{3}</toAddress><state>{4}</state>" +
          "<targetMediaAddress>{5}</targetMediaAddress></Dialog>";
        public const string CALL_TYPE_TRANSFER = "TRANSFER";
        #endregion Constants


        #region Properties
        public ExtensionDto InvolvedExtension { get; set; } // Necessary to determine the status and participant state that applies to the agent's profile
        public string RequestedAction { get; set; }
        public string FromAddress { get; set; }
        public string ToAddress { get; set; }
        public string PreviousAddress { get; set; }
        public string Url { get; set; }
        public DialogState? State { get; set; }
        public string TargetMediaAddress { get; set; }
        public string CallType { get; set; }
        public List<Participant> Participants { get; set; }

        public override string Command
        {
            get
            {
                // A null State becomes an empty string through Convert.ToString, and null strings
                // become empty through XmlEncode, so unset properties give empty elements.
                return XmlFormat(_command, Url, RequestedAction, FromAddress, ToAddress, Convert.ToString(State), TargetMediaAddress);
            }
        }
        #endregion

        #region Constructors
        public Dialog()
        {

        }

        public Dialog(string xml):base(xml)
        {

        }
        #endregion

        public override void FromXml(string xml)
        {
            var xmlDocument = new XmlDocument();
            xmlDocument.LoadXml(xml);
            // Paths are built from the root element's own name, so they resolve under the document
            // root whatever it is called.
            var root = xmlDocument.DocumentElement.Name;

            RequestedAction = GetXPathValue(xmlDocument, root + "/requestedAction");
            this.FromAddress = GetXPathValue(xmlDocument, root + "/fromAddress");
            Url = GetXPathValue(xmlDocument, root + "/uri");
            var sState = GetXPathValue(xmlDocument, root + "/state");
            // TryParseEnum returns the zero member for a missing or unknown state, so after
            // FromXml, State is never null.
            State = TryParseEnum<DialogState>(sState);
            TargetMediaAddress = GetXPathValue(xmlDocument, root + "/targetMediaAddress");
            CallType = GetXPathValue(xmlDocument, root + "/mediaProperties/callType");

            Participants = GetParticipantsValue(xmlDocument, root + "/participants");

            var xcPreviousToAddress = GetXPathValue(xmlDocument, root + "/toAddress");
            // FindAll copies the matches into a new list, so the sort in GetToAddress leaves
            // Participants in document order. With no participants the null propagates, and
            // GetToAddress returns an empty string.
            var agentToAddress = GetToAddress(Participants?.FindAll(prt => prt.MediaAddressType.ToUpperInvariant() == Participant.AGENT_DEVICE));

            //Possible overwrite of the calculated toAddress by the Dialog XML data
            if(String.Compare(FromAddress, agentToAddress, StringComparison.OrdinalIgnoreCase) == 0)  //Check to see if this is an OUTBOUND call that was initiated from Finesse
            {
                ToAddress = xcPreviousToAddress;
                return;
            }

            ToAddress = agentToAddress;
        }


        /// <summary>
        /// Sorts newest state change first and returns that participant's address. Example: agent
        /// entries 1001 changed at 10:05 and 1002, ALERTING, changed at 10:00 give 1001, and
        /// PreviousAddress becomes 1002. PreviousAddress is left untouched when there is only one
        /// entry or the second is not ALERTING.
        /// </summary>
        private string GetToAddress(List<Participant> participantsList)
        {
            string returnValue = string.Empty;

            if (participantsList != null && participantsList.Any())
            {
                participantsList.Sort((a, b) => b.StateChangeTime.CompareTo(a.StateChangeTime));
                returnValue = participantsList[0].MediaAddress;

                if(participantsList.Count > 1 && participantsList[1].State == ParticipantState.ALERTING)
                {
                    PreviousAddress = participantsList[1].MediaAddress;
                }
            }
            return returnValue;
        }

        /// <summary>
        /// MediaAddressType matches ignoring case, but MediaAddress must equal InvolvedExtension.Id
        /// exactly. An error is logged whenever nothing is found, including when InvolvedExtension
        /// is unset.
        /// </summary>
        public Participant GetInvolvedAgentParticipant()
        {
            var agentExtension = InvolvedExtension?.Id;
            Participant participant = null;
            if (agentExtension != null)
            {
                // Participants is null when the dialog had no participants, which gives no
                // match.
                participant = Participants?.FirstOrDefault(p => p.MediaAddressType.Equals(Participant.AGENT_DEVICE, StringComparison.OrdinalIgnoreCase) &&
                                                                p.MediaAddress == InvolvedExtension.Id);
            }

            if (participant == null) Logger.ErrorFormat("Could not find agent participant in dialog, involved extension {0}", agentExtension);

            return participant;
        }

        /// <summary>
        /// Gives UNKNOWN when no agent participant matches.
        /// </summary>
        public ParticipantState GetInvolvedAgentParticipantState()
        {
            var participant = GetInvolvedAgentParticipant();
            ParticipantState returnValue = ParticipantState.UNKNOWN;
            if (participant != null)
            {
                returnValue = participant.State;
            }

            return returnValue;
        }

    }
}
