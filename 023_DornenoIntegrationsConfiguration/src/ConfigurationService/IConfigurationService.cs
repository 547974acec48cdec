using Dorneno.Integrations.Configuration.ConfigurationService;
using System;
using System.CodeDom.Compiler;
using System.IO;
using System.ServiceModel;

namespace Dorneno.Integrations.Configuration.ConfigurationService {
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [ServiceContractAttribute(ConfigurationName="ConfigurationService.IConfigurationService")]
    public interface IConfigurationService {
        
        [OperationContractAttribute(Action="http://tempuri.org/IConfigurationService/GetSettings", ReplyAction="http://tempuri.org/IConfigurationService/GetSettingsResponse")]
        System.IO.Stream GetSettings(System.Guid instanceId, string productVersion);
    }
}
