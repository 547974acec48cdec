using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Documents.Dtos;
using System;
using System.Collections.Generic;

namespace Dorneno.Kcs.Documents.Messages
{
    /// <summary>
    /// Class GetMergeTemplatesResponse.
    /// </summary>
    [Serializable]
    [SchemaAttribute(ClassType.NonEntityMessage)]
    public class GetMergeTemplatesResponse : Message
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="GetMergeTemplatesResponse" /> class.
        /// </summary>
        public GetMergeTemplatesResponse()
        {
            // Initialized so that AddValues can append without a null check.
            MergeTemplates = new List<MergeTemplateDto>();
        }

        /// <summary>
        /// Gets or sets the merge templates.
        /// </summary>
        /// <value>The merge templates.</value>
        public List<MergeTemplateDto> MergeTemplates { get; set; }

        /// <summary>
        /// Adds the values.
        /// </summary>
        /// <param name="mergeTemplateValues">The merge template values.</param>
        public void AddValues(Dictionary<string, string> mergeTemplateValues)
        {
            // Each entry becomes one template with Key from the dictionary key and Name from its
            // value; a null dictionary throws.
            foreach (KeyValuePair<string, string> keyValuePair in mergeTemplateValues)
            {
                // The dictionary's enumeration order is not guaranteed, and entries are appended
                // after any templates already in the list.
                MergeTemplates.Add(new MergeTemplateDto { Key = keyValuePair.Key, Name = keyValuePair.Value });
            }
        }
    }
}
