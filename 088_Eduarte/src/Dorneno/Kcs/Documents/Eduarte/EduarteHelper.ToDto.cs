/*
 * Maps participant document records from the Eduarte support classes to the platform's document
 * DTOs, and reads files from disk into byte arrays. The list methods call the single-item method
 * for each element and return null, not an empty list, for null or empty input. The mapped DTOs
 * carry this namespace as ObjectSource, which is the value the download handler later tests for
 * ".EDUARTE".
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

using Dorneno.Kcs.Documents.Dtos;
using Dorneno.Kcs.Core.Dtos;
using dsr = Dorneno.Kcs.SupportClasses.Eduarte.Deelnemers;

namespace Dorneno.Kcs.Documents.Eduarte
{
    internal class EduarteHelper
    {
        internal static List<DocumentDto> ToDocumentDtoList(List<dsr.updateDocumentBijDeelnemer> documents)
        {
            List<DocumentDto> result = null;
            if (documents != null && documents.Count > 0)
            {
                result = new List<DocumentDto>();
                foreach (var dto in documents)
                {
                    var document = ToDocumentDto(dto);
                    result.Add(document);
                }
            }
            return result;
        }

        internal static DocumentDto ToDocumentDto(dsr.updateDocumentBijDeelnemer document)
        {
            var result = new DocumentDto();
            // A null record still yields a DTO, but one with no Id and no ObjectSource.
            if (document != null)
            {
                result.Id = document.documentID;
                result.ObjectSource = typeof(EduarteHelper).Namespace;
            }
            return result;
        }

        internal static FileDocumentDto ToFileDocumentDto(dsr.updateDocumentBijDeelnemer file)
        {
            var result = new FileDocumentDto();
            if (file != null)
            {
                result.Id = file.documentID;
                result.FileName = file.bestandsNaam;
                result.Description = file.documentTypeCode;
                // An empty date leaves CreationDate at its default. Non-empty text is parsed with
                // the current culture, and text it cannot parse throws FormatException to the
                // caller.
                if (!string.IsNullOrEmpty(file.ontvangstdatum))
                    result.CreationDate = Convert.ToDateTime(file.ontvangstdatum);
            }
            // Set outside the null check, so even a null record gets an ObjectSource.
            result.ObjectSource = typeof(EduarteHelper).Namespace;
            return result;
        }

        internal static List<FileDocumentDto> ToFileDocumentDtoList(List<dsr.updateDocumentBijDeelnemer> files)
        {
            List<FileDocumentDto> result = null;
            if (files != null && files.Any())
            {
                result = new List<FileDocumentDto>();
                foreach (var eduFile in files)
                {
                    var file = ToFileDocumentDto(eduFile);
                    result.Add(file);
                }
            }
            return result;
        }

        internal static byte[] ReadFileIntoByteArray(string fileName)
        {
            byte[] result = null;
            // Errors opening the file happen before the try, so they propagate to the caller.
            FileStream documentStream = new FileStream(fileName, FileMode.Open, FileAccess.Read);
            try
            {
                // Convert.ToInt32 throws for files larger than int.MaxValue bytes. That error and
                // any read error are caught, the stream is closed, and result is returned as it
                // stands: null if the array was never allocated.
                int numBytes = Convert.ToInt32(documentStream.Length);
                result = new byte[numBytes];
                documentStream.Read(result, 0, numBytes);
                documentStream.Close();
            }
            catch (Exception)
            {
                if (documentStream != null)
                    documentStream.Close();
            }
            return result;
        }

    }  //end Class
}
