using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Linq;
using Dorneno.Kcs.Configuration;

namespace Dorneno.Kcs.Reports.Native
{
    /// <summary>
    /// One in-memory stream per output part that Telerik renders, tagged with the name, extension,
    /// encoding and MIME type it asked for.
    /// </summary>
    internal class HtmlStream : MemoryStream
    {
        public string Name;

        public string Extension;

        public Encoding Encoding;

        public string MimeType;
    }

    /// <summary>
    /// Collects every stream handed to Telerik during one HTML render so the parts can be written
    /// out together afterwards.
    /// </summary>
    internal class HtmlStreams : System.Collections.Generic.List<HtmlStream>
    {
        //Called by Telerik to create stream for each HTML page
        public Stream CreateStreamCallback(string name, string extension, Encoding encoding, string mimeType)
        {
            var htmlStream = new HtmlStream
            {
                Name = name,
                Extension = extension,
                Encoding = encoding,
                MimeType = mimeType
            };
            // The stream must be kept here before returning it, because Telerik writes into it and
            // Write later reads it back from this list.
            Add(htmlStream);
            return htmlStream;
        }

        /// <summary>
        /// Write HTML stream to Web path
        /// </summary>
        /// <param name="targetPath"> path to save file</param>
        /// <param name="fileName">File name i.e Report.html</param>
        public void Write(string targetPath, string fileName)
        {
            // With an empty web root the files are written relative to the current directory and
            // targetPath is used unchanged in image URLs.
            Write(string.Empty, targetPath, fileName);
        }

        /// <summary>
        /// Write HTML stream to Web path
        /// </summary>
        /// <param name="webRoot"></param>
        /// <param name="targetPath"> path to save file</param>
        /// <param name="fileName">File name i.e Report.html</param>
        public void Write(string webRoot, string targetPath, string fileName)
        {
            var imageFiles = new List<string>();
            File.Delete(Path.Combine(webRoot, fileName));
            foreach (var labelsStream in this)
            {
                byte[] bytes = new byte[labelsStream.Length];
                labelsStream.Seek(0, SeekOrigin.Begin);
                labelsStream.Read(bytes, 0, bytes.Length);
                // Parts are told apart only by MIME type: anything whose type contains "image"
                // becomes its own file, and every other part goes to the one HTML file.
                if (labelsStream.MimeType.ToUpperInvariant().Contains("IMAGE"))
                {
                    // Image files are named from the name and extension Telerik supplied, so
                    // AdjustImagePath can later find that name inside the HTML text.
                    var imgFile = labelsStream.Name + "." + labelsStream.Extension;
                    File.WriteAllBytes(Path.Combine(webRoot, imgFile), labelsStream.ToArray());
                    imageFiles.Add(imgFile);
                }
                else
                {
                    // Every non-image part goes to the same fileName, and because WriteToFile
                    // appends, several such parts are concatenated in list order.
                    WriteToFile(labelsStream.ToArray(), Path.Combine(webRoot, fileName));
                }
            }

            if (imageFiles.Any())
            {
                // Stripping the web root turns an absolute target folder into a path relative to
                // the site, so it can be joined onto the base URL.
                if (!string.IsNullOrEmpty(webRoot)) targetPath = targetPath.Replace(webRoot, string.Empty).TrimStart(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
                // Image links are rewritten only after all parts are on disk, because the HTML
                // file is read back from the path it was just written to.
                AdjustImagePath(Path.Combine(webRoot, fileName), targetPath, imageFiles);
            }
        }

        /// <summary>
        /// Update image file path in html to Web URL
        /// </summary>
        /// <param name="webRoot">Path of the HTML file</param>
        /// <param name="path">Generated URL</param>
        /// <param name="imageFiles">List of image file name</param>
        private void AdjustImagePath(string webRoot, string path, IEnumerable<string> imageFiles)
        {
            // An empty setting leaves the base URL empty, so image links are built from the
            // relative path alone.
            var baseUrl = GetApplicationUrlFromSettings();
            if (!string.IsNullOrEmpty(baseUrl)) baseUrl += "//ManagementConsole";
            var html = new StringBuilder(File.ReadAllText(webRoot));
            foreach (var img in imageFiles)
            {
                var trgfolder = Path.Combine(path, img);
                // For example, path "Reports" and image "img1.png" give
                // "<baseUrl>//ManagementConsole/Reports/img1.png" once backslashes are turned into
                // forward slashes.
                trgfolder = Path.Combine(baseUrl, trgfolder).Replace("\\", "/");
                var fileName = Path.GetFileNameWithoutExtension(img);
                // This is a plain text replace of every occurrence of the image name without its
                // extension, not only the one inside the img tag.
                if (fileName != null) html.Replace(fileName, trgfolder);
            }

            html.Replace("border: 2px solid darkblue;", "");

            File.WriteAllText(webRoot, html.ToString());
        }


        private void WriteToFile(byte[] fileContent, string fileName)
        {
            // FileMode.Append adds to any existing file, so writing the same target twice makes it
            // grow instead of being overwritten.
            var file = File.Open(fileName, FileMode.Append);
            file.Write(fileContent, 0, fileContent.Length);
            file.Close();
        }

        /// <summary>
        /// Reads the application setting "KcsApplicationUrl"
        /// </summary>
        /// <returns></returns>
        public static string GetApplicationUrlFromSettings()
        {
            using (ApplicationSettings applicationSettings = new ApplicationSettings())
            {
                return applicationSettings.GetApplicationSetting("KcsApplicationUrl");
            }
        }
    }
}
