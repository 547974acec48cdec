namespace Dorneno.Certificates.Client
{
    /// <summary>
    /// Describes the behavior when a validation operation encounters a 404 Not Found response.
    /// </summary>
    public enum NotFoundBehavior
    {
        /// <summary>
        /// Throw a <see cref="RestApiException"/>.
        /// </summary>
        Throw,

        /// <summary>
        /// Return a default (probably <c>null</c>) object.
        /// </summary>
        ReturnDefault,
    }
}
