/*
 * HTTP handler for uploading an image used in email or letter templates and returning it as a
 * base64 data URI in JSON. A request is served only when its Origin matches the application URL
 * and its sessionToken query value is a known session token. The first uploaded file is rejected
 * when its extension or its sniffed MIME type is on a block list. It is then saved with a
 * timestamped name under CachedData, read back with GDI+ and re-encoded. Each failure ends the
 * response with a 400 or 401 status.
 */
using Dorneno.Kcs.Core.Global;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Web;

namespace Dorneno.Kcs.Web.ManagementConsole
{
    public class FileUploader : IHttpHandler
    {
        #region Private members
        /// <summary>
        /// Extensions are compared after lowercasing, and the leading dot is included, as
        /// Path.GetExtension returns it.
        /// </summary>
        private List<string> blacklistExtension = new List<string>() {
            ".exe",
            ".com",
            ".bat",
            ".htm",
            ".html",
            ".js",
            ".ts",
            ".reg",
            ".vbs",
            ".msi",
            ".asp",
            ".aspx",
            ".ashx",
            ".asmx",
            ".ascx",
            ".asax",
            ".axd",
            ".svc",
            ".cshtml",
            ".vbhtml",
            ".config",
            ".shtml",
            ".cer"
        };

        /// <summary>
        /// The MIME types checked against this list come from urlmon content sniffing, not from the
        /// client-supplied ContentType.
        /// </summary>
        private List<string> blacklistMimeType = new List<string>() {
            "application/x-msdownload",
            "application/x-zip-compressed",
            "application/x-compressed",
            "application/zip",
            "multipart/x-zip",
            "text/html",
            "text/ecmascript",
            "application/x-javascript"
        };
        #endregion

        #region Public methods
        public void ProcessRequest(HttpContext context)
        {
            if (IsValidRequest(context))
            {
                if (context.Request.Files.Count > 0)
                {
                    HttpPostedFile file = context.Request.Files[0];
                    string contentType = file.ContentType;
                    string fileName, filePath;
                    // Only when the browser is detected as IE, the file name is cut to its last
                    // backslash segment, because that browser can send a full client path.
                    if (System.Web.HttpContext.Current.Request.Browser.Browser.ToUpper() == "IE")
                    {
                        string[] files = file.FileName.Split(new char[] { '\\' });
                        fileName = files[files.Length - 1];
                    }
                    else
                    {
                        fileName = file.FileName;
                    }
                    string extension = Path.GetExtension(fileName);

                    if (IsValidFileType(extension, file))
                    {

                        string filenameWithoutExt = Path.GetFileNameWithoutExtension(fileName);
                        // A timestamp is inserted before the extension, so "logo.png" is saved as
                        // "logo_<yyyyMMddHHmmss>.png". Two uploads of the same name in the same
                        // second resolve to the same path.
                        string newfilename = filenameWithoutExt + '_' + DateTime.Now.ToString("yyyyMMddHHmmss") + extension;
                        // Only the emailtemplate and lettertemplate sources, matched without
                        // regard to case, save the file and write a body. Any other source ends
                        // with an empty default response.
                        if (string.Compare(context.Request.QueryString["source"], "emailtemplate", true) == 0 || string.Compare(context.Request.QueryString["source"], "lettertemplate", true) == 0)
                        {
                            string cachedFolder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CachedData");
                            if (!Directory.Exists(cachedFolder))
                            {
                                Directory.CreateDirectory(cachedFolder);
                            }
                            filePath = Path.Combine(cachedFolder, newfilename);
                            file.SaveAs(filePath);
                            string base64String = ImageToBase64(filePath, contentType);
                            context.Response.Write(JsonConvert.SerializeObject(new { results = base64String }));
                        }
                    }
                    else
                    {
                        context.Response.StatusCode = 400;
                        context.Response.StatusDescription = "Invalid file type";
                        context.Response.End();
                    }
                }
                else
                {
                    context.Response.StatusCode = 400;
                    context.Response.End();
                }
            }
            else
            {
                context.Response.Status = "401 Unauthorized";
                context.Response.StatusCode = 401;
                context.Response.End();
            }
        }


        /// <summary>
        /// Loads the saved file with GDI+ and saves it again in its detected format. A file GDI+
        /// can't load makes Image.FromFile throw, and nothing here catches that. The prefix uses
        /// the client's ContentType, giving for example "data:image/png;base64,...".
        /// </summary>
        private string ImageToBase64(string path, string contentType)
        {
            string base64String = string.Empty;

            using (Image image = Image.FromFile(path))
            {
                using (MemoryStream m = new MemoryStream())
                {
                    image.Save(m, image.RawFormat);
                    byte[] imageBytes = m.ToArray();
                    base64String = Convert.ToBase64String(imageBytes);
                    base64String = "data:" + contentType + ";base64," + base64String;
                }
            }

            return base64String;

        }

        /// <summary>
        /// Both checks must pass. For example, "photo.EXE" gives ".exe" and is rejected before any
        /// sniffing. A file with no extension passes the first check, and the empty string that
        /// getMimeFromFile returns on failure is not in the MIME list either.
        /// </summary>
        private bool IsValidFileType(string extension, HttpPostedFile file)
        {
            bool isValid = false;
            if (!blacklistExtension.Contains(extension.TrimEnd('.', ' ').ToLowerInvariant()))
            {
                string mimeType = getMimeFromFile(file);
                if (!blacklistMimeType.Contains(mimeType.ToLowerInvariant()))
                {
                    isValid = true;
                }
            }

            return isValid;
        }

        [DllImport(@"urlmon.dll", CharSet = CharSet.Unicode)]
        private extern static int FindMimeFromData(
            IntPtr pBC,
            [MarshalAs(UnmanagedType.LPWStr)] string pwzUrl,
            [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.I1, SizeParamIndex = 3)]
            byte[] pBuffer,
            int cbSize,
            [MarshalAs(UnmanagedType.LPWStr)] string pwzMimeProposed,
            int dwMimeFlags,
            out IntPtr ppwzMimeOut,
            int dwReserved
        );

        /// <summary>
        /// Passes at most the first 4096 bytes to urlmon's FindMimeFromData, with the file name as
        /// a hint and no proposed type. A non-zero HRESULT gives an empty string, otherwise the
        /// result is the lowercased MIME type. The read moves the upload's InputStream position
        /// forward.
        /// </summary>
        public static string getMimeFromFile(HttpPostedFile file)
        {
            IntPtr mimePtr;
            int len = file.ContentLength;
            if (len > 4096)
                len = 4096;
            byte[] data = new byte[len];
            file.InputStream.Read(data, 0, len);

            // The returned string is allocated by COM, so it is released with FreeCoTaskMem on
            // both paths.
            var hres = FindMimeFromData(IntPtr.Zero, file.FileName, data, len, null, 0, out mimePtr, 0);
            if (hres != 0)
            {
                Marshal.FreeCoTaskMem(mimePtr);
                return "";
            }

            string mime = Marshal.PtrToStringUni(mimePtr);
            Marshal.FreeCoTaskMem(mimePtr);
            return mime.ToLower();
        }

        /// <summary>
        /// The Origin header must be present and parse as an absolute URI. Its scheme, host and
        /// port must equal those of the application URL, ignoring case and path. Only then is the
        /// sessionToken query value checked through the OData service.
        /// </summary>
        private bool IsValidRequest(HttpContext context)
        {
            var result = false;
            var originValue = context.Request.Headers["Origin"];
            if (!String.IsNullOrEmpty(originValue))
            {
                var applicationUrl = AppSettings.AldevikApplicationUrl;
                Uri originUri, applicationUri;

                if (!String.IsNullOrEmpty(applicationUrl) && Uri.TryCreate(originValue, UriKind.Absolute, out originUri) && Uri.TryCreate(applicationUrl, UriKind.Absolute, out applicationUri)
                    && Uri.Compare(originUri, applicationUri, UriComponents.SchemeAndServer, UriFormat.Unescaped, StringComparison.OrdinalIgnoreCase) == 0)
                {
                    var sessionTokenId = context.Request.QueryString["sessionToken"];
                    if (AppSettings.IsValidSessionToken(sessionTokenId))
                    {
                        result = true;
                    }
                }
            }
            return result;
        }
        #endregion

        /// <summary>
        /// False makes ASP.NET build a new handler, with new block lists, for each request.
        /// </summary>
        public bool IsReusable
        {
            get
            {
                return false;
            }
        }
    }
}
