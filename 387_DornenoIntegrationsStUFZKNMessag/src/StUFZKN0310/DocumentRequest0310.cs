namespace Dorneno.Integrations.StUFZKN.Messages.StUFZKN0310
{
    using System;
    using System.Runtime.Serialization;

    using Dorneno.Integrations.Base.Dtos;

    /// <summary>
    /// DocumentRequest class.
    /// </summary>
    [Serializable]
    [DataContract]
    public class DocumentRequest0310 : BaseSendNotificatonMessage
    {
        /// <summary>
        /// Gets or sets the new notification document.
        /// </summary>
        [DataMember]
        public DocumentDto NewDocument { get; set; }

        /// <summary>
        /// Gets or sets the old notification document.
        /// </summary>
        [DataMember]
        public DocumentDto OldDocument { get; set; }

        /// <summary>
        /// Gets or sets the file.
        /// </summary>
        [DataMember]
        public FileDto File { get; set; }

        /// <summary>
        /// True when the file content differs from the old document. When it is false, only the
        /// metadata in NewDocument and OldDocument has changed. Derived classes for new, changed
        /// and deleted documents share this field.
        /// </summary>
        [DataMember]
        public bool IsFileContentChanged { get; set; }
    }
}
