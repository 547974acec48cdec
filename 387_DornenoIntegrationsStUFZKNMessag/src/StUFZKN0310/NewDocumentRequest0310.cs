namespace Dorneno.Integrations.StUFZKN.Messages.StUFZKN0310
{
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// NewDocumentRequest class.
    /// </summary>
    [Serializable]
    [DataContract]
    public class NewDocumentRequest0310 : DocumentRequest0310
    {
    }
}
