/*
 * Holds a StUF AntwoordEDC body next to two plain strings, a checkout identifier and a file path;
 * unlike EDCLA01Response, FilePath has no default and stays null unless set.
 */
namespace Dorneno.Integrations.StUFZKN.Messages
{
    using System;
    using System.Runtime.Serialization;

    using Dorneno.Integrations.Base.Messages;
    using Dorneno.Integrations.StUF.ZDS;

    /// <summary>
    /// Response message of EDC CheckOut Request.
    /// </summary>
    [Serializable]
    [DataContract]
    public class EDCCheckOutResponse : ResponseMessage
    {
        [DataMember]
        public AntwoordEDC EdcLa01 { get; set; }

        [DataMember]
        public string CheckOutId { get; set; }

        [DataMember]
        public string FilePath { get; set; }
    }
}
