namespace Dorneno.Kcs.Core.Interfaces
{
    /// <summary>
    /// A watcher that follows the changes made online (in the cloud) to one kind of data and
    /// brings them into the local database.
    /// </summary>
    public interface IWatchOnlineChanges
    {
        void WatchChangesOnline();
    }
}
