namespace Dorneno.Integrations.Common.IO
{
    public interface IDornenoFileSystemWatcher
    {
        /// <summary>
        /// The delegate type comes from the DornenoFileSystemWatcher class, so implementers depend
        /// on that type.
        /// </summary>
        event DornenoFileSystemWatcher.FileEventHandler Changed;

        void Start();
    }
}
