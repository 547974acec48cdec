/*
 * Defines the contract for pre-install steps and the event data they raise. A step exposes a
 * version and description, reports progress through OnProgressChanged, and runs against a
 * string-keyed parameter dictionary whose key names are given in ParameterConstant. The v2
 * contract adds a Validate call taking the same dictionary and an error event carrying
 * InstallErrorEventArgs; log output is a separate opt-in interface.
 */
using System;
using System.Collections.Generic;

namespace Dorneno.Integration.Admin.Install
{
    public class ProgressEventArgs : EventArgs
    {
        public string Status { get; private set; }
        /// <summary>
        /// Stored as given; the constructor does no range check.
        /// </summary>
        public int Percentage { get; private set; }
        public ProgressEventArgs(string status, int percentage)
        {
            Status = status;
            Percentage = percentage;
        }
    }

    public class ParameterConstant
    {
        public const string INTEGRATION_PATH = "INTEGRATIONPATH";
        public const string CONFIGFILEPATH = "CONFIGFILEPATH";
    }

    [Serializable]
    public class InstallErrorEventArgs : EventArgs
    {
        public string ErrorCode { get; private set; }
        public string Message { get; private set; }
        /// <summary>
        /// Version alone has a public setter, so it can be filled in after construction.
        /// </summary>
        public string Version { get; set; }
        public string Severity { get; private set; }

        /// <summary>
        /// Only the message is required; the other fields default to null.
        /// </summary>
        public InstallErrorEventArgs(string message, string errorCode = null, string version = null, string severity = null)
        {
            Message = message;
            ErrorCode = errorCode;
            Version = version;
            Severity = severity;
        }
    }

    /// <summary>
    /// Pre-install interface
    /// </summary>
    public interface IPreInstall
    {
        System.Version Version { get; }
        string Description { get; }
        event ProgressHandler OnProgressChanged;
        bool Run(Dictionary<string, object> parameters);
    }

    public interface IPreInstallLogEvent
    {
        event LogEventHandler OnLogEventOccurred;
    }

    public interface IPreInstall_v2 : IPreInstall
    {
        event InstallErrorHandler OnErrorOccurred;
        bool Validate(Dictionary<string, object> parameters);
    }
}
