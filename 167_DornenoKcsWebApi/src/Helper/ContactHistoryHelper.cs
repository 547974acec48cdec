/*
 * Reports whether the process runs in a container by reading the ALDEVIK_EnvironmentType variable.
 */
using System;

namespace Dorneno.Kcs.Web.Api.Helper
{
    public static class ContactHistoryHelper
    {
        /// <summary>
        /// Checks applicaiton running on container.
        /// </summary>
        /// <returns>running on container or not</returns>
        public static bool IsContainerEnvironment()
        {
            // The process-level value wins, and the machine-level value is read only when the
            // process one is null or empty. The match against "container" ignores case.
            string environment = System.Environment.GetEnvironmentVariable("ALDEVIK_EnvironmentType");

            if (string.IsNullOrEmpty(environment))
            {
                environment = System.Environment.GetEnvironmentVariable("ALDEVIK_EnvironmentType", EnvironmentVariableTarget.Machine);
            }

            bool isContainer = !string.IsNullOrEmpty(environment) && string.Compare(environment, "container", true) == 0;

            return isContainer;
        }

    }
}
