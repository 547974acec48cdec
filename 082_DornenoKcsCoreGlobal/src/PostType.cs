namespace Dorneno.Kcs.Core.Global
{
public enum PostType
{
        /// <summary>
        /// Get must stay 0 because configuration relies on it as the default.
        /// </summary>
        Get = 0,  // Needed the defualt value of 0 for configuration
        Post
    }
}
