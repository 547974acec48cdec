using System;
using System.Threading.Tasks;
using Dorneno.Zgw.Base.Services;
using Dorneno.Zgw.Drc.Interfaces;

namespace Dorneno.Zgw.Drc.Services.Interfaces
{
    /// <summary>
    /// This is the interface for Bestandsdeel Services
    /// </summary>
    public interface IBestandsdeelService : IBaseApiService
    {
        /// <summary>
        /// This method is used to update a given file
        /// </summary>
        /// <param name="blobPartKey">UUID for the file blob</param>
        /// <param name="tempFile">FilePath for received file in server</param>
        /// <returns>Returns result as object that can be serialized ti JSON or XML</returns>
        Task<BestandsDeel> UpdateFilePartAsync(System.Guid blobPartKey, string tempFile);

        /// <summary>
        /// This method is used to validate ContentLength against FileSize
        /// </summary>
        /// <param name="uuid">UUID for the file that has been uploaded</param>
        /// <param name="lContentLength">ContentLength</param>
        void ValidateFilePart(Guid uuid, long lContentLength);

        /// <summary>
        /// This method is used to get the temp file path for the given parameter
        /// </summary>
        /// <param name="uuid">UUID for the file that has been uploaded</param>
        string PartFileTempPath(Guid uuid);

        /// <summary>
        /// This method is used to validate the input lock with the existing lock
        /// </summary>
        /// <param name="uuid">UUID for the file that has been uploaded</param>
        /// <param name="lock">Lock to be validated against the existing loc</param>
        void ValidateFileLock(Guid uuid, string @lock);
    }
}
