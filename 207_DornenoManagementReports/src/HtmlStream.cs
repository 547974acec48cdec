/*
 * Memory buffer for one HTML5 rendering output, tagged with the name, extension, encoding and MIME
 * type the renderer supplied.
 */
using System.IO;
using System.Text;

namespace Dorneno.ManagementReports
{
    public class HtmlStream : MemoryStream
    {
        public string sName;
        public string sExtension;
        public Encoding Encoding;
        public string sMimeType;
    }
}
