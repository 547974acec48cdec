namespace Dorneno.Integrations.StUFZKN.Messages.StUFZKN0310
{
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// DeleteCaseRequest class.
    /// </summary>
    [Serializable]
    [DataContract]
    public class DeleteCaseRequest0310 : CaseRequest0310
    {
    }
}
