using System;
using System.Diagnostics;
using System.IO;
using System.Security.Permissions;
using System.Text;
using Microsoft.WindowsAzure.ServiceRuntime;

namespace Dorneno.Shared.Logging
{
    /// <summary>
    /// Represents trace listener for streaming the trace input to log file in XML format for Azure.
    /// </summary>
    public class AzureXmlWriterTraceListener : TraceListenerBase
    {
        #region Constants and Fields

        private const string _ext = ".svclog";
        private readonly TextWriter _writer;
        private readonly XmlWriterTraceListener _internalTraceListener;
        private string _fileName = null;

        #endregion

        #region Constructors and Destructors

        /// <summary>
        /// Initializes a new instance of the <see cref="AzureXmlWriterTraceListener"/> class.
        /// </summary>
        public AzureXmlWriterTraceListener(string localResourceName)
        {
            _fileName = GetFileName(localResourceName);
            // Must run after GetFileName, since InitWriter overwrites _fileName with the path it
            // really opened or with null.
            _writer = InitWriter(_fileName);
            _internalTraceListener = new XmlWriterTraceListener(this.Writer ?? TextWriter.Null);
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets the full name of the log file.
        /// </summary>
        /// <value>The log file name, or <c>null</c> if no file could be opened.</value>
        public string FileName
        {
            [FileIOPermission(SecurityAction.Demand, Unrestricted = true)]
            get
            {
                return _fileName;
            }
        }

        #endregion

        #region Protected Methods and Operators

        /// <summary>
        /// Gets the <see cref="TextWriter"/> which is internally used by <see cref="XmlWriterTraceListener" /> trace listener.
        /// </summary>
        /// <value>
        /// The <see cref="TextWriter"/> instance.
        /// </value>
        protected TextWriter Writer
        {
            [FileIOPermission(SecurityAction.Demand, Unrestricted = true)]
            get
            {
                return _writer;
            }
        }

        /// <summary>
        /// Gets the <see cref="XmlWriterTraceListener"/> trace listener.
        /// </summary>
        /// <value>
        /// The <see cref="XmlWriterTraceListener"/> trace listener.
        /// </value>
        protected XmlWriterTraceListener InternalTraceListener
        {
            [FileIOPermission(SecurityAction.Demand, Unrestricted = true)]
            get
            {
                return _internalTraceListener;
            }
        }

        /// <summary>
        /// See <see cref="TraceListenerBase"/> for detailed information.
        /// </summary>
        protected override void TraceInternal(TraceEventData e, String message)
        {
            // Events without a type are logged as Information.
            InternalTraceListener.TraceEvent(e.Cache, e.Source, e.Type ?? TraceEventType.Information, e.ID, message);
        }

        #endregion

        #region Methods

      /// <summary>
      /// Gets the file name.
      /// </summary>
      /// <param name="localResourceName">The local resource name.</param>
      /// <returns>The file name.</returns>
      [FileIOPermission(SecurityAction.Demand, Unrestricted = true)]
      private static string GetFileName(string localResourceName)
      {
        var assemblyName = Common.GetAssemblyName();

        // escape all unwanted characters
        string fileName = Common.RemoveAll(
            assemblyName,
            Path.GetInvalidFileNameChars()) + _ext;
        var directoryPath = AppDomain.CurrentDomain.BaseDirectory;
        // Outside a cloud role there is no local storage, so the application folder is kept.
        // GetPath is called only inside a role.
        if (RoleEnvironment.IsAvailable)
        {
          directoryPath = GetPath(localResourceName);
        }

        return Path.Combine(directoryPath, fileName);
      }

        /// <summary>
        /// Gets the path.
        /// </summary>
        /// <param name="localResourceName">The local resource name.</param>
        /// <returns>The local resource path..</returns>
        private static string GetPath(string localResourceName)
        {
            try
            {
                var localResource = RoleEnvironment.GetLocalResource(localResourceName);
                return localResource.RootPath;
            }
            catch (RoleEnvironmentException e)
            {
                var message = string.Format(
                    "The local storage resource '{0}' could not be found. " +
                    "(Did you declare it in the ServiceDefinition.csdef file?)", localResourceName);
                // The lookup failure is rethrown as a configuration error naming the resource, so
                // a missing declaration is easy to spot.
                throw new InvalidConfigurationException(message, e);
            }
        }

        /// <summary>
        /// Gets a copy of the given encoding with replacement fallbacks.
        /// </summary>
        /// <param name="encoding">The original encoding.</param>
        /// <returns>The encoding with replacement fallbacks.</returns>
        private static Encoding GetEncodingWithFallback(Encoding encoding)
        {
            // Create new encoding
            Encoding fallbackEncoding = (Encoding)encoding.Clone();

            // Fallbacks for invalid bytes
            fallbackEncoding.EncoderFallback = EncoderFallback.ReplacementFallback;
            // Works on a clone, so the caller's encoding is never changed and the fallbacks can be
            // set on a writable copy. Characters that cannot be encoded are replaced instead of
            // throwing while writing a trace.
            fallbackEncoding.DecoderFallback = DecoderFallback.ReplacementFallback;

            return fallbackEncoding;
        }

        /// <summary>
        /// When overridden in a derived class, closes the output stream so it no longer receives tracing or debugging output.
        /// </summary>
        /// <filterpriority>1</filterpriority>
        public override void Close()
        {
            // Closing the inner listener also closes the stream writer it was given.
            InternalTraceListener.Close();
        }

        /// <summary>
        /// When overridden in a derived class, flushes the output buffer.
        /// </summary>
        /// <filterpriority>2</filterpriority>
        public override void Flush()
        {
            InternalTraceListener.Flush();
        }

        /// <summary>
        /// Initializes the writer.
        /// </summary>
        /// <param name="fileName">Name of the file.</param>
        /// <returns>The text writer, or <c>null</c> if no file could be opened.</returns>
        [FileIOPermission(SecurityAction.Demand, Unrestricted = true)]
        private TextWriter InitWriter(string fileName)
        {
            // UTF8 without BOM encoding with fallback to replace invalid bytes
            Encoding encoding = GetEncodingWithFallback(new UTF8Encoding(false));

            // Resolve the full path so that a unique file name can be built in the same directory if needed.
            string filePath = Path.GetFullPath(fileName);
            // The retry builds its unique name in this directory, next to the intended file.
            string directoryPath = Path.GetDirectoryName(filePath);
            string fileNameOnly = Path.GetFileName(filePath);

            // Two attempts: the resolved path first, then one retry under a unique name. A second
            // IOException ends the loop with no writer.
            for (int i = 0, count = 2; i < count; i++)
            {
                try
                {
                    // Set before opening, so FileName reports the path actually opened, replacing
                    // the value the constructor stored. If no attempt succeeds, it is cleared
                    // below.
                    _fileName = filePath;

                    // Initializing StreamWriter with parameters:
                    // - [required} path, 
                    // - [required] append to existing content
                    // - [optional] encoding with fallback
                    // - [optional] buffer size
                    return new StreamWriter(filePath, true, encoding, 4096);
                }
                catch (IOException)
                {
                    // The file is in use; retry with a unique file name.
                    fileNameOnly = Guid.NewGuid() + fileNameOnly;
                    // The GUID goes in front of the name, so the extension stays; "App.svclog"
                    // becomes "<guid>App.svclog" in the same directory.
                    filePath = Path.Combine(directoryPath, fileNameOnly);
                }
                catch (Exception)
                {
                    // Failures other than IOException, such as a denied access, are not retried,
                    // because a new name would not help.
                    break;
                }
            }

            // Reached only when both attempts failed or a non-IO error broke the loop; FileName
            // then returns null.
            _fileName = null;
            return null;
        }

        #endregion
    }
}
