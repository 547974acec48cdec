using Dorneno.Kcs.Core.Messages;

namespace Dorneno.Kcs.Configuration.Messages
{
    /// <summary>
    /// Serializable so instances can be serialized; adds no fields of its own.
    /// </summary>
    [System.Serializable]
    public class UpdateApplicationSettingRequest : Message
    {
        public UpdateApplicationSettingRequest()
        {
        }

        /// <summary>
        /// The setting whose value is sent to the cloud.
        /// </summary>
        public Dorneno.Kcs.Configuration.Dtos.ApplicationSettingDto ApplicationSettingDto { get; set; }
    }
}
