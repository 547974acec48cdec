using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Text.RegularExpressions;

namespace Dorneno.BAG {
    /// <summary>
    /// Shared TraceListener with hooks for TraceVIEW
    /// Code lent from the Dorneno.Svc.TraceVIEW.Handler class
    /// </summary>
    public class XmlTraceListener : XmlWriterTraceListener, IDisposable
    {
        enum DornenoTraceId
        { 
            Default = 1000,
            Exception = 1100,
            SqlStatement = 1200
        }
        private const int TRACE_DEPTH = 3;

        private string m_sBaseFileName = string.Empty;
        private int m_iTraceFileNumber = -1;
        /// <summary>
        /// This is 32 MiB, which is 32 * 1024 * 1024 bytes.
        /// </summary>
        private long m_lMaxFileSize = 33554432L;

        /// <summary>
        /// Initializes a new instance of the XmlTraceListener class to write to the specified file.
        /// Trace file names are based on the given trace name
        /// </summary>
        /// <param name="sName">trace name</param>
        /// <param name="sPath">physical path for the .svclog files</param>
        public XmlTraceListener(string sName, string sPath) : base(Path.Combine(sPath, "DORNENO-" + sName + ".svclog"), sPath)
        {
            // Check presence of trace directory
            if (!Directory.Exists(sPath))
            {
                // The folder must exist before GetTraceFileNumber lists its files.
                Directory.CreateDirectory(sPath);
            }

            // Determine trace file name
            m_sBaseFileName = Path.Combine(sPath, "DORNENO-" + sName + ".svclog");

            // Calculate highest number in available files
            m_iTraceFileNumber = GetTraceFileNumber();

            // Determine TraceOutputOptions
            this.TraceOutputOptions
            = TraceOptions.DateTime
            | TraceOptions.ProcessId
            | TraceOptions.ThreadId
            | TraceOptions.Callstack;
        }

        /// <summary>
        /// Writes a trace message.
        /// </summary>
        /// <param name="o">the object to trace</param>
        public override void Write(object o)
        {
			// Process trace
            StackFrame oStackFrame = new StackFrame(TRACE_DEPTH);
			// Every overload skips TRACE_DEPTH frames to name the method that called Trace, not
			// this listener.
			WriteTraceOutput (o, string.Empty, ref oStackFrame, new TraceEventCache());
        }

        /// <summary>
        /// Writes a trace message.
        /// </summary>
        /// <param name="o">the object to trace</param>
        public override void WriteLine(object o)
        {
			// Process trace
            StackFrame oStackFrame = new StackFrame(TRACE_DEPTH);
			WriteTraceOutput (o, string.Empty, ref oStackFrame, new TraceEventCache());
        }

        /// <summary>
        /// Writes a trace message.
        /// </summary>
        /// <param name="o">the object to trace</param>
        /// <param name="category">the category (Information, Error, ...)</param>
        public override void Write(object o, string category)
        {
			// Process trace
            StackFrame oStackFrame = new StackFrame(TRACE_DEPTH);
			WriteTraceOutput (o, category, ref oStackFrame, new TraceEventCache());
        }

        /// <summary>
        /// Writes a trace message.
        /// </summary>
        /// <param name="o">the object to trace</param>
        /// <param name="category">the category (Information, Error, ...)</param>
        public override void WriteLine(object o, string category)
        {
			// Process trace
            StackFrame oStackFrame = new StackFrame(TRACE_DEPTH);
			WriteTraceOutput (o, category, ref oStackFrame, new TraceEventCache());
        }


        /// <summary>
        /// Writes a trace message.
        /// </summary>
        /// <param name="message">the message</param>
        public override void WriteLine(string message)
        {
			// Process trace
            StackFrame oStackFrame = new StackFrame(TRACE_DEPTH);
			WriteTraceOutput (message, string.Empty, ref oStackFrame, new TraceEventCache());
        }

        /// <summary>
        /// Writes a trace message.
        /// </summary>
        /// <param name="message">the message</param>
        /// <param name="category">the category (Information, Error, ...)</param>
        public override void Write(string message, string category)
        {
			// Process trace
            StackFrame oStackFrame = new StackFrame(TRACE_DEPTH);
			WriteTraceOutput (message, category, ref oStackFrame, new TraceEventCache());
        }

        /// <summary>
        /// Writes a trace message.
        /// </summary>
        /// <param name="message">the message</param>
        /// <param name="category">the category (Information, Error, ...)</param>
        public override void WriteLine(string message, string category)
        {
			// Process trace
            StackFrame oStackFrame = new StackFrame(TRACE_DEPTH);
			WriteTraceOutput (message, category, ref oStackFrame, new TraceEventCache());
        }

		/// <summary>
		/// The last line is static and unsynchronized, so parallel writers can race on the
		/// duplicate filter.
		/// </summary>
		private static string m_sLastTrace = string.Empty;

        private void WriteTraceOutput(
			object o
			, string category
            , ref StackFrame oStackFrame
			, TraceEventCache tec)
        {
			// Any failure, including null o or a frame with no method, is swallowed so that
			// tracing never throws into the caller.
			try
			{
                // Init
                TraceEventType eTraceEventType = GetTraceEventType(category);
                DornenoTraceId eTraceId = DornenoTraceId.Default;
                string sTrace = o.ToString();
                string sStackTrace = null;              

                // Experimental automated retrieve the stack trace on exception                
                if ((o is Exception) || (sTrace.IndexOf("Exception") >= 0))
                {
					// Update TraceEvent info: place exception in the correct spot of the svclog viewer
					eTraceId = DornenoTraceId.Exception;
					eTraceEventType = TraceEventType.Error;

                    // Try to get the exception via a cast
                    Exception oException = o as Exception;
                    // The index must be above zero, so a message that begins with the stack trace
                    // is not split; +2 skips the CRLF and keeps the "   at " prefix.
                    int iShowStackTraceIndex = sTrace.IndexOf("\r\n   at ");

                    // Retrieve the stack trace info
                    if(oException != null)
                    {
						// Explicit cast
						sStackTrace = oException.StackTrace;
					}
					else if (iShowStackTraceIndex > 0)
                    {
						// Extract based on typically ye, olde debug message
						sStackTrace = sTrace.Substring(iShowStackTraceIndex + 2);
					}
					
					// Cut off any debug messages
					if(iShowStackTraceIndex > 0)
					{
						// This runs even when the stack came from the Exception object, so only
						// the first part of the text before the stack is logged.
						sTrace = sTrace.Substring (0, iShowStackTraceIndex);
					}
                }
                else
                {
					// Experimental SQL Statement capture, might give problems with string spanning messages
					if( 
						sTrace.Length > 6
						&& "SELECT|UPDATE|DELETE|INSERT|UDBLOB".IndexOf( sTrace.Substring( 0, 6 ).ToUpper() ) >= 0 
						)
					{
						eTraceId = DornenoTraceId.SqlStatement;
						// The category goes in front of the statement so that a label such as
						// "SQL:..." stays visible in the message.
						sTrace = category + " \t" + sTrace;
					}

					// Cancel out any previous exception trace
					sStackTrace = string.Empty;
                }

				// Filter duplicate output for special functions
				string sTraceLine = tec.ProcessId.ToString() +"|"+ tec.ThreadId +"|"+ sTrace;
				// Identical lines from the same process and thread are skipped, ignoring case;
				// since m_sLastTrace is static, the check spans every instance of this listener.
				if (sTrace.Length > 0 && string.Compare(sTraceLine, m_sLastTrace, true) != 0)
				{
					m_sLastTrace =  sTraceLine;
					
					//Log Method
					string sApplication = oStackFrame.GetMethod().DeclaringType.Namespace +"."+ oStackFrame.GetMethod().DeclaringType.Name +"."+ oStackFrame.GetMethod().Name;

					// Check if we want to start a new file - rolling file behavior
					if( this.RollingConditionReached)
					{
						this.StartNewTraceFile();
					}

					// Init the XML writer; a writer that a base write method opened on the base
					// file is closed first, so it does not hold that file against this one.
					this.Close();
					this.Writer = this.InitTraceWriter();

                    // Set custom stack trace
                    this.SetStackTrace(tec, ref sStackTrace);
				
					// Wipe out trace header
					Trace.CorrelationManager.ActivityId = Guid.Empty;

					// Write the formatted trace event to the file
					this.TraceEvent(
						tec
						, sApplication
						, eTraceEventType
						, (int)eTraceId
						, sTrace);

					// Flush everything to disk
					this.Flush();

					// Close the StreamWriter
					this.Writer.Dispose();
					this.Writer = null;
				}
			}//..try
			catch 	// we do not want to throw an exception from the trace listener
			{
			}
        }

        private void SetStackTrace(System.Diagnostics.TraceEventCache tec, ref string sStackTrace)
        {
            // Only a null value leaves the cache alone; an empty string from the non-exception
            // path clears the call stack from the event.
            if (sStackTrace != null)
            {
                // Reflection on the non-public "stackTrace" field of TraceEventCache; if the field
                // is not found, the stack trace is left as the cache would build it.
                FieldInfo fieldInfo = typeof(TraceEventCache).GetField("stackTrace", BindingFlags.Instance | BindingFlags.NonPublic);
                if (fieldInfo != null)
                {
                    fieldInfo.SetValue(tec, sStackTrace);
                }
            }
        }

        /// <summary>
        /// Gets the application id as a Guid; currently always empty
        /// </summary>
        /// <returns></returns>
        private Guid GetAppIdGuid()
        {
            return Guid.Empty;
        }
		/// <summary>
		/// Gets the TraceEventType that goes with this type category
		/// </summary>
		/// <param name="category">showing info in the log viewer</param>
		/// <returns>enum value showing what type of event we have here</returns>
		private static TraceEventType GetTraceEventType(string category)
		{
			// Intervene and change SQL: category
			if( category.StartsWith( "SQL:" ) )
			{
				return TraceEventType.Verbose;
			}

			// Determine proper TraceEventType enum or go for the default Information
			switch(category.ToUpper())
			{
				case "ERROR":
					return TraceEventType.Error;
				case "WARNING":
					return TraceEventType.Warning;
				case "VERBOSE":
					return TraceEventType.Verbose;
				case "START":
					return TraceEventType.Start;
				case "STOP":
					return TraceEventType.Stop;
				case "RESUME":
					return TraceEventType.Resume;
				case "TRANSFER":
					return TraceEventType.Transfer;
				case "INFORMATION":
					return TraceEventType.Information;
				default:
					return TraceEventType.Information;
			}//..switch(category)
		}//..private TraceEventType GetTraceEventType(string category)
		
        /// <summary>
        /// Start another trace file
        /// </summary>
        /// <returns>always null</returns>
        private TextWriter StartNewTraceFile()
        {
            try
            {
                // Writer is null at every point where this is called, so in practice only the file
                // number changes.
                if (this.Writer != null)
                {
                    ((FileStream)((StreamWriter)this.Writer).BaseStream).Close();
                }

                // The next file name then gets "[n]", so a fresh file is opened on the next write.
                m_iTraceFileNumber = Math.Max(m_iTraceFileNumber, 0) + 1;
            }//..try
            catch (Exception e)
            { 
                Trace.Write(e);
            }//..catch (Exception e)
                
            return null;
        }

        /// <summary>
        /// Gets a TextWriter to write to the most recent trace file
        /// </summary>
        /// <returns>the TextWriter instance</returns>
        private TextWriter InitTraceWriter()
        {
            try
            {
                // Append mode with FileShare.ReadWrite lets a viewer or another process read the
                // file while it is open.
                return new StreamWriter(new FileStream(GetTraceFileName(), FileMode.Append, FileAccess.Write, FileShare.ReadWrite));
            }//..try
            catch (Exception e)
            { 
                Trace.Write(e);
            }//..catch (Exception e)

            return null;
        }

        /// <summary>
        /// Gets the current trace file name
        /// </summary>
        /// <returns>current trace file name</returns>
        private string GetTraceFileName()
        {          
            string sFileNumber = string.Empty;

            // Number 0 or -1 gives the bare base name; from 1 upward, "[n]" is added before the
            // extension, as in DORNENO-x[2].svclog.
            if (m_iTraceFileNumber > 0)
            {
                sFileNumber = "["+ m_iTraceFileNumber.ToString() +"]";
            }          

            return string.Format(
                Path.Combine(Path.GetDirectoryName(m_sBaseFileName), Path.GetFileNameWithoutExtension(m_sBaseFileName) + "{0}" + Path.GetExtension(m_sBaseFileName))
                , sFileNumber
                );
        }

        /// <summary>
        /// Get a value indicating if we need to start a new trace file
        /// This is the case when a file grows too big
        /// </summary>
        protected bool RollingConditionReached
        {
            get
            {
                try
                {
                    // Determine full trace file name
                    string sTraceFileName = GetTraceFileName();

                    // Avoid bigger files
                    if (File.Exists(sTraceFileName))
                    {
                        FileInfo fiTraceFile = new FileInfo(sTraceFileName);
                        return fiTraceFile.Length > this.MaxFileSize;
                    }//..if (File.Exists(sTraceFileName))
                }//..try
                catch
                {
                }

                return false;
            }//..get
        }
        /// <summary>
        /// Compute the current active trace file number
        /// </summary>
        private int GetTraceFileNumber()
        {
            try
            {
                string sDirectory = Path.GetDirectoryName(m_sBaseFileName);
                string sFilePart = Path.GetFileNameWithoutExtension(m_sBaseFileName);
                string sExtensionPart = Path.GetExtension(m_sBaseFileName);

                // The wildcard also matches other names with the same prefix; only names that have
                // a bracketed number count.
                string[] sFiles = Directory.GetFiles(sDirectory, sFilePart +"*"+ sExtensionPart);

                // If no numbered file exists, -1 is kept, so writing starts with the bare base
                // file.
                int iTraceFileNumber = -1;
                foreach (string sFile in sFiles)
                {
                    string sPattern = @"\[(.*?)\]";
                    Regex oRegex = new Regex(sPattern);
                    Match oMatch = oRegex.Match(Path.GetFileName(sFile));
                    if (oMatch.Success)
                    {
                        // A bracket holding something that is not an integer throws, and the catch
                        // then returns 0, which also selects the base file.
                        int iFileNumber = Convert.ToInt32(oMatch.Groups[1].Value);
                        if (iFileNumber > iTraceFileNumber)
                        {
                            iTraceFileNumber = iFileNumber;
                        }
                    }//..if (oMatch.Success)
                }//..foreach (string sFile in sFiles)

                return iTraceFileNumber;
            }//..try
            catch (Exception e)
            { 
                Trace.Write(e);
            }

            return 0;
        }
		/// <summary>
		/// Get maximum file size
		/// </summary>
		private long MaxFileSize
		{
			get
			{
				return m_lMaxFileSize;
			}//..get
		}
    } //..class XmlTraceListener
}
