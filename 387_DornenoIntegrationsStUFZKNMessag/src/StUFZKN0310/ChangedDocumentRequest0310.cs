namespace Dorneno.Integrations.StUFZKN.Messages.StUFZKN0310
{
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// ChangedDocumentRequest class.
    /// </summary>
    [Serializable]
    [DataContract]
    public class ChangedDocumentRequest0310 : DocumentRequest0310
    {
    }
}
