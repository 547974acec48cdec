namespace Dorneno.Kcs.Links.Messages
{
    /// <summary>
    /// A message with no members of its own, built only by its empty constructor.
    /// </summary>
    public class SearchRelatedLinkToNative : Core.Messages.Message
    {
        #region Init
        public SearchRelatedLinkToNative()
        {
        }

        #endregion
    }
}
