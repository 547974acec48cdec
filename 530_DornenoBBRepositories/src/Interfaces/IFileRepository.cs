/*
 * Contract for listing files linked to an entity, inserting and uploading files, and downloading a
 * file either as a raw stream or as a byte array meant to hold PDF content.
 */
using System.Collections.Generic;
using Dorneno.BB.ConnectServiceWrapper.ConnectEntityService;
using System.IO;
namespace Dorneno.BB.Repositories.Interfaces
{
    public interface IFileRepository
    {

        IEnumerable<Entity> GetLinkedFiles(Entity entity);

        byte[] DownloadFileAsPdf(Dorneno.BB.ConnectServiceWrapper.ConnectEntityService.File file);


        Dorneno.BB.ConnectServiceWrapper.ConnectEntityService.File InsertFile(Dorneno.BB.ConnectServiceWrapper.ConnectEntityService.File file);


        Stream DownloadFile(Dorneno.BB.ConnectServiceWrapper.ConnectEntityService.File file);

        FileMessage UploadFile(FileMessage fileMessage);

        
    }
}
