// Stand-in for the Windows Azure service runtime, which is not served here: this machine is no cloud role, so no role environment is available and no local resource exists.
using System;

namespace Microsoft.WindowsAzure.ServiceRuntime
{
    public static class RoleEnvironment
    {
        public static bool IsAvailable => false;

        public static LocalResource GetLocalResource(string localResourceName)
        {
            throw new RoleEnvironmentException("No role environment: local resource '" + localResourceName + "' does not exist.");
        }
    }

    public abstract class LocalResource
    {
        public abstract string RootPath { get; }
    }

    public class RoleEnvironmentException : Exception
    {
        public RoleEnvironmentException(string message) : base(message) { }
    }
}
