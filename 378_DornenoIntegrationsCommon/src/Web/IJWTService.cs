/*
 * Declares one operation that turns a JWTContainerModel into a token string.
 */
namespace Dorneno.Integrations.Common.Web
{
    public interface IJWTService
    {
        #region Method(s)

        string GenerateToken(JWTContainerModel model);

        #endregion
    }
}
