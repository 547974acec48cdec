/*
 * Outcome codes where the mixed-case names alias three of the uppercase values.
 */
namespace Dorneno.Kcs.Files.Dtos
{
    public enum ResultStatus
    {
        SUCCESS,

        ERROR,

        PATHNOTCONFIGURE,

        FAILEDTOFETCH,

        Success = SUCCESS,

        AppSettingEmptyException = PATHNOTCONFIGURE,

        SharedPathNotFound = FAILEDTOFETCH
    }
}
