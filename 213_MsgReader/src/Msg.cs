using System;
using System.Windows.Forms;
using System.IO;
using Edanmo.OleStorage;
using System.Text;
using System.Runtime.InteropServices;
using System.Reflection;
using Aspose.Email;
using Stream = System.IO.Stream;

namespace MsgReader
{
    /// <summary>
    /// This class contains methods which deal with the opening of an MSG file and 
    /// the retrieving its internal contents.
    /// </summary>
    /// 

    public class Msg
    {
        /// <summary>
        /// See constructor for description of these variables.
        /// </summary>
        Edanmo.OleStorage.Storage storage;
        static string MsgAtt;
        static string NoAtt;

        /// <summary>
        /// The native library must be found on the DLL search path at call time. Failures are
        /// caught in GetMsgCodePage.
        /// </summary>
        [DllImport("decosrtf", EntryPoint = "dorneno_get_msg_propertytag")]
        public static extern int dorneno_get_msg_propertytag(string sFile, uint uTag);

        public Edanmo.OleStorage.Storage Storage
        {
            get { return storage; }
        }
        public static string MSGAttached
        {
            get { return MsgAtt; }
        }
        public static string NOFileAttached
        {
            get { return NoAtt; }
        }


        string m_sTempFile = String.Empty;
        int m_iCodePage;
        /// <summary>
        /// This constructor gets a file path, copies it to a temporary location, and then opens that
        /// file as an OleStorage file.  The limitations of OleStorage prevent the use of these MSG 
        /// files directly.
        /// </summary>
        /// <param name="FilePath">File path to your MSG file.</param>
        /// <param name="sTempFilePath">(optional) MSGReader will create a temporary backup of the msg file.  If you'd like to change the location of that backup, specify a full file path.</param>
        public Msg(string FilePath, string sTempFilePath = null)
        {
            // Path.GetTempFileName creates an empty file, which the copy then overwrites.
            m_sTempFile = sTempFilePath == null ? Path.GetTempFileName() : sTempFilePath;
            File.Copy(FilePath, m_sTempFile, true);
            try
            {
                // The code page is read from the copied file by the native library, not through
                // Storage.
                m_iCodePage = GetMsgCodePage(m_sTempFile);
                storage = new Storage(m_sTempFile);
            }
            catch (Exception ex)
            {
                // On failure the temp copy is deleted by Close and the exception is passed on to
                // the caller.
                System.Diagnostics.Trace.Write(ex);
                this.Close();
                throw;
            }
        }

        static Msg()
        {
            MsgAtt = ".Msg is attached";
            NoAtt = "No Files are add to message";

            // Runs once before the first use of Msg, so every later Aspose call is licensed. The
            // licence is an embedded resource of this assembly.
            Aspose.Email.License m_license = new License();
            using (Stream file = Assembly.GetExecutingAssembly().GetManifestResourceStream("MsgReader.Aspose.Total.lic"))
            {
                m_license.SetLicense(file);
            }
        }

        /// <summary>
        /// This constructor takes a byte array as input (e.g. from downloading a file off SharePoint), copies it to a temporary location, and then opens that
        /// file as an OleStorage file.  The limitations of OleStorage prevent the use of these MSG 
        /// files directly.
        /// </summary>
        /// <param name="FileData">Contents of your MSG file.</param>
        /// <param name="sTempFilePath">(optional) MSGReader will create a temporary backup of the msg file.  If you'd like to change the location of that backup, specify a full file path.</param>
        public Msg(byte[] FileData, string sTempFilePath= null)
        {
            m_sTempFile = sTempFilePath == null ? Path.GetTempFileName() : sTempFilePath;
            using (FileStream fileStream = new FileStream(m_sTempFile, FileMode.Create, FileAccess.Write, FileShare.ReadWrite))
            {
                fileStream.Write(FileData, 0, FileData.Length);
                fileStream.Flush();
                fileStream.Close();
            }
            try
            {
                m_iCodePage = GetMsgCodePage(m_sTempFile);
                storage = new Storage(m_sTempFile);
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.Write(ex);
                this.Close();
                throw;
            }
        }

        public string TempFile
        {
            get { return m_sTempFile; }
        }
        /// <summary>
        /// This constructor is used when creating an Msg object from within another Msg object.
        /// Specifically, this constructor is called by the OpenAttachedMessage command in order
        /// to create a new Msg object from an attached file within an existing Msg object.
        /// </summary>
        /// <param name="attachedStorage">Storage object opened from the parent Msg object's OpenAttachedMessage command.</param>
        internal Msg(object attachedStorage)
        {
            // This wraps a sub-storage of the parent file, so there is no temp file and
            // m_iCodePage stays 0. Closing this Msg closes the given storage.
            storage = (Storage)attachedStorage;
        }

        /// <summary>
        /// Destructor for the class.  Performs final clean-up operations before the garbage 
        /// collector reclaims this object.
        /// </summary>
        ~Msg()
        {
            try
            {
                Close();
            }
            catch { }
        }

        /// <summary>
        /// This function closes the OleStorage file and removes the Temp file.
        /// </summary>
        public void Close()
        {
            try
            {
                // The storage is closed before deleting, so the temp file is no longer held open
                // by it.
                if (storage != null)
                {
                    storage.Close();
                }
            }
            catch { }

            // Nulling both fields makes repeated calls, including the one from the finalizer, do
            // nothing more.
            storage = null;

            if (m_sTempFile != null && m_sTempFile.Length > 0)
            {
                try
                {
                    if (System.IO.File.Exists(m_sTempFile))
                    {
                        System.IO.File.Delete(m_sTempFile);
                    }
                }
                catch
                {
                }
                m_sTempFile = String.Empty;
            }
        }

        /// <summary>
        /// codepage
        /// </summary>
        public int CodePage
        {
            get { return m_iCodePage; }
        }
        #region Display Tags

        /// <summary>
        /// This function recursively gets all the tags within the MSG file.
        /// </summary>
        /// <param name="Node">Node to add a tag to.</param>
        /// <param name="storage">Individual storage to review.</param>
        /// <returns>Tree of all streams/storages within the MSG</returns>
        public TreeNode GetTagList(TreeNode Node, Storage storage)
        {
            Storage.StorageElementsCollection StorageElements = storage.Elements();

            TreeNode newNode;

            foreach (StatStg element in StorageElements)
            {
                newNode = Node.Nodes.Add(element.Name);

                if (element.Type == StatStg.ElementType.Storage)
                {
                    // This is a storage, it can contain other
                    // storages and streams
                    newNode.ImageIndex = 0;
                    // Storages use image 0, or 1 when selected. Streams use image 2 in both
                    // states.
                    newNode.SelectedImageIndex = 1;
                    // Each sub-storage is closed in finally, even when the recursion below throws.
                    Storage storageTemp = storage.OpenStorage(element.Name);
                    try
                    {
                        this.GetTagList(newNode, storageTemp);
                    }
                    finally { storageTemp.Close(); }
                }
                else
                {
                    // This is a stream, it is a leave of the tree
                    newNode.ImageIndex = 2;
                    newNode.SelectedImageIndex = 2;
                }
            }

            // Returns the same node it was given, now filled with children.
            return Node;
        }
        #endregion
        #region Standard Properties

        /// <summary>
        /// Returns the To E-mail Property found within the MSG file.
        /// 
        /// NOTE: Email addresses usually take the form of "First Last" <flast@example.com>.  This function
        /// may return only "First Last" or <flast@example.com>.
        /// </summary>
        /// <returns>E-mail address as string.</returns>
        public string GetToProperty()
        {
            string file = "";

            file = GetPropertyCont(MsgProp.PR_To, Storage);

            return file;
        }

        /// <summary>
        /// Returns the From E-mail Property found within the MSG file.
        /// 
        /// NOTE: Email addresses usually take the form of "First Last" <flast@example.com>.  This function
        /// may return only "First Last" or <flast@example.com>.
        /// </summary>
        /// <returns>E-mail address as string.</returns>
        public string GetFromProperty()
        {
            string file = "";

            // Other headers also exist, most importantly:
            //		PR_RECEIVED_BY_NAME            "001A"
            //		PR_RECEIVED_BY_EMAIL_ADDRESS   "003A"

            file = GetPropertyCont(MsgProp.PR_From, Storage);

            return file;
        }

        /// <summary>
        /// Returns the CC E-mail Property found within the MSG file.
        /// 
        /// NOTE: Email addresses usually take the form of "First Last" <flast@example.com>.  This function
        /// may return only "First Last" or <flast@example.com>.
        /// </summary>
        /// <returns>E-mail address as string.</returns>
        public string GetCcProperty()
        {
            string file = "";

            file = GetPropertyCont(MsgProp.PR_Cc, Storage);

            return file;
        }

        /// <summary>
        /// Returns the BCC E-mail Property found within the MSG file.
        /// 
        /// NOTE: Email addresses usually take the form of "First Last" <flast@example.com>.  This function
        /// may return only "First Last" or <flast@example.com>.
        /// </summary>
        /// <returns>E-mail address as string.</returns>
        public string GetBccProperty()
        {
            string file = "";

            file = GetPropertyCont(MsgProp.PR_Bcc, Storage);

            return file;
        }

        /// <summary>
        /// Returns the Email Subject Property found within the MSG file.
        /// 
        /// </summary>
        /// <returns>Subject as string.</returns>
        public string GetSubjectProperty()
        {
            string file = "";

            file = GetPropertyCont(MsgProp.PR_Subject, Storage);

            return file;
        }

        private string GetSubjectProperty(Storage storage)
        {
            string file = "";
            file = GetPropertyCont(MsgProp.PR_Subject, storage);
            return file;
        }
        /// <summary>
        /// Header Properties
        ///  
        /// Depending on the version of Exchange, will return either the transport headers or message headers property.
        /// </summary>
        /// <returns>String containing email headers.</returns>
        public string GetMessageHeaders()
        {
            return GetPropertyCont(MsgProp.PR_MessageHeaders, Storage);
        }


        /// <summary>
        /// Returns Header properties for the email (From name, From address, CC recipients, subject).
        /// 
        /// </summary>
        /// <returns></returns>
        public string GetHeaderProperty()
        {
            string file = "";

            file = GetPropertyCont(MsgProp.PR_Header, Storage);

            return file;
        }

        /// <summary>
        /// This function takes a time as a Double value and converts it to a 
        /// more readable Gregorian calendar date value.
        /// </summary>
        /// <param name="l_Val">Time in Double format.</param>
        /// <returns>Time in DateTime format.</returns>
        private DateTime getGregorianDate(double l_Val)
        {
            try
            {
                if (l_Val > 0)
                {
                    // from javascript code
                    // return(new Date(1970, 0, 1)).setUTCMilliseconds(val / 10000); 
                    // translates to:
                    //1 milli = 1/8.64e+8 days
                    //Gregorian 1/1/1970 = 109205.0 (c# days)
                    l_Val = (l_Val / 864000000000.0) - 109205.0;
                    // Positive values are counted in 100 ns ticks from 1 Jan 1601. Dividing by
                    // 864,000,000,000 (ticks in one day) gives days, and subtracting 109205 days
                    // moves the origin to 30 Dec 1899, which FromOADate expects. For example,
                    // 109206 days' worth of ticks gives 1.0, i.e. 31 Dec 1899.
                    DateTime dt = DateTime.FromOADate(l_Val);
                    // Dates up to 1901 are rejected. FromOADate returns an unspecified-kind value,
                    // which ToLocalTime treats as UTC.
                    if (dt.Year > 1901)
                        return dt.ToLocalTime();
                }
            }
            catch { }
            // This fallback is returned for zero, negative or rejected values, and for values
            // FromOADate throws on.
            return new DateTime(1901, 1, 1);
        }
        /// <summary>
        /// Returns the appointment/message "date" property from the Msg.
        /// </summary>
        /// <returns>Time in DateTime format.</returns>
        public DateTime GetTimeDateProperty()
        {
            return this.GetTimeDatePropertyInternal("640614");
        }

        /// <summary>
        /// Returns the Sent Date/Time from the Msg.
        /// </summary>
        /// <returns>Time in DateTime format.</returns>
        public DateTime GetSentDate()
        {
            try
            {
                // Exceptions here, e.g. while reading the stream, give DateTime.MinValue.
                // GetTimeDateProperty does not catch them.
                return this.GetTimeDatePropertyInternal("640570");
            }
            catch { }

            return DateTime.MinValue;
        }
        private DateTime GetTimeDatePropertyInternal(string sPropertyID)
        {
            //get the sent date of the email
            //this is actually a 64bit wide number of 100ns ticks, since 01/01/1601. 

            //search the PropVersion stream (30020102) for the string that represents it
            //this can be OM_DesiredUploadTimeStampValue for outlook message and 
            //PR_DesiredUploadTimestampValue for appointments,
            //we just look for the first instance independent of which its for
            string sFile;
            double lValue = 0;
            if (IsTagInMsg(MsgProp.PR_PropVersion, storage))
            {
                Stream str = storage.OpenStream(MsgProp.PR_PropVersion);
                byte[] StreamBytes = new byte[str.Length];

                str.Read(StreamBytes, 0, (int)str.Length);

                int i = 0;
                while (i + 4 <= StreamBytes.Length)
                {
                    // Each group of four bytes is written as decimal numbers and joined to compare
                    // against the ID string. For example, bytes 1, 23, 4, 5 give "12345". The
                    // index then sits just past the four matched bytes.
                    sFile = StreamBytes[i++].ToString() + StreamBytes[i++].ToString()
                          + StreamBytes[i++].ToString() + StreamBytes[i++].ToString();
                    if (sFile == sPropertyID) //desired data timestamp value
                    {
                        lValue = 0;
                        // The 8-byte value starts 4 bytes after the matched ID. If the stream is
                        // too short, lValue stays 0 and the 1901 fallback date results.
                        if (i + 4 + 8 <= StreamBytes.Length)
                        {
                            for (int j = 0; j < 8; j++)
                            {
                                // Little-endian: byte j is worth 256^j. For example, bytes 01 02
                                // 00 00 00 00 00 00 give 1 + 2 × 256 = 513.
                                lValue += StreamBytes[j + i + 4] * (Math.Pow(2, 8 * j));
                            }
                        }
                        // Only the first match is used.
                        break;
                    }
                }
                str.Close();
            }

            return getGregorianDate(lValue);
        }

        /// <summary>
        /// This function takes a OLE Storage Object that is known to be a sub-stream within
        /// an Msg file and reads the properties to determine what order the the properties need
        /// to be deplayed in a concerted interface.
        /// 
        /// ONLY ATTACHMENTS ARE CODED TO USE THIS FUNCTION.
        /// </summary>
        /// <param name="attchStorage">OLE stream representing Msg attachment.</param>
        /// <returns>long</returns>
        private long getRenderingPosition(Storage attchStorage)
        {
            Stream str;
            double lValue = 0;
            if (IsTagInMsg(MsgProp.PR_PropVersion, attchStorage))
            {
                str = attchStorage.OpenStream(MsgProp.PR_PropVersion);
                string sFile;
                byte[] StreamBytes = new byte[str.Length];

                str.Read(StreamBytes, 0, (int)str.Length);

                int i = 0;
                while (i + 4 <= StreamBytes.Length)
                {
                    sFile = StreamBytes[i++].ToString() + StreamBytes[i++].ToString()
                          + StreamBytes[i++].ToString() + StreamBytes[i++].ToString();
                    // Same scan as the date lookup, but the value read after the match is 4 bytes
                    // long.
                    if (sFile == "301155")
                    {
                        lValue = 0;
                        if (i + 4 + 4 <= StreamBytes.Length)
                        {
                            for (int j = 0; j < 4; j++)
                            {
                                lValue += StreamBytes[j + i + 4] * (Math.Pow(2, 8 * j));
                            }
                        }
                        break;
                    }
                }
                str.Close();
            }
            // Stays 0 when the stream or the ID is absent, or when too few bytes follow the match.
            return (long)lValue;
        }

        #endregion
        #region Attachments


        /// <summary>
        /// Returns list of attachments in the Msg.
        /// </summary>
        /// <param name="AttachList">String[] of attachment file names.</param>
        public void GetAttachmentList(out string[] AttachList)
        {
            string[] AttachCID;

            GetAttachmentList(out AttachList, out AttachCID);
        }

        /// <summary>
        /// Deals with differences between MSG from Outlook Versions 2003+ and previous versions.
        /// </summary>
        /// <param name="AttachList">String[] of attachment file names.</param>
        /// <param name="AttachCID">String[] of corresponding attachment Mime CIDs</param>
        public void GetAttachmentList(out string[] AttachList, out string[] AttachCID)
        {
            //if we have attachments check to see if its version 2003. If it is this will
            //have the attachments as a list in this stream.

            string attachVer = MsgProp.PR_AttachVersion;

            // Attachment storages are assumed to be numbered from _#00000000 in hex. If the first
            // one is absent, the message is treated as having no attachments.
            if (IsTagInMsg(attachVer + "_#00000000", storage))
            {
                // The count covers every top-level element with the attachment prefix, and the
                // arrays below are sized to it.
                int cnt = this.GetNumOfAttachements(storage);

                // Helper to sort the attachments from order of rendering one time in the body
                // to the name is shown as link within the body.
                long[] RenderOrder = new long[cnt];
                
                AttachList = new string[cnt];
                AttachCID = new string[cnt];
                for (int i = 0; i < cnt; i++)
                {
                    // Defaults stay in place for any index whose storage cannot be opened or read.
                    // Indices are 8-digit uppercase hex, e.g. 10 gives "0000000A".
                    AttachList[i] = NoAtt;
                    AttachCID[i] = string.Empty;
                    RenderOrder[i] = long.MaxValue;

                    // Hex index of attachment
                    string index = i.ToString("X8");
                    try
                    {
                        Storage oStream = storage.OpenStorage(attachVer + "_#" + index);
                        
                        try 
                        {
                            RenderOrder[i] = this.getRenderingPosition(oStream);
                            // Returns the Long File Name unless it has no length,
                            // then it returns the Short File Name.
                            AttachList[i] = this.GetAttachmentFilename(oStream);

                            if (AttachList[i].Length > 0)
                            {
                                string fnLC = AttachList[i].ToLower();
                                if (fnLC.EndsWith(".msg") 
                                    ||fnLC.EndsWith(".eml") 
                                    || AttachmentCouldBeMsg(oStream))
                                {
                                    // ":" plus the position marks an attached message in place of
                                    // a MIME content ID.
                                    AttachCID[i] = ":" + i.ToString();
                                }
                                else
                                {
                                    // Embedded image found (e.g.: within HTML body)
                                    AttachCID[i] = GetPropertyCont(MsgProp.PR_AttachedFileContentID, oStream);
                                }
                            }
                            else
                            {
                                // An empty file name means an embedded message, so its subject
                                // becomes the display name.
                                RenderOrder[i] = this.getRenderingPosition(oStream);

                                // load the long attachment info from the internal storage
                                Storage attchStorage = oStream.OpenStorage(MsgProp.PR_AttachedStorageObj);
                                try
                                {
                                    AttachList[i] = GetSubjectProperty(attchStorage);
                                    AttachCID[i] = ":" + i.ToString();
                                }
                                catch (System.Exception ex){
                                    System.Diagnostics.Trace.Write(ex);
                                }
                                // The sub-storage is closed even when reading the subject fails,
                                // because that exception is caught above.
                                attchStorage.Close();
                            }
                        }
                        catch (System.Exception ex)
                        {
                            System.Diagnostics.Trace.Write(ex);
                        }
                        oStream.Close();
                    }
                    catch (System.Exception ex)
                    {
                        System.Diagnostics.Trace.Write(ex);
                    }
                }
            }
            else
            {
                // Attachment list is only appended to the message if any attachment is there
                AttachList = new string[1];
                // Callers detect "no attachments" by comparing against NoAtt, not by an empty
                // array.
                AttachList[0] = NoAtt;
                AttachCID = new string[1];
                AttachCID[0] = string.Empty;
            }
        }

        /// <summary>
        /// Returns the email body (plain text or RTF).
        /// </summary>
        /// <returns></returns>
        public string GetBodyText()
        {
            string text = "";

            text = GetPropertyCont(MsgProp.PR_BodyText, Storage);

            return text;
        }

        /// <summary>
        /// Returns the HTML version of the email body.
        /// </summary>
        /// <returns></returns>
        public string GetBodyHtmlText()
        {
            // 65001 is the UTF-8 code page. Any other value, including 0 when the native lookup
            // failed or this Msg wraps an attached storage, falls back to Encoding.Default.
            return GetPropertyCont(
                MsgProp.PR_BodyHtmlText, 
                Storage, 
                (CodePage == 65001) ? Encoding.UTF8 : Encoding.Default);
        }

        /// <summary>
        /// Returns the HTML version of the email body as read by Aspose.Email.
        /// </summary>
        /// <returns></returns>
        public string GetBodyUsingAspose()
        {
            // Save to temp file
            string tempFile = System.IO.Path.GetTempFileName();
            string retVal = string.Empty;
            try
            {
                // Messages built from an attached storage, or already closed, have no temp file,
                // so they return empty here. The temp file made above is still deleted in finally.
                if (string.IsNullOrEmpty(this.TempFile) || string.IsNullOrEmpty(tempFile))
                    return string.Empty;
 
                // Aspose reads its own copy, so the file Storage has open is not touched.
                System.IO.File.Copy(this.TempFile, tempFile, true);

                // Relies on the licence that the static constructor set before any instance
                // existed.
                using (MailMessage oMail = MailMessage.Load(tempFile))
                {
                    retVal = oMail.HtmlBody;
                }


            }
            catch (Exception err)
            {
                System.Diagnostics.Trace.WriteLine(err);
                retVal = string.Empty;
            }
            finally
            {
                // Cleanup
                if (System.IO.File.Exists(tempFile))
                    System.IO.File.Delete(tempFile);
            }

            return retVal;
        }

        /// <summary>
        /// Returns the Rtf version of the email body but uncompressed.
        /// </summary>
        /// <returns></returns>
        public string GetBodyRtfText()
        {
            string text = "";

            if (IsTagInMsg(MsgProp.PR_CompressedRtfBody, storage))
            {
                Stream str = storage.OpenStream(MsgProp.PR_CompressedRtfBody);
                byte[] StreamBytes = new byte[str.Length];

                str.Read(StreamBytes, 0, (int)str.Length);

                // Decompress RTF to rdinary text.
                StreamBytes = LZF.NET.CLZF.decompressRTF(StreamBytes);

                // ASCII decoding turns every byte above 127 into '?'.
                text = ASCIIEncoding.ASCII.GetString(StreamBytes);
                // Removes the RTF control symbol \~ (non-breaking space).
                text = text.ToString().Replace("\\~","");
                str.Close();

                return text;
            }

            return text;
        }

        /// <summary>
        /// Returns the number of attachments in the Msg.
        /// </summary>
        /// <returns></returns>
        public int GetNumOfAttachements(Storage storage)
        {
            Storage.StorageElementsCollection StorageElements;

            int ret = 0;

            string attachVer = MsgProp.PR_AttachVersion;

            StorageElements = storage.Elements();

            foreach (StatStg element in StorageElements)
            {
                if (element.Name.Substring(0, attachVer.Length) == attachVer) ret++;
            }

            return ret;
        }

        /// <summary>
        /// Returns the number of attachments in the Msg.
        /// </summary>
        /// <returns></returns>
        public int GetNumOfAttachements()
        {
            Storage.StorageElementsCollection StorageElements;

            int ret = 0;

            string attachVer = MsgProp.PR_AttachVersion;

            StorageElements = storage.Elements();

            foreach (StatStg element in StorageElements)
            {
                if (element.Name.Substring(0, attachVer.Length) == attachVer) ret++;
            }

            return ret;
        }
        
        /// <summary>
        /// Saves the attachment to the hard drive for opening.
        /// </summary>
        /// <param name="File">Desired location to save attachment.</param>
        /// <param name="AttachFileName">File name of attachment within the Msg (this is returned by the GetAttachmentList command).</param>
        public void SaveAttachToFile(string File, string AttachFileName, int Index)
        {
            Storage oStream;
            Stream oMemStream;
            string attachVer = MsgProp.PR_AttachVersion;

            // Hex index of attachment
            string index = Index.ToString("X8");
            // AttachFileName is only compared against NoAtt. Index alone selects the attachment
            // and must be the position from GetAttachmentList.
            if (AttachFileName != NoAtt)
            {
                oStream = storage.OpenStorage(attachVer + "_#" + index);

                try
                {
                    oMemStream = oStream.OpenStream(MsgProp.PR_AttachedBinObj);
                    // System.IO.File has to be written out in full here because the parameter
                    // named File hides the File class.
                    using(BinaryWriter writer = new BinaryWriter(System.IO.File.Create(File))){
                        byte[] data = new byte[oMemStream.Length];
                        oMemStream.Read(data, 0, data.Length);
                        writer.Write(data);
                        writer.Close();
                    }
                    oMemStream.Close();
                }
                catch(System.Exception ex)
                {
                    System.Diagnostics.Trace.Write(ex);
                }

                oStream.Close();
            }
        }

        #endregion
        #region Utility Commands


        /// <summary>
        /// This function gets the contents of an Msg PropertyTag as a string.
        /// </summary>
        /// <param name="TagName">Property Name</param>
        /// <param name="storage">Storage container for all property containers, generally it will be the base level of the Msg.</param>
        /// <returns>string containing return value</returns>
        private string GetPropertyCont(string TagName, Storage storage)
        {
            return GetPropertyCont(TagName, storage, Encoding.Default);
        }

        /// <summary>
        /// This function gets the contents of an Msg PropertyTag as a string.
        /// </summary>
        /// <param name="TagName">Property Name</param>
        /// <param name="storage">Storage container for all property containers, generally it will be the base level of the Msg.</param>
        /// <param name="encoding">The encoding to use determining the string value of the property</param>
        /// <returns>string containing return value</returns>
        private string GetPropertyCont(string TagName, Storage storage, Encoding encoding)
        {
            string file = "";

            // Keeps only the first 16 characters so that both type suffixes below can be appended.
            // A name shorter than that makes Substring throw.
            TagName = TagName.Substring(0, 16);

            // This section goes through all the file properties for that tag.
            // MSG files will not contain all possible file properties.

            // Unicode
            if (IsTagInMsg(TagName + "001F", storage))
            {
                // The 001F stream is tried first and is always read as UTF-16. The encoding
                // argument only affects the 001E branch.
                Stream myStream = storage.OpenStream(TagName + "001F");

                StreamReader stRead = new StreamReader(myStream, Encoding.Unicode);
                file = stRead.ReadToEnd();
                myStream.Close();
                stRead.Close();
            }

            // ASCII
            else if (IsTagInMsg(TagName + "001E", storage))
            {
                Stream myStream = storage.OpenStream(TagName + "001E");

                byte[] bTemp = new byte[myStream.Length];
                myStream.Read(bTemp, 0, (int)myStream.Length);
                // 8-bit strings are decoded with the caller's encoding, which is Encoding.Default
                // unless GetBodyHtmlText passes UTF-8.
                file = encoding.GetString(bTemp);
                myStream.Close();
            }

            // There doesn't appear to be any other formats that need to/are worth obtaining.
            if (file != null)
                file = file.Replace("\0", "");

            // Returns "" when neither stream exists. Embedded NULs, such as terminators, have
            // already been removed.
            return file;
        }


        /// <summary>
        /// Returns UTF-8 as soon as a single lead byte (110xxxxx, 1110xxxx or 11110xxx) is followed
        /// by a continuation byte (10xxxxxx). For example, C3 A9 matches. Otherwise it returns
        /// Windows-1252, including for empty or one-byte input.
        /// </summary>
        public static Encoding DetectUTF8(byte[] toByte)
        {
            for (int i = 0; i < toByte.Length - 1; i++)
            {
                byte prev = toByte[i];
                byte current = toByte[i + 1];
                //If the first UTF-8 character has been found, check to see if the next few bytes match UTF-8's decoding pattern
                if ((current & 192) == 128)
                {
                    if ((prev & 224) == 192 || (prev & 240) == 224 || (prev & 248) == 240)
                    {
                        //If they match, return UTF-8
                        return Encoding.UTF8;
                    }
                }
            }
            //Otherwise, return Windows-1252
            return Encoding.GetEncoding(1252);
        }

        #endregion

        private string GetAttachmentFilename(Storage storage)
        {
            string val = GetPropertyCont(MsgProp.PR_AttachedFileName, storage);
            // Falls back to the base file name when the long name is empty. Returns "" if both are
            // missing.
            if(val.Length == 0)
                val = GetPropertyCont(MsgProp.PR_AttachedBaseFileName, storage);
            return val;
        }

        /// <summary>
        /// In msg: "__attach_version1.0_#00000000/__substg1.0_37050003->1f"
        /// In mbox: "application/octet-stream".
        /// </summary>
        /// <param name="storage"></param>
        /// <returns>true if the attachment is of the type "message/rfc822"</returns>
        private bool AttachmentCouldBeMsg(Storage storage)
        {
            bool val = false;

            try
            {
                string filename = GetAttachmentFilename(storage);

                // No file name, a .msg extension, a MIME type of message/rfc822
                // (case-insensitive), or neither MIME type nor extension each count as a message.
                if (filename.Length == 0) 
                {
                    val = true;
                }

                var extension = System.IO.Path.GetExtension(filename).ToLower();
                if (extension == ".msg") val = true;

                string PR_ATTACH_MIME_TAG = GetPropertyCont(MsgProp.PR_AttachMimeType, storage);
                if (
                    (PR_ATTACH_MIME_TAG.Length == 0 && extension.Length == 0)
                    || 
                    (PR_ATTACH_MIME_TAG.Length > 0
                    && string.Compare(PR_ATTACH_MIME_TAG, "message/rfc822", true) == 0)
                )
                {
                    val = true;
                }
            }
            catch (Exception err)
            {
                // Any exception makes the answer false.
                System.Diagnostics.Trace.WriteLine(err);
            }
            return val;
        }

        /// <summary>
        /// Checks to see if a given TAG can be found in Msg.
        /// </summary>
        /// <param name="TagName">TAG to look for.</param>
        /// <returns>Boolean value, True if the TAG exists in the Msg, False if it doesn't exist in the Msg.</returns>
        private bool IsTagInMsg(string TagName, Storage storage)
        {
            Storage.StorageElementsCollection StorageElements;

            StorageElements = storage.Elements();

            foreach (StatStg element in StorageElements)
            {
                // Exact, case-sensitive match, found by a linear scan on every call.
                if (element.Name == TagName) return true;
            }

            return false;
        }
        
        /// <summary>
        /// Returns the attachment as a byte array.
        /// </summary>
        /// <param name="AttachFileName">File name of attachment within the Msg (this is returned by the GetAttachmentList command).</param>
        public byte[] SaveAttachToByteArr(string AttachFileName, int Index)
        {
            byte[] memBytes = null;
            Storage oStream;
            Stream oMemStream;
            string attachVer = MsgProp.PR_AttachVersion;

            // Hex index of attachment
            string index = Index.ToString("X8");
            if (AttachFileName != NoAtt)
            {
                oStream = storage.OpenStorage(attachVer + "_#" + index);
                try
                {
                    // For a message attachment the result is its plain body text encoded as
                    // Windows-1252, not the raw attachment bytes.
                    if (AttachmentCouldBeMsg(oStream))
                    {
                        try
                        {
                            Storage attchStorage = oStream.OpenStorage(MsgProp.PR_AttachedStorageObj);
                            Msg test = new Msg(attchStorage);
                            string oMail = test.GetBodyText();
                            memBytes = Encoding.GetEncoding(1252).GetBytes(oMail);
                            test.Close();
                        }
                        catch
                        {
                            // If the embedded storage cannot be opened, the raw binary stream is
                            // returned instead.
                            oMemStream = oStream.OpenStream(MsgProp.PR_AttachedBinObj);
                            memBytes = new byte[oMemStream.Length];
                            oMemStream.Read(memBytes, 0, memBytes.Length);
                            oMemStream.Close();
                        }
                    }
                    else
                    {
                        oMemStream = oStream.OpenStream(MsgProp.PR_AttachedBinObj);
                        memBytes = new byte[oMemStream.Length];
                        oMemStream.Read(memBytes, 0, memBytes.Length);
                        oMemStream.Close();
                    }
                }
                catch (System.Exception ex)
                {
                    System.Diagnostics.Trace.Write(ex);
                }
                oStream.Close();
            }
            // null when AttachFileName is NoAtt or when reading failed.
            return memBytes;
        }

        /// <summary>
        /// Returns null for NoAtt or on failure. The caller owns the returned Msg and should Close
        /// it.
        /// </summary>
        public Msg OpenAttachmentAsMsg(string AttachFileName, int Index)
        {
            Msg msg = null;
            if (AttachFileName != NoAtt)
            {
                string attachVer = MsgProp.PR_AttachVersion;
                // Hex index of attachment
                string index = Index.ToString("X8");

                Storage oStream = storage.OpenStorage(attachVer + "_#" + index);
                try
                {
                    if (AttachmentCouldBeMsg(oStream))
                    {
                        try
                        {
                            Storage attchStorage = oStream.OpenStorage(MsgProp.PR_AttachedStorageObj);
                            // The new Msg reads straight from the parent's file through the
                            // sub-storage, so it has no temp file of its own.
                            msg = new Msg(attchStorage);
                        }
                        catch
                        {
                            Stream oMemStream = oStream.OpenStream(MsgProp.PR_AttachedBinObj);
                            byte[] memBytes = new byte[oMemStream.Length];
                            oMemStream.Read(memBytes, 0, memBytes.Length);
                            // Non-storage attachments are written to a new temp file and opened as
                            // a separate MSG.
                            msg = new Msg(memBytes);
                        }
                    }
                    else
                    {
                        Stream oMemStream = oStream.OpenStream(MsgProp.PR_AttachedBinObj);
                        byte[] memBytes = new byte[oMemStream.Length];
                        oMemStream.Read(memBytes, 0, memBytes.Length);
                        msg = new Msg(memBytes);
                        oStream.Close();
                    }
                }
                catch (System.Exception ex)
                {
                    System.Diagnostics.Trace.Write(ex);
                }
            }
            return msg;
        }

        private int GetMsgCodePage(string sFile)
        {
            int iCP = 0;
            try
            {
                // Any failure of the native call, including a missing DLL, leaves the code page at
                // 0.
                iCP = dorneno_get_msg_propertytag(sFile, 1071513603u);
            }
            catch { }
            return iCP;
        }
    }
}
