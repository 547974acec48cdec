namespace Dorneno.Integrations.StUFZKN.Messages
{
    using System;
    using System.Runtime.Serialization;

    using Dorneno.Integrations.StUF.ZKN.v0310;

    /// <summary>
    /// A request message for StUF ZKN (zaak lv01 request)
    /// </summary>
    [Serializable]
    [DataContract]
    public class ZAKLV01Request : QuestionRequest
    {
        /// <summary>
        /// Gets or sets the gelijk.
        /// </summary>
        [DataMember]
        public ZAKbasis gelijk { get; set; }

        /// <summary>
        /// Gets or sets the parameters.
        /// </summary>
        [DataMember]
        public ParametersVraag parameters { get; set; }

        /// <summary>
        /// Gets or sets the objScope.
        /// </summary>
        [DataMember]
        public ZAKbasis objScope { get; set; }

        /// <summary>
        /// Gets or sets the stuurgegevens.
        /// </summary>
        [DataMember]
        public StuurgegevensLv01 stuurgegevens { get; set; }

        /// <summary>
        /// Tells which related data the query asks for along with the case.
        /// </summary>
        [DataMember]
        public QueryScope queryScope { get; set; }
    }

    /// <summary>
    /// Values are serialized by name. Renaming or reordering members changes what existing senders
    /// and receivers exchange.
    /// </summary>
    public enum QueryScope
    {
        /// <summary>
        /// The case only.
        /// </summary>
        Case,
        /// <summary>
        /// The case with its decisions.
        /// </summary>
        CaseDecision,
        /// <summary>
        /// The case with its statuses.
        /// </summary>
        CaseStatus,
        /// <summary>
        /// The case with its documents.
        /// </summary>
        CaseDocument,
        /// <summary>
        /// The case with everything linked to it (the validator's L scope).
        /// </summary>
        L,
        /// <summary>
        /// The case with its statuses, documents and decisions.
        /// </summary>
        All,
        /// <summary>
        /// The case with its last status.
        /// </summary>
        LastStatus,
        /// <summary>
        /// The case with its documents.
        /// </summary>
        Documents,
        /// <summary>
        /// The ZDS questions' scopes (372): case details, status, status and result, documents.
        /// </summary>
        CaseDetails,
        CaseState,
        CaseStateAndResult,
        CaseDocuments
    }
}
