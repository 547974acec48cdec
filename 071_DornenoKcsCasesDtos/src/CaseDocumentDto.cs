using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using System;

namespace Dorneno.Kcs.Cases.Dtos
{
    /// <summary>
    /// A document as it is related to a case. The actual document is represented by an entity of type <see cref="DocumentDto"/>. 
    /// Via that entity all details and file content can be retrieved.
    /// 
    /// </summary>
    [Schema(ClassType.Dto)]
    [Serializable]
    public class CaseDocumentDto : BaseDto
    {
        /// <summary>
        /// An (optional) description of the case document.
        /// </summary>
        public string Description;

        /// <summary>
        /// The ID of the document, which can be used to retrieve the actual document via <see cref="Document.Document.GetDocument"/>.
        /// </summary>
        public string DocumentId;

        /// <summary>
        /// Title of the case document.
        /// </summary>
        public string Title;
    }
}
