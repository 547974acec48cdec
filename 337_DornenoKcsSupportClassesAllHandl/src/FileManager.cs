/*
 * Copies a local file into the configured upload directory under a name with a timestamp added,
 * records it as a FileEntity through the caller's persistence manager and returns the new record's
 * Id. On any failure it returns an empty string: empty arguments, a missing source file or
 * persistence manager, an empty upload path setting, or an exception from the copy or the save,
 * which is logged.
 */
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Interfaces.Repository;
using Dorneno.Kcs.Files.Dtos;
using Dorneno.Kcs.Files.Entities;
using log4net;
using System;
using System.IO;

namespace Dorneno.Kcs.SupportClasses.AllHandlers
{
    public class FileManager
    {
        private readonly ILog _logger = LogManager.GetLogger(typeof(FileManager));
        /// <summary>
        /// The name and extension come from fileName while the bytes come from filePath, so the two
        /// may differ. The caller keeps ownership of persistenceManager, which is not disposed
        /// here.
        /// </summary>
        public string CreateFile(string fileName, string filePath, string createdById, IPersistenceManager persistenceManager)
        {
            _logger.Debug(">> CreateFile");
            var fileId = string.Empty;
            try
            {
                if (!string.IsNullOrEmpty(fileName) && !string.IsNullOrEmpty(filePath) && File.Exists(filePath) && persistenceManager != null)
                {
                    _logger.Debug("File path: " + filePath);
                    var fileExtension = Path.GetExtension(fileName);
                    var fileNameWithoutExtension = Path.GetFileNameWithoutExtension(fileName);
                    // A timestamp suffix keeps uploads apart, e.g. "report.pdf" becomes
                    // "report_20240105031522.pdf".
                    var fileNameUpload = fileNameWithoutExtension + "_" + DateTime.Now.ToString("yyyyMMddHHmmss") + fileExtension;
                    // The upload directory is read from the handler settings on every call, so a
                    // change to the setting applies to the next upload.
                    var targetPath = Dorneno.Kcs.Configuration.ConfigurationSettings.GetHandlerSettingByKey("Dorneno.Kcs.Files.Cdr", "FILEUPLOADPATH");
                    if (!string.IsNullOrEmpty(targetPath))
                    {
                        _logger.Debug("Target path or file cdr's upload path configuration: " + targetPath);
                        //Creates all directories and subdirectories in the specified path unless they already exist
                        bool ifExists = System.IO.Directory.Exists(targetPath);
                        if (!ifExists)
                        {
                            _logger.Debug("Target path does not exists so creating...");
                            System.IO.Directory.CreateDirectory(targetPath);
                        }
                        string targetFilepath = Path.Combine(targetPath, fileNameUpload);
                        // The final argument is true, so a file already at the target path is
                        // replaced.
                        System.IO.File.Copy(filePath, targetFilepath, true);
                        // Name keeps the file name as given and Path points to the copy, so the
                        // record refers to the uploaded file, not the source. The record is saved
                        // only after the copy succeeds, and the Id assigned by Save is what the
                        // method returns.
                        var folderEntity = new FileEntity { Title = fileNameWithoutExtension, Description = null, Name = fileName, CreatedById = createdById, CreatedOn = DateTime.Now, Path = targetFilepath, AttachmentType = AttachmentType.NotDefined, IsInternal = true };
                        persistenceManager.Save(folderEntity);
                        fileId = folderEntity.Id;
                    }
                    else
                    {
                        _logger.Error("File cdr's upload path configuration is empty");
                    }
                }
                else
                {
                    _logger.Debug("Either file name or file path is empty or file does not exists on specific path");
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
            _logger.Debug("<< CreateFile, File id: " + fileId);
            return fileId;
        }
    }
}
