namespace Dorneno.Integrations.VelviVia
{
    /// <summary>
    /// Names of the environment variables that tune the Connect entity service client.
    /// </summary>
    internal static class AppConstants
    {
        /// <summary>true: each request gets its own service, closed when it is collected.</summary>
        public const string STUF_CONNECT_CACHED_DISABLED_KEY = "StUF_ConnectCachedDisabled";

        /// <summary>Retries of a failed file part upload (none when unset).</summary>
        public const string STUF_CONNECT_CALL_MAX_RETRY_COUNT_KEY = "StUF_ConnectCallMaxRetryCount";

        /// <summary>Milliseconds between two upload attempts.</summary>
        public const string STUF_CONNECT_CALL_RETRY_INTERVAL_KEY = "StUF_ConnectCallRetryInterval";
    }
}
