using System;
using Microsoft.WindowsAzure.ServiceRuntime;

namespace Dorneno.Shared.Config
{
    /// <summary>
    /// Fournisseur d'accès à la configuration de Windows Azure.
    /// </summary>
    public class AzureConfigProvider : ConfigProvider
    {
         /// <summary>
        /// Initializes a new instance of the <see cref="AzureConfigProvider"/> class.
        /// </summary>
        public AzureConfigProvider()
        {
            // Fails at construction outside the cloud role so that misuse is caught early.
            if (!RoleEnvironment.IsAvailable)
                throw new InvalidOperationException("The AzureConfigProvider can only be used when running in a Windows Azure environment.");
        }
    }
}
