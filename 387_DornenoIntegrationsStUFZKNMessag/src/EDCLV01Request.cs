namespace Dorneno.Integrations.StUFZKN.Messages
{
    using System;
    using System.Runtime.Serialization;

    using Dorneno.Integrations.StUF.ZKN.v0310;
    using Dorneno.Integrations.StUF.ZKN.v0310.BeantwoordVraag;

    /// <summary>
    /// A request message for StUF ZKN (edc lv01 request)
    /// </summary>
    [Serializable]
    [DataContract]
    public class EDCLV01Request : QuestionRequest
    {
        /// <summary>
        /// Gets or sets the gelijk.
        /// </summary>
        [DataMember]
        public EDCbasis gelijk { get; set; }

        /// <summary>
        /// Gets or sets the parameters.
        /// </summary>
        [DataMember]
        public ParametersVraag parameters { get; set; }

        /// <summary>
        /// Gets or sets the scope.
        /// </summary>
        [DataMember]
        public EDCbasis scope { get; set; }

        /// <summary>
        /// Gets or sets the stuurgegevens.
        /// </summary>
        [DataMember]
        public EDCStuurgegevensLv01 stuurgegevens { get; set; }
    }
}
