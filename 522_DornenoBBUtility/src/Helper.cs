using log4net;
using System;
using System.IO;
using System.Runtime.Serialization;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace Dorneno.BB.Utility
{
    /// <summary>
    /// Class Helper.
    /// </summary>
    public static class Helper
    {
        /// <summary>
        /// The root path.
        /// </summary>
        public static readonly string RootPath = Path.GetTempPath();

        /// <summary>
        /// The logger.
        /// </summary>
        private static readonly ILog Logger = LogManager.GetLogger(typeof(Helper));

        /// <summary>
        /// Creates the code of the business exception.
        /// </summary>
        /// <param name="moduleCode">The module code.</param>
        /// <param name="errorNo">The error no.</param>
        /// <returns>System.String with the code of the business exception.</returns>
        public static string CreateBusinessExceptionCode(string moduleCode, string errorNo)
        {
            // Plain concatenation, for example module "AB" and number "012" give "AB012"; a null
            // part counts as empty.
            return string.Format("{0}{1}", moduleCode, errorNo);
        }

        /// <summary>
        /// Serializes the specified object.
        /// </summary>
        /// <typeparam name="T">Any object.</typeparam>
        /// <param name="obj">The object.</param>
        /// <returns>
        /// System.String with serialized XML string.
        /// </returns>
        public static string XmlSerialize<T>(T obj)
        {
            Logger.Debug("XmlSerialize: Start");
            var sXml = string.Empty;

            try
            {
                // obj.GetType() serializes the runtime type, not T; a null obj throws here, is
                // logged, and an empty string is returned.
                var xs = new XmlSerializer(obj.GetType());
                using (var ms = new MemoryStream())
                {
                    xs.Serialize(ms, obj);
                    // Decodes as UTF-8, the encoding the serializer writes, and drops the
                    // byte-order mark.
                    ms.Position = 0;
                    sXml = new StreamReader(ms, Encoding.UTF8, true).ReadToEnd();
                    ms.Dispose();
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }

            Logger.Debug("XmlSerialize: End");
            return sXml;
        }

        /// <summary>
        /// Serializes file as XML.
        /// </summary>
        /// <param name="obj">The object to serialize.</param>
        /// <param name="fileName">Name of the file.</param>
        /// <returns>
        ///   <c>true</c> if serialization is done, otherwise <c>false</c>.
        /// </returns>
        public static bool SerializeFile(object obj, string fileName)
        {
            try
            {
                if (!string.IsNullOrEmpty(fileName) && obj != null)
                {
                    if (!Directory.Exists(RootPath))
                    {
                        Directory.CreateDirectory(RootPath);
                    }

                    var serializer = new DataContractSerializer(obj.GetType());

                    // A bare file name is placed in the temporary folder; a name with a directory
                    // part is used as given. A null name never gets here because of the check
                    // above.
                    if (Path.GetDirectoryName(fileName).Length == 0)
                    {
                        fileName = Path.Combine(RootPath, fileName);
                    }

                    // FileMode.Create overwrites any existing file of the same name.
                    using (Stream fileStream = new FileStream(fileName, FileMode.Create))
                    {
                        using (XmlWriter writer = new XmlTextWriter(fileStream, Encoding.UTF8))
                        {
                            serializer.WriteObject(writer, obj);
                        }
                    }

                    return true;
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }

            return false;
        }

        /// <summary>
        /// Deserializes as XML file.
        /// </summary>
        /// <param name="obj">The object to de serialize.</param>
        /// <param name="fileName">Name of the file.</param>
        /// <returns>
        /// Deserialized object
        /// </returns>
        public static object DeSerializeFile(object obj, string fileName)
        {
            try
            {
                if (!string.IsNullOrEmpty(fileName) && obj != null)
                {
                    // Unlike SerializeFile, the name is always combined with RootPath, but
                    // Path.Combine returns fileName unchanged when it is rooted, so absolute paths
                    // still work.
                    fileName = Path.Combine(RootPath, fileName);
                    if (File.Exists(fileName))
                    {
                        var serializer = new DataContractSerializer(obj.GetType());
                        using (FileStream fileStream = new FileStream(fileName, FileMode.Open))
                        {
                            // Default reader quotas would reject large strings and arrays in saved
                            // files; both limits are raised to int.MaxValue.
                            XmlDictionaryReaderQuotas quotas = new XmlDictionaryReaderQuotas();
                            quotas.MaxStringContentLength = int.MaxValue;
                            quotas.MaxArrayLength = int.MaxValue;

                            var reader = XmlDictionaryReader.CreateTextReader(fileStream, quotas);
                            // Returns null when fileName is empty, obj is null, the file is
                            // missing or reading fails. obj is used only for its runtime type, so
                            // it must be an instance of the type that was saved.
                            return serializer.ReadObject(reader);
                        }
                    }
                    else
                    {
                        Logger.DebugFormat("File {0} doesn't exists on disk", fileName);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }

            return null;
        }

        /// <summary>
        /// Deletes the serialized file.
        /// </summary>
        /// <param name="fileName">Name of the file.</param>
        public static void DeleteSerializedFile(string fileName)
        {
            try
            {
                Logger.DebugFormat("DeleteFile started...");
                // Path.GetDirectoryName returns null for a null or root path, so this throws; the
                // exception is logged and nothing is deleted.
                if (Path.GetDirectoryName(fileName).Length == 0)
                {
                    fileName = Path.Combine(RootPath, fileName);
                }
                
                Logger.DebugFormat("deleting file: {0}'", fileName);
                if (File.Exists(fileName))
                {
                    File.Delete(fileName);
                    Logger.Debug("successfully deleted file.");
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
        }

        /// <summary>
        /// Read to end.
        /// </summary>
        /// <param name="stream">The stream to be red to end.</param>
        /// <returns>Returns bytes read from stream.</returns>
        public static byte[] ReadToEnd(Stream stream)
        {
            long originalPosition = 0;

            try
            {
                // Non-seekable streams are read from their current position and left at the end.
                if (stream.CanSeek)
                {
                    originalPosition = stream.Position;
                    stream.Position = 0;
                }

                byte[] readBuffer = new byte[4096];

                int totalBytesRead = 0;
                int bytesRead;

                // Reads into the unused tail of the buffer, so one call may return fewer bytes
                // than asked and the loop keeps going until Read returns 0. Position is restored
                // in the finally block, so callers see the stream where they left it.
                while ((bytesRead = stream.Read(readBuffer, totalBytesRead, readBuffer.Length - totalBytesRead)) > 0)
                {
                    totalBytesRead += bytesRead;

                    if (totalBytesRead == readBuffer.Length)
                    {
                        // A full buffer does not mean the stream has ended, so one byte is read to
                        // check. If more data exists, the buffer doubles (4096, 8192, 16384...)
                        // and that byte goes at index totalBytesRead before counting resumes.
                        int nextByte = stream.ReadByte();
                        if (nextByte != -1)
                        {
                            byte[] temp = new byte[readBuffer.Length * 2];
                            Buffer.BlockCopy(readBuffer, 0, temp, 0, readBuffer.Length);
                            Buffer.SetByte(temp, totalBytesRead, (byte)nextByte);
                            readBuffer = temp;
                            totalBytesRead++;
                        }
                    }
                }

                byte[] buffer = readBuffer;
                // Trims the result to the bytes actually read. A stream of exactly 4096 bytes
                // returns the buffer itself without a copy; an empty stream returns a zero-length
                // array.
                if (readBuffer.Length != totalBytesRead)
                {
                    buffer = new byte[totalBytesRead];
                    Buffer.BlockCopy(readBuffer, 0, buffer, 0, totalBytesRead);
                }
                return buffer;
            }
            finally
            {
                if (stream.CanSeek)
                {
                    stream.Position = originalPosition;
                }
            }
        }

        /// <summary>
        /// Trims the string.
        /// </summary>
        /// <param name="sStr">The string to be trimmed.</param>
        /// <param name="iLength">The maximum value of characters to be trimmed.</param>
        /// <returns>The trimmed string.</returns>
        public static string TrimString(this string sStr, int iLength)
        {
            string returnValue = sStr;

            // Null and empty strings are returned unchanged. A negative iLength makes Substring
            // throw, since this method does not catch.
            if (!string.IsNullOrEmpty(sStr) && sStr.Length > iLength)
            {
                returnValue = sStr.Substring(0, iLength);
            }

            return returnValue;
        }
    }
}
