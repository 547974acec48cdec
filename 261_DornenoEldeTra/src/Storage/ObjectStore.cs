using System.IO;
using System.Threading.Tasks;

namespace Dorneno.EldeTra.Storage
{
    /// <summary>
    /// Implements most of the <see cref="Interfaces.IDbFileBinaryStorage">Binary Storage functionality</see>
    /// </summary>
    public abstract class ObjectStore : Interfaces.IDbFileBinaryStorage
    {
        /// <summary>
        /// Default location/container/bucket for files
        /// Default inside storage methods, be sure to lowercase your Container/path/bucket!
        /// </summary>
        public const string FILESLOCATION = "files";

        /// <summary>
        /// The <see cref="Interfaces.IDbFileStorageConfig">Containing the settings</see>
        /// </summary>
        private Interfaces.IDbFileStorageConfig m_cfgFileStorage;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="config"></param>
        public ObjectStore(Interfaces.IDbFileStorageConfig config)
        {
            // Save FileStorage configuration
            m_cfgFileStorage = config;
        }

        /// <summary>
        /// The <see cref="Interfaces.IDbFileStorageConfig">Containing the settings</see>
        /// </summary>
        /// <returns>The <see cref="Interfaces.IDbFileStorageConfig">Containing the settings</see></returns>
        protected Interfaces.IDbFileStorageConfig Config
        {
            get
            {
                // Null if the factory was given a null config.
                return m_cfgFileStorage;
            }
        }

        /// <summary>
        /// Factory Method, decides which object store to initialize
        /// </summary>
        /// <param name="config">The configurationvalues for the objectstore</param>
        /// <returns>The <see cref="Interfaces.IDbFileBinaryStorage"/>, null if no storage has been initialized</returns>
        public static Interfaces.IDbFileBinaryStorage InitObjectStore(Interfaces.IDbFileStorageConfig config) // Init class based on object storage URI (instead of filesystem)
        {
            // When both Azure and S3 are configured, Azure wins.
            if (!string.IsNullOrEmpty(config.AzureStorageConnectionString))
                return new AzureStorage(config);
            if (!string.IsNullOrEmpty(config.S3ServiceUrl))
                return new S3Storage(config);
            // Null means neither setting is present, and callers must then use non-object storage.
            return null;
        }

        /// <summary>
        /// <see cref="Interfaces.IDbFileBinaryStorage.Delete(string, string)"/>
        /// </summary>
        /// <param name="sLocation"><see cref="Interfaces.IDbFileBinaryStorage.Delete(string, string)"/></param>
        /// <param name="sKey"><see cref="Interfaces.IDbFileBinaryStorage.Delete(string, string)"/></param>
        /// <returns><see cref="Interfaces.IDbFileBinaryStorage.Delete(string, string)"/></returns>
        public abstract Task<bool> Delete(string sLocation, string sKey);

        /// <summary>
        /// <see cref="Interfaces.IDbFileBinaryStorage.Download(string, string, Stream, bool)"/>
        /// </summary>
        /// <param name="sLocation"><see cref="Interfaces.IDbFileBinaryStorage.Download(string, string, Stream, bool)"/></param>
        /// <param name="sKey"><see cref="Interfaces.IDbFileBinaryStorage.Download(string, string, Stream, bool)"/></param>
        /// <param name="strDestination"><see cref="Interfaces.IDbFileBinaryStorage.Download(string, string, Stream, bool)"/></param>
        /// <param name="bUseAsync"><see cref="Interfaces.IDbFileBinaryStorage.Download(string, string, Stream, bool)"/></param>
        /// <returns><see cref="Interfaces.IDbFileBinaryStorage.Download(string, string, Stream, bool)"/></returns>
        public abstract Task<bool> Download(string sLocation, string sKey, Stream strDestination, bool bUseAsync = true);

        /// <summary>
        /// <see cref="Interfaces.IDbFileBinaryStorage.Upload(string, string, Stream)"/>
        /// </summary>
        /// <param name="sLocation"><see cref="Interfaces.IDbFileBinaryStorage.Upload(string, string, Stream)"/></param>
        /// <param name="sKey"><see cref="Interfaces.IDbFileBinaryStorage.Upload(string, string, Stream)"/></param>
        /// <param name="strContent"><see cref="Interfaces.IDbFileBinaryStorage.Upload(string, string, Stream)"/></param>
        /// <returns><see cref="Interfaces.IDbFileBinaryStorage.Upload(string, string, Stream)"/></returns>
        public abstract Task<bool> Upload(string sLocation, string sKey, Stream strContent);
    }
}
