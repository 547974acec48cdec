// The rest of the VelviVia entity service client (VelviViaService), as the service reference
// generates it: the channel interface, the filter conditions (VelviVia.Filters, part 199) and the
// file upload message (VelviVia.WCF, part 209).
using System.Runtime.Serialization;
using System.ServiceModel;

namespace Dorneno.Kcs.SupportClasses.VelviVia.VelviViaService
{
    public interface IEntityServiceChannel : IEntityService, IClientChannel
    {
    }

    [DataContract(Name = "FilterCondition", Namespace = "http://schemas.datacontract.org/2004/07/VelviVia.Filters")]
    [KnownType(typeof(FilterConditionSQL))]
    public partial class FilterCondition : IExtensibleDataObject
    {
        public ExtensionDataObject ExtensionData { get; set; }

        [DataMember]
        public bool StartBracket { get; set; }

        [DataMember]
        public string PropertyName { get; set; }

        [DataMember]
        public string Operator { get; set; }

        [DataMember]
        public string PropertyValue { get; set; }

        [DataMember]
        public bool EndBracket { get; set; }

        [DataMember]
        public string NextOperator { get; set; }
    }

    [DataContract(Name = "FilterConditionSQL", Namespace = "http://schemas.datacontract.org/2004/07/VelviVia.Filters")]
    public partial class FilterConditionSQL : FilterCondition
    {
        [DataMember]
        public string PropertyFilter { get; set; }
    }

    [MessageContract(WrapperName = "FileMessage", WrapperNamespace = "www.dorneno.com/services", IsWrapped = true)]
    public partial class FileMessage
    {
        [MessageHeader(Namespace = "www.dorneno.com/services", MustUnderstand = true)]
        public File FileEntity;

        [MessageHeader(Namespace = "www.dorneno.com/services", MustUnderstand = true)]
        public bool Uploaded;

        [MessageHeader(Namespace = "www.dorneno.com/services", MustUnderstand = true)]
        public string Token;

        [MessageBodyMember(Namespace = "www.dorneno.com/services", Order = 1)]
        public System.IO.Stream FileData;
    }
}
