/*
 * WCF service contract that starts file generation from XML metadata and reports a status by
 * reference, with both result enums registered as known types.
 */
using System.ServiceModel;
using System.Xml;

namespace VelviVia.FileGeneration.Interfaces
{
    [ServiceContract]
    [ServiceKnownType(typeof(FileGenerationType))]
    [ServiceKnownType(typeof(FileGenerationStatusValue))]
    public interface IFileGenerator
    {

        /// <summary>
        /// This operation alone uses XmlSerializer instead of the default DataContractSerializer.
        /// </summary>
        [OperationContract]
        [XmlSerializerFormat]
        FileGenerationResult StartFileGeneration(string FileUniqueId, string MainEntityUniqueId, XmlDocument xdGeneratedMetaData);

        [OperationContract]
        Status FileGenerationStatus(string sReference);

    }
}
