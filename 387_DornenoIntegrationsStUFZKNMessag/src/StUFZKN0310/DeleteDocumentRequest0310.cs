namespace Dorneno.Integrations.StUFZKN.Messages.StUFZKN0310
{
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// DeleteDocumentRequest class.
    /// </summary>
    [Serializable]
    [DataContract]
    public class DeleteDocumentRequest0310 : DocumentRequest0310
    {
    }
}
