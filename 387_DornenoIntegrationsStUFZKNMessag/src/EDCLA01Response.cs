namespace Dorneno.Integrations.StUFZKN.Messages
{
    using System;
    using System.Runtime.Serialization;

    using Dorneno.Integrations.Base.Messages;
    using Dorneno.Integrations.StUF.ZKN.v0310;

    /// <summary>
    /// A response message for StUF ZKN (edc lv01 request)
    /// </summary>
    [Serializable]
    [DataContract]
    public class EDCLA01Response : ResponseMessage
    {
        /// <summary>
        /// The document answer to an EDCLV01Request.
        /// </summary>
        [DataMember]
        public StUF.ZKN.v0310.BeantwoordVraag.edcLa01 Edcla01 { get; set; }

        /// <summary>
        /// Defaults to an empty string rather than null. That default applies only when the
        /// constructor runs, not during data contract deserialization.
        /// </summary>
        [DataMember]
        public string FilePath { get; set; } = "";
    }
}
