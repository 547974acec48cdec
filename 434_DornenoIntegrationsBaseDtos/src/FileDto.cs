using System;
using System.Runtime.Serialization;

namespace Dorneno.Integrations.Base.Dtos
{
    [Serializable]
    [DataContract]
    public class FileDto : BaseDto
    {
        [DataMember]
        public string UniqueId { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public string FileType { get; set; }

        [DataMember]
        public string FilePath { get; set; }

        [DataMember]
        public string FileSequence { get; set; }

        [DataMember]
        public int? FileVersion { get; set; }
    }
}
