/*
 * Finds files linked to an entity, and inserts, uploads and downloads file content through the
 * injected entity service. DownloadFileAsPdf returns content as a byte array, and the
 * BBSendOnlyPDF setting decides how. When it is set, only files already named .pdf are passed
 * through; otherwise the service is asked for a PDF conversion. If anything in that attempt
 * throws, the method falls back to the unconverted download.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dorneno.BB.Repositories.Interfaces;
using Dorneno.BB.ConnectServiceWrapper.ConnectEntityService;
using Dorneno.BB.ConnectServiceWrapper;
using System.IO;
using Dorneno.BB.Utility;
using log4net;
namespace Dorneno.BB.Repositories
{
    public class FileRepository : IFileRepository
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(FileRepository));
        
        IEntityService connectService;
        const string ERRORCODE = "BE100203";

        public FileRepository(IEntityService connectService)
        {
            this.connectService = connectService;
        }

        public IEnumerable<Entity> GetLinkedFiles(Entity entity)
        {
            // Unlike the address lookups, the entity's own identifier is passed as the third
            // argument, not a configured collection. A null result is returned as is.
            Entity[] linkedEntites = connectService.GetLinkedEntities(entity, "FILE", entity.Identifier);
            if (linkedEntites != null && linkedEntites.Any())
            {
                foreach (Entity fileEntity in linkedEntites)
                {
                    // Each linked File is tagged with the parent entity's class name in upper
                    // case, so a parent of class Citizen gives ParentEntityType CITIZEN. Other
                    // linked entity kinds are left unchanged.
                    if (fileEntity is Dorneno.BB.ConnectServiceWrapper.ConnectEntityService.File)
                    {
                        ((Dorneno.BB.ConnectServiceWrapper.ConnectEntityService.File)fileEntity).ParentEntityType = 
                            entity.GetType().Name.ToUpper();
                    }
                }
            }

            return linkedEntites;
        }


        public Dorneno.BB.ConnectServiceWrapper.ConnectEntityService.File InsertFile(Dorneno.BB.ConnectServiceWrapper.ConnectEntityService.File file)
        {
            return connectService.InsertFile(file);
        }


      

        public Stream DownloadFile(Dorneno.BB.ConnectServiceWrapper.ConnectEntityService.File file)
        {
            return connectService.DownloadFile(file);
        }

        public FileMessage UploadFile(FileMessage fileMessage)
        {
            return connectService.UploadFile(fileMessage);
        }

        public byte[] DownloadFileAsPdf(Dorneno.BB.ConnectServiceWrapper.ConnectEntityService.File file)
        {
            Logger.Debug("DownloadFileAsPdf: Start");
            byte[] content = null;
            try
            {
                Logger.DebugFormat("File Identifier: {0}; File Name: {1} ItemKey:{2}", file.Identifier, file.FileName, file.DornenoUniqueID);
                if (ConfigurationSettings.Settings.BBSendOnlyPDF)
                {
                    // The extension check ignores case, so report.PDF passes. Any other file is
                    // skipped, and the method returns null for it.
                    if (file.FileName.EndsWith(".pdf", StringComparison.InvariantCultureIgnoreCase))
                    {
                        content = DownloadOriginalFile(file);
                    }
                    else
                    {
                        Logger.Debug("This file is skipped...");
                    }
                }
                else
                {
                    // The converted stream is disposed once it has been read fully into memory.
                    using (var stream = connectService.DownloadAsPDF(file))
                    {
                        content = Helper.ReadToEnd(stream);
                    }
                }
            }
            catch
            {
                // This runs on any exception in the try block, not only a failed conversion. An
                // exception from this fallback download propagates to the caller.
                Logger.Debug("Downloading original file, as Download as PDF failed.");
                content = DownloadOriginalFile(file);
            }
            Logger.Debug("DownloadFileAsPdf: End");

            return content;
        }

        private byte[] DownloadOriginalFile(Dorneno.BB.ConnectServiceWrapper.ConnectEntityService.File file)
        {
            byte[] content = null;
            using (var stream = connectService.DownloadFile(file))
            {
                content = Helper.ReadToEnd(stream);
            }
            return content;
        }
    }
}
