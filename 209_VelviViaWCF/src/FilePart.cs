/*
 * Types for downloading files in parts: DownloadFilePartInfo keeps server-side state for one
 * download, such as its path, read position and modification time, and FilePart is the WCF
 * contract that carries one chunk.
 */
using System;
using System.Data.SqlClient;
using System.IO;
using System.ServiceModel;
using System.Runtime.Serialization;
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using VelviVia.Entities.Library;
using VelviVia.Exceptions;

namespace VelviVia.WCF
{
    // NOTE: the downloaded 'file' can be either an actual file or a converted PDF
    internal class DownloadFilePartInfo
    {
        public AppFile File { get; set; }
        public string FilePath { get; set; }
        public long Position { get; set; }
        public bool IsTemporaryPath { get; set; }
        public bool ResetConvertedPdf { get; set; }
        public DateTime LastModifiedOn { get; set; }
    }

    [DataContract]
    public class FilePart
    {
        /// <summary>
        /// All three members share Order 0, so DataContractSerializer puts them in alphabetical
        /// order: Data, EndOfFile, Token.
        /// </summary>
        [DataMember(Order = 0)]
        public byte[] Data;

        [DataMember(Order = 0)]
        public string Token;

        [DataMember(Order = 0)]
        public bool EndOfFile;
    }
}
