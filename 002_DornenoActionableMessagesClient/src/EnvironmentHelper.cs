namespace Dorneno.ActionableMessages.Client
{
    /// <summary>
    /// Maps the environment flag to the service base address.
    /// </summary>
    public class EnvironmentHelper
    {
        /// <summary>
        /// Gets the correct Actionable Messages URI.
        /// </summary>
        /// <param name="actionableMessagesTestEnvironmentEnabled">True for Actionable Messages test environment, False for Actionable Messages production environment.</param>
        /// <returns>
        /// Base address for the Actionable Messages environment.
        /// </returns>
        public string GetEnvironmentBaseAddress(bool actionableMessagesTestEnvironmentEnabled)
        {
            // The Actionable Messages URI is different depending on the environment that it is part of.

            if (actionableMessagesTestEnvironmentEnabled)
            {
                // Test environment. The path must stay empty, because callers pass absolute paths
                // such as "/api/replies" that replace any path here.
                return "https://actionmsgsdev.example";
            }

            // Production is the address used whenever the flag is false.
            return "https://actionablemessages.example";
        }
    }
}
