/*
 * Outcomes of a health check, where Failed is 0 and so the default value.
 */
namespace Dorneno.Kcs.Core.Dtos
{
    public enum HealthCheckResultType
    {
        Failed,
        Passed,
        Aborted,
        Unknown,
        Warning
    }
}
