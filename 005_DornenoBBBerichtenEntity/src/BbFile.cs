/*
 * Holds one file's bytes together with their Base64 text, byte count and a description passed
 * through Helper.TrimString with a limit of 40.
 */
using System;
using Dorneno.BB.Utility;
using Ent = Dorneno.BB.ConnectServiceWrapper.ConnectEntityService;

namespace Dorneno.BB.BerichtenEntity
{
    [Serializable]
    public class BbFile
    {
        public string Base64String { get; set; }
        public long FileSize { get; private set; }
        public string FilePath { get; private set; }
        public string Description { get; set; }
        public byte[] FileBytes { get; set; }
        public Ent.File FileEntity { get; set; }

        public BbFile(byte[] file, string sFileDescription)
        {
            this.FileBytes = file;
            // Base64 text and size are computed once here, so assigning FileBytes later does not
            // update them; a null array throws.
            this.Base64String = Convert.ToBase64String(file);
            this.FileSize = file.Length;
            this.Description = Helper.TrimString(sFileDescription, 40);
        }
    }
}
