/*
 * Starts a session from an XML string; the class is marked both Serializable and DataContract.
 */
using Dorneno.Kcs.Core.Messages;

namespace Dorneno.Kcs.Tasks.Messages
{
    #region StartSessionRequest
    [global::System.Serializable]
    [System.Runtime.Serialization.DataContractAttribute]
    public partial class StartSessionRequest : Message
    {
        public string XmlValue { get; set; }

        public StartSessionRequest()
        {
        }
        /// <summary>
        /// Writes the client address into the IpAddress member inherited from Message and keeps the
        /// XML as given.
        /// </summary>
        public StartSessionRequest(string ipAddress, string xmlValue)
        {
            base.IpAddress = ipAddress;
            this.XmlValue = xmlValue;
        }
    }
    #endregion
}
