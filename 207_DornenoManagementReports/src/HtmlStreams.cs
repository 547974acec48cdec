/*
 * Collects the streams the Telerik HTML5 renderer requests and writes them to disk.
 * CreateStreamCallback is handed to RenderReport and records each requested stream. Write is
 * called afterwards: it saves image streams as separate files in the root folder and appends every
 * other stream to the HTML file. It then rewrites the image references in that file so they
 * include the extension.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Dorneno.EvdaBex;

namespace Dorneno.ManagementReports
{
    public class HtmlStreams : List<HtmlStream>
    {
        /// <summary>
        /// The stream goes back to the renderer and also stays in the list, so its content is still
        /// available to Write after rendering ends.
        /// </summary>
        public Stream CreateStreamCallback(string name, string extension, Encoding encoding, string mimeType)
        {
            HtmlStream htmlStream = new HtmlStream() {sName = name, sExtension = extension, Encoding = encoding, sMimeType = mimeType};
            Add(htmlStream);
            return htmlStream;
        }

        public void Write(string rootFolderName, string completeFileName)
        {
            var outputImageFiles = new List<string>();
            foreach (HtmlStream stream in this)
            {
                try
                {
                    var toOutput = new byte[stream.Length];
                    stream.Seek(0, SeekOrigin.Begin);
                    stream.Read(toOutput, 0, toOutput.Length);

                    // The MIME type is matched case-insensitively on IMAGE; every other type is
                    // treated as page content.
                    if (stream.sMimeType.ToUpperInvariant().Contains("IMAGE"))
                    {
                        var imageFileName = stream.sName + "." + stream.sExtension;
                        // An existing image of the same name is deleted first because WriteToFile
                        // appends rather than overwrites.
                        File.Delete(DornenoGlobal.AssemblePath(rootFolderName, imageFileName));
                        WriteToFile(stream.ToArray(), DornenoGlobal.AssemblePath(rootFolderName, imageFileName));
                        outputImageFiles.Add(imageFileName);
                    }
                    else
                    {
                        // Several non-image streams are concatenated into the same HTML file in
                        // list order.
                        WriteToFile(stream.ToArray(), completeFileName);
                    }
                }
                catch
                {
                    throw;
                }
            }
            if (outputImageFiles.Any())
            {
                AdjustImagePath(completeFileName, completeFileName, outputImageFiles, rootFolderName);
            }
        }

        private void WriteToFile(byte[] fileContent, string fileName)
        {
            // FileMode.Append creates the file when absent and adds to its end; a caller that
            // wants a fresh file must delete it first, as ReportBase.WriteOutputToDisk does.
            var outputFileStream = File.Open(fileName, FileMode.Append);
            try
            {
                outputFileStream.Write(fileContent, 0, fileContent.Length);
            }
            catch
            {
                throw;
            }
            finally
            {
                outputFileStream.Close();
            }
        }

        private void AdjustImagePath(string completeFileName, string path, IEnumerable<string> imageFiles, string rootFolderName)
        {
            try
            {
                var htmlOutput = new StringBuilder(File.ReadAllText(completeFileName));
                foreach (var outputImageFile in imageFiles)
                {
                    var invalidImagePath = Path.GetFileNameWithoutExtension(outputImageFile);
                    if (invalidImagePath != null)
                    {
                        // Every occurrence of the bare name is replaced, so for a stream named
                        // img1 with extension png each img1 in the HTML becomes img1.png.
                        htmlOutput.Replace(invalidImagePath, outputImageFile);
                    }
                }
                File.WriteAllText(completeFileName, htmlOutput.ToString());
            }
            catch
            {
                throw;
            }
        }

    }
}
