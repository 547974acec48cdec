using System;
using Dorneno.Kcs.Core.Messages;

namespace Dorneno.Kcs.SystemComponents.Messages
{
    /// <summary>
    /// Request for MergeLetterTemplate
    /// </summary>
    [Serializable]
    public partial class MergeLetterTemplateRequest : Message
    {
        /// <summary>
        /// Request for MergeLetterTemplate
        /// </summary>
        public MergeLetterTemplateRequest()
        { }
    }
}
