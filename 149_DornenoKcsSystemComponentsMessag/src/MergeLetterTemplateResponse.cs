using System;
using Dorneno.Kcs.Core.Messages;

namespace Dorneno.Kcs.SystemComponents.Messages
{
    /// <summary>
    /// Response for MergeLetterTemplate
    /// </summary>
    [Serializable]
    public partial class MergeLetterTemplateResponse : ActionResponse
    {
        /// <summary>
        /// Response for MergeLetterTemplate
        /// </summary>
        public MergeLetterTemplateResponse()
        { }
    }
}
