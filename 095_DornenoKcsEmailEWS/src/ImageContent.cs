/*
 * Holds one image's bytes in memory alongside its file extension.
 */
using System.IO;

namespace Dorneno.Kcs.Email.EWS
{
    public class ImageContent
    {
        public MemoryStream Content { get; set; }
        public string ImageExtension { get; set; }
    }
}
