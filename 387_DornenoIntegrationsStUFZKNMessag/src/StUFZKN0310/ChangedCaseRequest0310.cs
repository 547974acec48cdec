namespace Dorneno.Integrations.StUFZKN.Messages.StUFZKN0310
{
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// ChangedCaseRequest class.
    /// </summary>
    [Serializable]
    [DataContract]
    public class ChangedCaseRequest0310 : CaseRequest0310
    {
    }
}
