namespace Dorneno.Integrations.StUFZKN.Messages.StUFZKN0310
{
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// NewCaseRequest class.
    /// </summary>
    [Serializable]
    [DataContract]
    public class NewCaseRequest0310 : CaseRequest0310
    {
    }
}
