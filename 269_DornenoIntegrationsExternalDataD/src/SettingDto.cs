using System;
using System.Runtime.Serialization;

namespace Dorneno.Integrations.ExternalData.Dtos
{
    /// <summary>
    /// One provider setting handed along with a search request; the extension methods in
    /// Dtos.Extension read them by key.
    /// </summary>
    [Serializable]
    [DataContract]
    public class SettingDto
    {
        [DataMember]
        public string Key { get; set; }

        [DataMember]
        public object Value { get; set; }
    }
}
