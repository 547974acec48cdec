/*
 * Serves an image of a scan item, a stored blob, a queued file or a scan page file, chosen by the
 * query string. ProcessRequest reads the requested width, height and page into instance fields,
 * runs a cache check, and passes control to one of the Generate methods. Each method sends the
 * image service's result either as a file written to the response or as a stream copied out by
 * WriteStreamOut. Paths built from query values are checked with IsPathInFolder before they are
 * read, and temporary files returned by conversions are deleted in finally blocks.
 */
using System;
using System.Web;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using Decos.TorraDex;
using Dorneno.TorraDex;
using Dorneno.GaltaNia;
using System.Drawing.Imaging;
using Dorneno.MiraTix;
using System.Collections.Generic;
using System.Collections;
using System.Security;
using System.Drawing;

namespace Decos.SydaFen
{
	/// <summary>
    /// Returns an image in PNG-format.
    /// Takes the following arguments:
    ///  - "file":  blob key, or a file in the queuing folder (see "UnlinkedFile")
    ///  - "scan":  Decos scan key
    ///  - "scanpage":  scan page file name
    ///  - "UnlinkedFile": determines if file should be treated as an unlinked
    ///  
    /// 
    /// Note: must get image data first, before outputting header/statuscode.
	/// </summary>
	public class PNGHandler : IHttpHandler 
    {
		/// <summary>
		/// Chunk size for WriteStreamOut; a read shorter than this ends the copy loop.
		/// </summary>
		private const int BUFFER_SIZE = 65536;
		/// <summary>
		/// Default size, used when the w or h value converts to 0 and no tablet size was chosen.
		/// </summary>
		private const int IMG_WIDTH  = 1280;
		private const int IMG_HEIGHT = 1024;
		
        /// <summary>
        /// ProcessRequest overwrites these three fields before any Generate method reads them.
        /// </summary>
        private int m_iWidth = IMG_WIDTH;
		private int m_iHeight = IMG_HEIGHT;
        private int m_iPageNumber = 1;
		private const string LINKFILEFOLDER = "Queue";
		/// <summary>
		/// Filled from Common.DecosApp on first use of the DecosApp property and reused for the
		/// rest of the request.
		/// </summary>
		private App m_App;

        private App DecosApp
        {
            get
            {
                if (m_App == null) 
                {
                    m_App = Common.DecosApp;
                }
                return m_App;
            }
        }
		
		/// <summary>
		/// A non-empty scan key takes priority; otherwise the file value (blob key or queued file)
		/// is tried, then scanpage. Any exception is traced and the request ends without an error
		/// status.
		/// </summary>
		public void ProcessRequest(HttpContext context)
		{
			string sFile = null;
	
			try 
            {
				HttpResponse response = context.Response;
				
				// clear everything in buffer
				response.Clear();
				// With buffering off, the chunks that WriteStreamOut flushes reach the client as
				// they are written.
				response.BufferOutput = false;

				// Values that convert to 0 are replaced with defaults below.
				m_iWidth = DornenoGlobal.ConvertNullToInt32(context.Request.QueryString["w"]);
				m_iHeight = DornenoGlobal.ConvertNullToInt32(context.Request.QueryString["h"]);
                m_iPageNumber = DornenoGlobal.ConvertNullToInt32(context.Request.QueryString["p"]);

                // if we don't have a requested size (width and height = 0), but are on a tablet, use a somewhat higher resolution so that the tiles look nice and sharp
                if (m_iWidth == 0 && m_iHeight == 0)
                {
                    var detectedDimensions = Config.ScreenDetected;
                    if ((detectedDimensions != null && detectedDimensions.IsTablet) || DecosApp.User.CanViewTabletUI)
                    {
                        if (detectedDimensions != null)
                        {
                            // For example, a detected 1280 x 800 screen gives a 2560 x 1600
                            // request.
                            m_iWidth = 2 * detectedDimensions.ScreenWidth;
                            m_iHeight = 2 * detectedDimensions.ScreenHeight;
                        }
                        else
                        {
                            // Twice the default 1280 x 1024, used when the user may view the
                            // tablet UI but no screen size was detected.
                            m_iWidth = 2560;
                            m_iHeight = 2048;
                        }
                    }

                }

				// Each dimension gets its default separately, so w=500 alone gives 500 x 1024,
				// because a non-zero width skips the tablet branch.
				if (m_iWidth == 0)
				{
					m_iWidth = IMG_WIDTH;
				}
				if (m_iHeight == 0)
				{
					m_iHeight = IMG_HEIGHT;
				}
				if (m_iPageNumber == 0)
				{
					m_iPageNumber = 1;
				}

				// && binds tighter than ||, so this means thumbnail-sized (width < 210 and height
				// < 288) or caching enabled by config. For example, 200 x 280 is always cached,
				// while 200 x 300 is cached only if the config allows it.
				bool bCacheImage = m_iWidth < 210 && m_iHeight < 288 || this.DecosApp.Config.CacheFileViewerImages;

				string sScanKey = Microsoft.Security.Application.Sanitizer.GetSafeHtmlFragment(context.Request.QueryString["scan"]);
				if (sScanKey != null && sScanKey.Length > 0)
				{
					// True means the cache check has already answered the request as not modified,
					// so nothing more is sent.
					if (!CheckCacheState(context, sScanKey, null, bCacheImage))
					{
						// conver first scan page
						var oDecosScanItem = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sScanKey, this.DecosApp, "SCAN") as IGaltaNiaScan;

						// An unknown key or a missing view right ends the request with no content.
						if (oDecosScanItem == null || !oDecosScanItem.Rights.MayView)
						{
							return;
						}
						else
						{
							using (var imageService = new ImageProcessingServiceClient(this.DecosApp)) 
							{
								// A null result means failure, and an empty one means nothing to
								// send. A non-empty path is deleted in the finally block.
								sFile = imageService.ConvertToPNG(sScanKey, m_iWidth, m_iHeight);
							}
							if (sFile == null)
							{
								// no permissions or conversion failed
								if (response.IsClientConnected)
								{
									CommonWeb.DontCache(response);
								}
								
								return;
							}
							if (sFile.Length > 0)
							{
								// The converted file may be a JPEG, so the content type follows
								// its detected type.
								if (ImageTransform.GetColorType(sFile) == ColorType.JPG)
								{
									response.ContentType = "image/jpeg";
								}
								else
								{
									response.ContentType = "image/png";
								}
								if (response.IsClientConnected)
								{
									response.WriteFile(sFile);
								}
								if (response.IsClientConnected)
								{
									response.Flush();
									// After the flush, SuppressContent and CompleteRequest keep
									// later pipeline output from being appended to the image
									// bytes.
									response.SuppressContent = true;
									context.ApplicationInstance.CompleteRequest();
								}
							}
						}
					}
				}
				else
				{
					string sLocalFile = Microsoft.Security.Application.Sanitizer.GetSafeHtmlFragment(context.Request.QueryString["file"]);
					string sDt = Microsoft.Security.Application.Sanitizer.GetSafeHtmlFragment(context.Request.QueryString["dt"]);
					// File and scanpage requests base caching only on the dt value; when it is
					// missing, no-cache headers are set.
					if (!CheckCacheState(context, sDt, bCacheImage))
					{
						if (sLocalFile != null && sLocalFile.Length > 0)
						{
							if (DornenoGlobal.ConvertNullToBool(context.Request.QueryString["UnlinkedFile"]))
							{

								// open com file (other application work with same file)
								string sQueuingPath = this.DecosApp.Config.GetFileQueuingPath("");
								// The name comes from the query string, so the assembled path must
								// resolve inside the queuing folder before it is read.
								string sQueuedFile = DornenoGlobal.AssemblePath(sQueuingPath, sLocalFile);
								if (!IsPathInFolder(sQueuingPath, sQueuedFile))
								{
									CommonWeb.DontCache(response);
									return;
								}
								GenerateImageForFile(sQueuedFile, response);
							}
							else
							{
								GenerateImageForBlobkey(sLocalFile, response);
							}
						}
						else
						{
							string sScanPageFileName = Microsoft.Security.Application.Sanitizer.GetSafeHtmlFragment(context.Request.QueryString["scanpage"]);
                            // Scan page names with a .DSI extension (case-insensitive) are not
                            // rendered and get no body.
                            if (
                                sScanPageFileName != null &&
                                sScanPageFileName.Length > 0 &&
                                String.Compare(Path.GetExtension(sScanPageFileName), ".DSI", true) != 0
                                )
                            {
								GenerateImageForScanpage(sScanPageFileName, context);
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				Trace.Write(ex);
                return;
			}
			finally
			{
				// Only the scan branch sets sFile; the other branches delete their own temporary
				// files.
				if (!string.IsNullOrEmpty(sFile))
				{
                    System.IO.DornenoFso.DeleteFile(sFile);
				}
			}
		}

		/// <summary>
		/// Resolves the blob, checks view rights, then renders from the blob's file on disk or,
		/// when database file storage is enabled, from an in-memory copy of its binary.
		/// </summary>
		private void GenerateImageForBlobkey(string sBlobkey, HttpResponse response)
		{
			try 
			{
				IGaltaNiaBlob oGaltaNiaBlob = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sBlobkey, this.DecosApp, "BLOB") as IGaltaNiaBlob;
				if (oGaltaNiaBlob != null)
				{
					oGaltaNiaBlob.DisplayContext["FileViewer"] = true;
				}
				if (oGaltaNiaBlob == null || !oGaltaNiaBlob.Rights.MayView)
				{
					// no permissions
					if (response.IsClientConnected)
					{
						// Ends the request with no image when the blob is unknown or may not be
						// viewed.
						response.End();
					}
					return;
				}

				if (!oGaltaNiaBlob.Application.Config.DatabaseFileStorageEnabled)
				{
					// Open part of file
					GenerateImageForFile(oGaltaNiaBlob.FileName, response);
				}
				else
				{
					using (var stream = new MemoryStream())
                    {
                        // With an object store connection string or service URL configured, the
                        // binary is downloaded by its first primary key value from the files
                        // store; otherwise its stream is copied into memory.
                        if (!string.IsNullOrEmpty(oGaltaNiaBlob.Application.Config.AzureStorageConnectionString) || !string.IsNullOrEmpty(oGaltaNiaBlob.Application.Config.S3ServiceUrl))
                        {
                            string recordId = oGaltaNiaBlob.DatabaseBlob.CurrentFileVersion.DefaultFileRepresentation.DBinary.PrimaryKey[0].Value;
							oGaltaNiaBlob.DatabaseBlob.CurrentFileVersion.DefaultFileRepresentation.DBinary.DownloadFromObjectStore(stream, "files", recordId);
                        }
						else
                        {
                            // Binary will always be local cached for definite database import
							using (var fileStream =
								   oGaltaNiaBlob.DatabaseBlob.CurrentFileVersion.DefaultFileRepresentation.DBinary.GetStream(
									   Dorneno.EldeTra.Interfaces.IDBinaryAccess.Read, true))
							{
								DornenoGlobal.CopyStream(fileStream, stream, true, false);
							}
						}

                        using (var imageService = new ImageProcessingServiceClient(DecosApp))
                        {
                            // No file name is passed with the in-memory bytes, so the blob's
                            // extension tells the service what format it is reading.
                            using (var output = imageService.CreatePngThumbnailStream(stream, oGaltaNiaBlob.Extension, new Size(m_iWidth, m_iHeight), m_iPageNumber))
                            {
                                if (output == null)
                                {
                                    CommonWeb.DontCache(response);
                                    return;
                                }

                                // send something in response
                                WriteStreamOut(output, response);
                            }
                        }
                    }
				}
			}
			catch (Exception ex)
			{
				Trace.Write(ex);
			}
		}
			
		/// <summary>
		/// Places the scan page name under the configured scan source and replaces %USER% with the
		/// current user name. Paths outside that folder are refused. PDFs are rendered from a temp
		/// copy, other files through ScanPageToImage, and both temp files are deleted in finally.
		/// </summary>
		private void GenerateImageForScanpage(string sScanfile, HttpContext context)
		{
			string sThumbnailFile = null;
			string sTempJpgFile = null;
			HttpResponse response = context.Response;
			try 
			{
				// create temp jpg file
				sTempJpgFile = System.IO.EvtaDorFile.GetTempFileName(this.DecosApp.Config.TempPath, ".scan.pdf"); // using a .jpg extension doesn't work with the imageprocesseringservice, so we use a pdf, the imageservice doesn't care either way since it just creates a png as output
				// replace UserName in scanpath
				sScanfile = DornenoGlobal.AssemblePath(this.DecosApp.Config.ScanSource, sScanfile);
				sScanfile = sScanfile.Replace("%USER%", this.DecosApp.User.UserName);
				string sScanFolder = DornenoGlobal.ConvertNullAndTrim(this.DecosApp.Config.ScanSource).Replace("%USER%", this.DecosApp.User.UserName);
				if (!IsPathInFolder(sScanFolder, sScanfile))
				{
					CommonWeb.DontCache(response);
					return;
				}

				DateTime dtModified = DornenoFSO.GetLastWriteTime(sScanfile); 
				if (DornenoGlobal.IsPDF(sScanfile))
				{
					// File.Copy without overwrite fails if the target exists, so any file already
					// at the temp name is removed first.
					System.IO.DornenoFso.DeleteFile(sTempJpgFile);
					File.Copy(sScanfile, sTempJpgFile);
					response.ContentType = "image/png";
					GenerateImageForFile(sTempJpgFile, response);
				}
				else
				{
					using (var imageService = new ImageProcessingServiceClient(this.DecosApp))
					{
						// Returns a temp image path, or null on failure; the path is deleted in
						// finally.
						sThumbnailFile = imageService.ScanPageToImage(sScanfile, m_iWidth, m_iHeight);
					}
					if (sThumbnailFile == null)
					{
					    // no permissions or file does not exist
                        CommonWeb.DontCache(response);
					    return;
					}
					if (ImageTransform.GetColorType(sThumbnailFile) == ColorType.JPG)
					{
						response.ContentType = "image/jpeg";
					}
					else
					{
						response.ContentType = "image/png";
					}
				
					if (response.IsClientConnected)
					{
						response.WriteFile(sThumbnailFile); 
					}
					if (response.IsClientConnected)
					{
						response.Flush();
                        response.SuppressContent = true;
                        context.ApplicationInstance.CompleteRequest();
					}
				}
				return;
			}
			catch (Exception ex)
			{
				Trace.Write(ex);
				return;
			}
			finally
			{
				if (!string.IsNullOrEmpty(sThumbnailFile))
				{
                    System.IO.DornenoFso.DeleteFile(sThumbnailFile);
				}
				if (!string.IsNullOrEmpty(sTempJpgFile))
				{
                    System.IO.DornenoFso.DeleteFile(sTempJpgFile);
				}
			}
		}

		/// <summary>
		/// Renders page m_iPageNumber at the requested size into a stream and copies it out. A null
		/// stream sets no-cache headers and sends nothing.
		/// </summary>
		private void GenerateImageForFile(string sFile, HttpResponse response)
		{
			using (var imageService = new ImageProcessingServiceClient(this.DecosApp))
			{
				using (var output = imageService.CreatePngThumbnailStream(sFile, new Size(m_iWidth, m_iHeight), m_iPageNumber))
				{
					if (output == null)
					{
					    CommonWeb.DontCache(response);
					    return;
					}
					// send something in response
					WriteStreamOut(output, response);
				}
			}
		}
		
		/// <summary>
		/// Both paths are made absolute, which also resolves ".." segments, and the folder gets
		/// exactly one trailing separator. So C:\Scan matches C:\Scan\a.tif but not C:\Scans\a.tif.
		/// An empty folder means the current directory, and the prefix test ignores case.
		/// </summary>
		private static bool IsPathInFolder(string sFolder, string sPath)
		{
			string sBase = Path.GetFullPath(string.IsNullOrEmpty(sFolder) ? "." : sFolder);
			sBase = sBase.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
			string sFull = Path.GetFullPath(sPath);
			return sFull.StartsWith(sBase, StringComparison.OrdinalIgnoreCase);
		}

		/// <summary>
		/// Copies a stream to the response in BUFFER_SIZE chunks and flushes after each one,
		/// stopping when the client disconnects. Errors are traced, not thrown.
		/// </summary>
		private void WriteStreamOut(Stream str, HttpResponse response)
		{
			try 
			{
                if (str == null)
				{
					return;
				}
                
                using (BinaryReader binReader = new BinaryReader(str))
				{
					// Rewinds first, because the producer may leave the position at the end of the
					// data.
					binReader.BaseStream.Position = 0;
					Byte[] oByteData = new Byte[BUFFER_SIZE];
					int iBytesRead = 0;
                    do
                    {
                        // The last chunk is short. For example, 150000 bytes go out as 65536,
                        // 65536 and 18928, and the short read ends the loop. Exactly 131072 bytes
                        // need one more read that returns 0 and writes nothing.
                        iBytesRead = binReader.Read(oByteData, 0, BUFFER_SIZE);
                        if (response.IsClientConnected)
                        {
                            response.OutputStream.Write(oByteData, 0, iBytesRead);
                        } 
                        
                        if (response.IsClientConnected)
                        {
                            try
                            {
                                response.Flush();
                                Thread.Sleep(10);
                            }
                            catch
                            {
                                //Can't flush; exception was thrown: The remote host closed the connection; there is nothingwrong with the reading process from stream.
                            }
                        }
					} while (iBytesRead == BUFFER_SIZE && response.IsClientConnected);
					// Close the bit reader
					binReader.Close();

				}
			}
			catch(Exception ex)
			{
				Trace.WriteLine(ex);
			}
        }

		/// <summary>
		/// Used for scan requests. When caching is off it sets no-cache headers and returns false.
		/// Otherwise the scan page's last-modified time is passed to CommonWeb.CheckCacheState, and
		/// true means the client's copy is current and has already been answered. Errors are traced
		/// and return false.
		/// </summary>
		private bool CheckCacheState(HttpContext context, string sScanItemKey, string sScanPageFileName, bool bCacheImage)
		{
			try
			{
				if (!bCacheImage)
				{
					CommonWeb.DontCache(context.Response);
                    return false;
				}

				if (sScanItemKey != null || sScanPageFileName != null)
				{
					// When dt is missing on a Webkit browser, the method returns false without
					// setting cache headers.
					if (Config.IsWebkit && string.IsNullOrEmpty(Microsoft.Security.Application.Sanitizer.GetSafeHtmlFragment(context.Request.QueryString["dt"])))
					{
						// Webkit ignores Cache-Control: no-cache-store, so prevent re-request if the image has already been imported in queue
						return false;
					}
					else
					{
						DateTime dtLastModified = CommonShared.ScanPageDateTime(this.DecosApp, sScanItemKey, sScanPageFileName);
						// DateTime.MinValue means no time is known, so no cache check is made and
						// the image is produced.
						if (dtLastModified != DateTime.MinValue)
						{
							if (CommonWeb.CheckCacheState(context, dtLastModified, true, 365)) // 1 year
							{
								// File not modified, so a file is already sent back
								return true;
							}
						}
					}
				}
			}
			catch(Exception ex)
			{
				Trace.Write(ex);
			}
			return false;
		}
		
		/// <summary>
		/// Used for file and scanpage requests: the last-modified time is parsed from the dt query
		/// value instead of being looked up.
		/// </summary>
		private bool CheckCacheState(HttpContext context, string sDt, bool bCacheImage)
		{
			try
			{
				if (sDt == null || sDt.Length == 0 || !bCacheImage)
				{
					CommonWeb.DontCache(context.Response);
                    return false;
				}
				DateTime dtLastModified = CommonShared.ScanPageDateTimeFromQueryParam(sDt);
				if (dtLastModified != DateTime.MinValue)
				{
					if (CommonWeb.CheckCacheState(context, dtLastModified, true, 365)) // 1 year
					{
						// File not modified, so a file is already sent back
						return true;
					}
				}
			}
			catch(Exception ex)
			{
				Trace.Write(ex);
			}
			return false;
		}
		
		/// <summary>
		/// False, because width, height and page number are kept in fields for the current request.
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
