namespace Dorneno.Integrations.StUFZKN.Messages
{
    using System;
    using System.Runtime.Serialization;

    using Dorneno.Integrations.StUF.ZKN.v0310;

    /// <summary>
    /// Besluit Synchronous lv01.
    /// </summary>
    [Serializable]
    [DataContract]
    public class BSLLV01Request : QuestionRequest
    {
        /// <summary>
        /// Gets or sets the gelijk.
        /// </summary>
        [DataMember]
        public BSLbasis gelijk { get; set; }

        /// <summary>
        /// Gets or sets the parameters.
        /// </summary>
        [DataMember]
        public ParametersVraag parameters { get; set; }

        /// <summary>
        /// Gets or sets the objScope.
        /// </summary>
        [DataMember]
        public BSLbasis objScope { get; set; }

        /// <summary>
        /// Gets or sets the stuurgegevens.
        /// </summary>
        [DataMember]
        public StuurgegevensLv01 stuurgegevens { get; set; }
    }
}
