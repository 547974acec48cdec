/*
 * Provides static helpers for scrambling and checking passwords, for a file format with an 8-byte
 * size header, for wrapping dialog text to a pixel width, and for a few Windows process and
 * COM-registry lookups. The password routines form one chain: calc_alg runs a keyed byte-mixing
 * state machine (ALG, alg_main, gaALG) that yields 16 hex digits. _encrypt and _decrypt use such a
 * value as an 8-byte XOR key and convert between clear text and a 32-hex-digit string. The public
 * Dorneno* methods choose the key material (abHashInfo or a login name) and the padding character.
 * CompressFile writes the original and payload sizes ahead of deflate output or a raw copy, and
 * ExtractFile and IsValidDzFile read that header back to choose between copying, inflating and the
 * native dz_expand fallback. DornenoWrap measures with a static font that DornenoWrapInit sets and
 * DornenoWrapTerminate clears.
 */
using System;
using System.IO;
using System.Drawing;
using System.Reflection;

using System.Windows.Forms;

using System.Runtime.InteropServices;
using System.Diagnostics;
using System.Text;

using System.Security.Cryptography;
using System.Security.Permissions;

using ICSharpCode.SharpZipLib.Zip.Compression; // for Inflater
using ICSharpCode.SharpZipLib.Zip.Compression.Streams; // for Deflater
using ICSharpCode.SharpZipLib.Checksum; // for crc32



namespace Dorneno{
    /// <summary>
    /// Every member is static and keeps its state in static fields, so the compression limit and
    /// the wrap font apply process-wide; no locking is done around them.
    /// </summary>
    public class NortaLia{

        /// <summary>
        /// Padding byte (value 1) for passwords shorter than 16 characters; DornenoCheckPassword
        /// tries it before '#', and DornenoSetUserPassword pads with it.
        /// </summary>
        private const char PWHASH = (char)1;
        /// <summary>
        /// 8 MiB (8,388,608 bytes), the size of each read and write in CompressFile and in
        /// ExtractFile's copy path.
        /// </summary>
        private const int CHUNKSIZE = 0x00800000;
            
        // if decompression fails with the file extensions listed below a 
        // message is generated that no attempt will be made to open that file
        // Note that for some other extensions a .dz is generated
        public const string ALWAYS_DISALLOWEDFILEEXTENSIONS = "ascx|ashx|asmx|aspx|bat|com|exe|js|phtml|vbs";

        private const int BLK_DORNENO_AUT_LEN = 256;

        /// <summary>
        /// Size threshold in megabytes for CompressFile: sources longer than this many MB are
        /// stored without compression. It is changed through DisableCompression.
        /// </summary>
        private static int m_iDisableCompression = 50;

        /// <summary>
        /// Font used for every measurement in DornenoWrap; DornenoWrapInit sets it and
        /// DornenoWrapTerminate clears it.
        /// </summary>
        private static Font m_fntWrap = null;

        #region DLL import

        // used as fallback in uncompress if new fails e.g. because of system error.
        [DllImport("NortaLia", EntryPoint = "dz_expand", CharSet = CharSet.Ansi)] private static extern int dz_expand(string szIn, string szOut);
        /// <summary>
        /// Declared with the same in/out path convention as dz_expand; ExtractFile reads a nonzero
        /// dz_expand return as success.
        /// </summary>
        [DllImport("NortaLia", EntryPoint = "dz_compress", CharSet = CharSet.Ansi)] private static extern int dz_compress(string szIn, string szOut);

        /// <summary>
        /// Copies the module path for the window into the caller-sized StringBuilder and returns
        /// the number of characters copied, or 0 on failure. GetHwndProcessName reaches it only
        /// when the process lookup has not already returned.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "GetWindowModuleFileName", CharSet = CharSet.Auto, SetLastError = true)]
        private static extern UInt32 GetWindowModuleFileName(IntPtr hwnd, StringBuilder lpszFileName, UInt32 cchFileNameMax);

        /// <summary>
        /// Returns the creating thread id (0 on failure) and writes the owning process id, which
        /// GetHwndProcessName compares with its own.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "GetWindowThreadProcessId", SetLastError = true)]
        private static extern UInt32 GetWindowThreadProcessId(IntPtr hWnd, out UInt32 lpdwProcessId);

        #endregion

        #region Implement GUID

        /// <summary>Generate a UID string</summary>
        public static string DornenoGetUID(){
            Guid uid = System.Guid.NewGuid();
            // The "N" format gives 32 hex digits with no hyphens or braces; after uppercasing, the
            // result is always 32 characters from 0-9 and A-F.
            return uid.ToString("N").ToUpper();
        }

        #endregion

        #region implement CRC32

        /// <summary>Find a CRC for a string</summary>
        /// <param name="sVal">input string</param>
        public static int DornenoCrc32(string sVal){
            // Seeding with 0 gives the plain CRC-32 of the text's Windows-1252 bytes; the result
            // can be passed back as iCrc to extend the CRC over more text.
            return DornenoCrc32(0, sVal);
        }

        /// <summary>Update a CRC for a string</summary>
        /// <param name="iCrc">Initial CRC value</param>
        /// <param name="sVal">input string</param>
        public static int DornenoCrc32(int iCrc, string sVal){
            // SharpZipLib's Crc32 no longer takes a starting value: the same CRC-32 goes on from iCrc here.
            uint crc = ~(uint)iCrc;
            // The running CRC is kept inverted. The inner loop's initializer XORs each byte into
            // the low bits, and the eight steps then shift it out with the reflected polynomial
            // 0xEDB88320, the table-free form of the standard CRC-32.
            foreach (byte b in Encoding.GetEncoding(1252).GetBytes(sVal))
                for (int k = 0, v = (crc ^= b) == 0 ? 0 : 0; k < 8; k++)
                    crc = (crc >> 1) ^ ((crc & 1) != 0 ? 0xEDB88320u : 0u);
            // Inverting again undoes the inversion at entry, which is why a previous result
            // continues the same CRC: DornenoCrc32(DornenoCrc32("ab"), "c") equals
            // DornenoCrc32("abc").
            return (int)~crc;
        }

        #endregion

        #region Implement passwords


        /// <summary>Decrypt a password value and return cleartext string</summary>
        /// <param name="sEncrypted">Encrypted password value</param>
        public static string DornenoDecrypt(string sEncrypted){
            string sBert;
            // Uses the fixed abHashInfo bytes as key material, so only strings produced by
            // DornenoEncrypt decrypt to meaningful text here; null or empty input returns an empty
            // string.
            _decrypt(abHashInfo, sEncrypted, out sBert);
            return sBert;
        }


        /// <summary>Encrypt a password value and return the encrypted string</summary>
        /// <param name="sClear">Clear text password value</param>
        public static string DornenoEncrypt(string sClear) {
            // This overload computes the KCV and then discards it.
            string sKCV = string.Empty;
            return DornenoEncrypt(sClear, ref sKCV);
        }

        /// <summary>Encrypt a password value and return the encrypted string</summary>
        /// <param name="sClear">Clear text password value</param>
        /// <param name="sKCV">KCV password value</param>
        public static string DornenoEncrypt(string sClear, ref string sKCV){
            string sEncrypted;
            // Short values get fresh random filler on each call, so encrypting the same value
            // twice can give different strings that both decrypt to it; sKCV depends only on the
            // clear text.
            _encrypt(abHashInfo, sClear, out sEncrypted, out sKCV);
            return sEncrypted; // encrypted...
        }


        /// <summary>Get the KCV value for a given password</summary>
        /// <param name="sClear">Password</param>
        public static string DornenoGetKCV(string sClear){
            string sKCV = string.Empty;
            // Runs a full encryption and keeps only the check value, which is the same for the
            // same password on every call.
            DornenoEncrypt(sClear, ref sKCV);
            return sKCV;
        }

        /// <summary>Check a password against a username and a KCV* value</summary>
        /// <param name="sUsername">User login name</param>
        /// <param name="sPassword">User password</param>
        /// <param name="sKCV">KCV password value (encoded)</param>
        /// <remarks>Check both password formats: user(#) or admin(1)</remarks>
        public static bool DornenoCheckPassword(string sUsername, string sPassword, string sKCV) {
            // Tries the char-1 padding first, then '#'. The choice only matters for passwords
            // shorter than 16 characters, since longer ones are cut to 16 and get no padding.
            return DornenoCheckPasswordInternal(sUsername, sPassword, sKCV, PWHASH) || 
                DornenoCheckPasswordInternal(sUsername, sPassword, sKCV, '#'); // admin or user password
        }

        #region line 209...

        // -----------------------------------------------
        // internally used to check user or admin password
        // -----------------------------------------------
        private static bool DornenoCheckPasswordInternal(string sUsername, string sPassword, string sKCV, char cHash) {
            // chHash first receives the password bytes and is then reused as the 16-byte key for
            // calc_alg.
            byte[] chHash = new byte[16], pbHash ;
            string sUekey;
            string sMacValue;
            string sKCVenc;
            int i, n;

            // first get the KCV table, encrypted...      
            pbHash = Encoding.GetEncoding(1252).GetBytes(sUsername);
            // sKCV was encrypted under the login name by DornenoSetPasswordInternal, so the same
            // name is needed to recover the stored MAC. Non-hex input, or input shorter than 32
            // characters, makes pack_key throw, and the exception reaches the caller.
            _decrypt(pbHash, sKCV, out sKCVenc);

            // Only the first 16 characters count, so longer passwords that share those 16
            // characters check the same.
            n = sPassword.Length;
            if (n > 16){
                sPassword = sPassword.Substring(0, 16);
                n = 16;
            }

            // CopyTo writes one Windows-1252 byte per kept character; positions n..15 stay zero
            // until the loop below pads them.
            Encoding.GetEncoding(1252).GetBytes(sPassword).CopyTo(chHash, 0);

            // pad the password to 16 bytes
            for (i=n; i<16; i++){
                // For example, "abc" becomes a, b, c followed by 13 copies of the pad byte, so the
                // two padding variants give different keys.
                chHash[i] = Convert.ToByte(cHash); // user or admin
            }

            // sUekey is the 32-character uppercase hex form of the padded password; it is fed as
            // the text, while the raw padded bytes serve as the key.
            unpack_key(ref chHash, 16, out sUekey);

            // get the MAC value
            pbHash = Encoding.GetEncoding(1252).GetBytes(sUekey);
            // calc_alg returns 16 hex digits (8 bytes), so sMacValue is always 16 characters long.
            calc_alg(pbHash, Convert.ToUInt32(sUekey.Length), ref chHash, out sMacValue);

            // and truncate to 64 bits
            return string.Compare(sMacValue, 0, sKCVenc, 0, 16)==0 ;
        }


        /// <summary>Returns the encrypted password (user)</summary>
        /// <param name="sUserName">User login name</param>
        /// <param name="sPassword">User password</param>
        public static string DornenoSetPassword(string sUserName, string sPassword) {
            // Pads with '#', the second variant DornenoCheckPassword accepts.
            return DornenoSetPasswordInternal(sUserName, sPassword, '#'); // 0x23: User
            }


        /// <summary>Returns the encrypted password (user)</summary>
        /// <param name="sUserName">User login name</param>
        /// <param name="sPassword">User password</param>
        public static string DornenoSetUserPassword(string sUserName, string sPassword) {
            // Pads with PWHASH (char 1), the variant DornenoCheckPassword tries first.
            return DornenoSetPasswordInternal(sUserName, sPassword, (char)PWHASH); // 0x01: Admin
            }


        /// <summary>Returns the encrypted password</summary>
        /// <param name="sUserName">User login name</param>
        /// <param name="sPassword">User password</param>
        /// <param name="cHash">Character attached to password ('#' for user, CHAR(1) for administrator</param>
        private static string DornenoSetPasswordInternal(string sUserName, string sPassword, char cHash) {
            // Builds the same MAC as DornenoCheckPasswordInternal and then encrypts it under the
            // login name, so the stored string depends on both the password and the name.
            byte[] chHash = new byte[16], pbHash;
            string sUekey, sMacValue, sMacEncrypt, sKCVEncrypt;
            int i;

            int n = sPassword.Length;
            if (n > 16){
                sPassword = sPassword.Substring(0, 16);
                n = 16;
            }

            Encoding.GetEncoding(1252).GetBytes(sPassword).CopyTo(chHash, 0);

            // pad the password to 16 bytes
            for (i=n; i<16; i++){
                chHash[i] = Convert.ToByte(cHash);
            }

            unpack_key(ref chHash, 16, out sUekey); // get UEKEY from password
            pbHash = Encoding.GetEncoding(1252).GetBytes(sUekey); // get MAC from UEKEY
            calc_alg(pbHash, Convert.ToUInt32(sUekey.Length), ref chHash, out sMacValue);

            // calc_alg already returns exactly 16 characters, so this cut leaves the value
            // unchanged.
            if (sMacValue.Length > 16){
                sMacValue = sMacValue.Substring(0, 16);
            }

            // The login name, not a fixed key, is the key material here, so a rename must go
            // through DornenoRenameUser.
            pbHash = Encoding.GetEncoding(1252).GetBytes(sUserName); 

            // encrypt the MAC
            _encrypt(pbHash, sMacValue, out sMacEncrypt, out sKCVEncrypt);
            return sMacEncrypt;
        }


        /// <summary>Returns a new encrypted password (for changing username)</summary>
        /// <param name="sOldName">Old user name</param>
        /// <param name="sNewName">New user name</param>
        /// <param name="sOldPwdKCV">Old password KCV string (internal format)</param>
        public static string DornenoRenameUser(string sOldName, string sNewName, string sOldPwdKCV) {

            string sPwd, sNewPwd, sKCV;
            Encoding enc = Encoding.GetEncoding(1252);
            byte[] pbHash = enc.GetBytes(sOldName);

            // Decrypting under the old name recovers the stored MAC text, and re-encrypting it
            // under the new name keeps the same password valid. sOldPwdKCV must come from
            // DornenoSetPassword or DornenoSetUserPassword for sOldName.
            _decrypt(pbHash, sOldPwdKCV, out sPwd);
            _encrypt(enc.GetBytes(sNewName), sPwd, out sNewPwd, out sKCV);
            return sNewPwd;
        }

        #endregion

        #endregion


        #region compress, expand

        /// <summary>Disable compression (if be >= file size in MB)</summary>
        public static int DisableCompression{
            get{return m_iDisableCompression;}
            set{m_iDisableCompression = value;}
        }
                      


        /// <summary>Use new deflate/inflate implementation. (can expand files from old system, 4GB limit reported?)</summary>
        /// <param name="sSourceFile">Source File Path</param>
        /// <param name="sTargetFile">Compressed File Path</param>
        public static bool CompressFile(string sSourceFile, string sTargetFile, out FileStream fsOut){
            // The output is an 8-byte header (original size, then payload size, each a 4-byte int
            // in BitConverter byte order) followed by zlib deflate output or a raw copy. On
            // success fsOut is returned still open and the caller must dispose it.
            bool bReturn = true;
            fsOut = null;

            try{

                if (File.Exists(sSourceFile)){

                    int iOriginalFileSize = 0;
                    using (FileStream stmInputFile = new FileStream(sSourceFile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)){

                        int iBytesRead = 0;
                        byte[] abChunkOfFile = new byte[CHUNKSIZE]; // 8MB max

                        // Opened with FileShare.None and left open for the caller on success; on
                        // failure it is disposed and set to null.
                        fsOut = new FileStream(sTargetFile, FileMode.Create, FileAccess.ReadWrite, FileShare.None);

                        // Write dummy 8-byte length block
                        byte[] prefix = new byte[4];
                        // These two zero ints reserve the header so the payload starts at offset
                        // 8; they are overwritten once both sizes are known.
                        fsOut.Write(prefix, 0, 4);
                        fsOut.Write(prefix, 0, 4);
                        int iCompressedFileSize = 8;

                        // compress unless larger than the limit
                        long limit = (long)DisableCompression << 20; // filesize limit after which to stop compression
                        // With the default 50 the limit is 50 << 20 = 52,428,800 bytes, so a 60 MB
                        // file is copied raw while a file of exactly 52,428,800 bytes is still
                        // compressed.
                        if (stmInputFile.Length > limit){
                            do{
                                // Each chunk is written as read and flushed; the loop ends on the
                                // first read shorter than CHUNKSIZE, including a read of 0 at end
                                // of file.
                                iBytesRead = stmInputFile.Read(abChunkOfFile, 0, CHUNKSIZE);

                                // Simply copy the chunk from input to output
                                fsOut.Write(abChunkOfFile, 0, iBytesRead);
                                iOriginalFileSize += iBytesRead;

                                fsOut.Flush();

                            } while (iBytesRead == CHUNKSIZE);
                            // For a raw copy the payload size equals the original size, so the
                            // header's two ints are equal, which ExtractFile takes as stored
                            // rather than compressed.
                            iCompressedFileSize += iOriginalFileSize;

                            abChunkOfFile=null;

                            } else {

                            // Deflate output goes straight into fsOut, after the reserved header.
                            using (DeflaterOutputStream outStream = new DeflaterOutputStream(fsOut)) {
                                // Keeps fsOut open when the deflater is disposed, so the header
                                // can be rewritten below and the stream returned to the caller.
                                outStream.IsStreamOwner = false;

                                // Compress a chunk of the file.
                                do{
                                    iBytesRead = stmInputFile.Read(abChunkOfFile, 0, CHUNKSIZE);

                                    // Write the compressed chunk to the output document
                                    outStream.Write(abChunkOfFile, 0, iBytesRead);
                                    outStream.Flush();
                                    iOriginalFileSize += iBytesRead;

                                } while (iBytesRead == CHUNKSIZE);

                                // Finish writes the remaining deflate output and the stream
                                // trailer; without it the payload would be incomplete and the
                                // length read next would be too small.
                                outStream.Finish();
                                // This length is that of the whole output file, including the 8
                                // header bytes, which is why 8 is subtracted when the header is
                                // written.
                                iCompressedFileSize = (int)outStream.Length;
                                }

                            abChunkOfFile=null;
                            }


                        // Final File Header Prefix
                        fsOut.Position = 0;
                        // For example, a 1,000-byte source that deflates to 300 bytes gives a
                        // 308-byte file whose header ints are 1000 and 300.
                        fsOut.Write(System.BitConverter.GetBytes(Convert.ToInt32(iOriginalFileSize)), 0 , 4);
                        fsOut.Write(System.BitConverter.GetBytes(Convert.ToInt32(iCompressedFileSize - 8)), 0, 4);
                        fsOut.Flush();

                        bReturn = true;
                        }

                    } else {
                        // A missing source returns false before any target is created.
                        return false; // Source File does not exist
                    }

                } catch(Exception e){
                    // Any failure, including one while writing the header, closes and drops the
                    // partial target but leaves it on disk.
                    Trace.WriteLine(e);
                    bReturn = false;
                    try{
                        if (fsOut!=null){
                            fsOut.Dispose();
                            }
                    } catch(Exception e2){
                        Trace.WriteLine(e2);
                        }

                    fsOut=null;
                    }


            return bReturn;
        }


    /// <summary>Use new deflate/inflate implementation. (can expand files from old system, 4GB limit reported?)</summary>
    /// <param name="sSourceFile">Source File Path</param>
    /// <param name="sTargetFile">Compressed File Path</param>
    public static bool CompressFile(string sSourceFile, string sTargetFile){
        FileStream fsOut;

        if (CompressFile(sSourceFile,sTargetFile,out fsOut)){
            try{
                // Errors while closing are ignored because the file was already written and
                // flushed.
                fsOut.Dispose();
                } catch{}
            return true;
            }
        return false;
        }



        /// <summary>Check if a given file is a .dz file by arithmetical control</summary>
        /// <param name="sFile">Path to a file</param>
        public static bool IsValidDzFile(string sFile){
            try{
              // Validity rests only on the header: the second int plus 8 must equal the file
              // length, so a 1,000-byte file needs 992 there. The content is not inspected.
              using (FileStream fsSource = new FileStream(sFile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)){
                int iSourceFile = (int) fsSource.Length;

                byte[] abSource;
                abSource = new byte[8];

                // A file shorter than 8 bytes never passes, because the unread header bytes stay
                // zero and the sum can never equal a length below 8.
                fsSource.Read(abSource, 0, 8);
                try{
                  int iPackedFileSize = BitConverter.ToInt32(abSource, 4); // verify file preamble

                  return (iPackedFileSize+8 == iSourceFile);
                  }
                catch{
                  return false;
                  }
                }


                } catch(Exception exc){
                Trace.Write(exc);
            }
            return false;
        }



        /// <summary>Return the filesize of a file</summary>
        /// <param name="sPath">Path to a file</param>
        public static long FileLength(string sPath){
            try{
                // Returns 0 for a missing file, an error and an empty file alike, so callers
                // cannot tell these cases apart.
                if (!File.Exists(sPath)) return 0;
                FileInfo fi = new FileInfo(sPath);
                return fi.Length;
                } catch(Exception exc){
                Trace.Write(exc);
            }

            return 0;
        }



        /// <summary>Use new deflate/inflate implementation. (can expand files from old system, 4GB limit reported?)</summary>
        /// <param name="sCompressedFile">File Path of the compressed file</param>
        /// <param name="sTargetFile">Path of target file</param>
        /// <returns>True: OK</returns>
        public static bool ExtractFile(string sCompressedFile, string sTargetFile){
            // Reads the header written by CompressFile and then copies the payload unchanged,
            // inflates it, or, when inflation leaves input unused, retries with the native
            // dz_expand.
            bool bReturn = true;

            try {
                if (File.Exists(sCompressedFile)){

                    using (FileStream fsSource = new FileStream(sCompressedFile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)){
                        byte[] abSource;

                        abSource = new byte[8];

                        // Read the prefix for original file size and compressed file size
                        // if both sizes are equal, the file is probably not compressed
                        fsSource.Read(abSource, 0, 8);

                        // The header holds the original size first and the payload size second.
                        int queueCompressedFileSize = BitConverter.ToInt32(abSource, 4);
                        int queueFileSize = BitConverter.ToInt32(abSource, 0);

                        // catch empty files...
                        if (queueFileSize == 0){
                            // An archive with an empty original is only written out when the
                            // target is missing or empty; an existing non-empty target is left
                            // untouched and the method returns false.
                            if (FileLength(sTargetFile) > 0){
                                return false; // only act if target file is empty...
                                }
                            }

                        // Copies the bytes after the header unchanged when the payload size is 0
                        // but the original is not, when both sizes match (the raw form
                        // CompressFile writes above DisableCompression), or when the header does
                        // not match the file length.
                        if ((queueCompressedFileSize == 0 && queueFileSize != 0) || queueCompressedFileSize == queueFileSize || !IsValidDzFile(sCompressedFile)){
                          using (FileStream fsTarget = new FileStream(sTargetFile, FileMode.Create, FileAccess.Write, FileShare.None)){
                            byte[] abChunkOfFile = new byte[CHUNKSIZE];
                            int iBytesRead = 0;

                            do{
                              // Reading continues from offset 8, so the header itself is not
                              // copied.
                              iBytesRead = fsSource.Read(abChunkOfFile, 0, CHUNKSIZE);

                              fsTarget.Write(abChunkOfFile, 0, iBytesRead);
                              fsTarget.Flush();

                            } while (iBytesRead == CHUNKSIZE);
                            abChunkOfFile = null;
                            }
                            } else {

                        // The whole payload is read into memory at once, so memory use grows with
                        // the compressed size.
                        byte[] abSourceFile = new byte[fsSource.Length - 8]; // position is 8
                        fsSource.Read(abSourceFile, 0, abSourceFile.Length);
                        fsSource.Close();

                        FileStream fsTarget = null;
                        // The default Inflater mode expects the zlib header that
                        // DeflaterOutputStream writes.
                        Inflater objInflater = new Inflater();

                        objInflater.SetInput(abSourceFile, 0, abSourceFile.Length);

                        // A 64 KiB output buffer; each Inflate call fills at most this much and
                        // returns the count written.
                        int alwaysFlush = 65536;
                        byte[] abBuffer = new byte[alwaysFlush];
                        try{
                            // Loops until the inflater reaches the end of the deflate stream.
                            while (!objInflater.IsFinished){
                                int ret = objInflater.Inflate(abBuffer);
                                // The target is created only after the first Inflate call returns,
                                // so if that call throws, no target file is created or truncated.
                                if (fsTarget == null)
                                    fsTarget = new FileStream(sTargetFile, FileMode.Create, FileAccess.Write, FileShare.None);
                                fsTarget.Write(abBuffer, 0, ret);
                                fsTarget.Flush();
                                } // while
                            } catch(Exception exc){
                                Trace.WriteLine(exc);
                                bReturn = false;
                            }

                        // Close is skipped when nothing was created; after an inflate error the
                        // partly written target stays on disk and the result is false.
                        if (fsTarget != null) // sometimes nothing was written, if exception was thrown ...
                            fsTarget.Close();

                        // apparently Inflate sometimes doesn't detect decompression errors,
                        // so give old system a chance to see if file if ok...
                        if (bReturn && objInflater.RemainingInput > 0){
                            try{
                            // The partial inflate result is deleted first so dz_expand writes the
                            // target from scratch; a nonzero return counts as success.
                            File.Delete(sTargetFile);
                            bReturn = (dz_expand(sCompressedFile, sTargetFile)!=0);
                            } catch(Exception exc){
                            Trace.WriteLine(exc);
                            bReturn = false;
                            }
                        }
                            }

                    } // using..



                    } else bReturn = false; // Source File does not exist
                }
            catch(Exception e){
                // Any unexpected error, such as a missing or locked file, makes the result false.
                Trace.WriteLine(e);
                bReturn = false;
                }

            return bReturn;
        }


                
        /// <summary>Check if a file is compressed (Dorneno compression)</summary>
        /// <param name="sFile">Path to a file</param>
        public static bool IsCompressedFile(string sFile){
            // Uses the same header-length test as IsValidDzFile, so a raw stored file with a valid
            // header also counts as compressed.
            return IsValidDzFile(sFile);
        }

        #endregion



        #region wrap lines for dialog messages

        public static string DornenoWrap(string sValue, int iWidth){
            // Lines in the result are separated by "\n".
            return DornenoWrap(sValue, iWidth, null);
        }
        /// <summary>
        /// Greedy word wrap: words from NextWord are added to the current line while its rendered
        /// width in m_fntWrap stays below that of iWidth 'N' characters; otherwise the line is
        /// emitted and the word starts the next one.
        /// </summary>
        public static string DornenoWrap(string sValue, int iWidth, System.Text.Encoding encEncode){
            int iPixel = 0;
            // For example, iWidth 40 sets the limit to the pixel width of forty 'N's, so the limit
            // depends on the font given to DornenoWrapInit rather than on a character count.
            iPixel = TextRenderer.MeasureText(new string('N',iWidth), m_fntWrap).Width;

            string sReturn = string.Empty;

            string sWord = string.Empty;

            string sLine = string.Empty;

            bool bSpacer = false;

            int iInput=0;

            // NextWord advances iInput through sValue; an empty sValue returns an empty string.
            while (NextWord(sValue, out sWord, ref iInput)){ 

                string sLineAdd = sLine + sWord;

                // The test is strictly less than, so a line exactly as wide as the limit is
                // already broken.
                if (TextRenderer.MeasureText(sLineAdd, m_fntWrap).Width < iPixel){
                    // After a break, the new line starts with a word that kept its leading
                    // whitespace; the first successful append after that trims it off.
                    sLine = bSpacer ? sLineAdd.TrimStart() : sLineAdd;
                    bSpacer = false;

                    } else {

                    // Marks that sLine now starts with a carried-over word whose leading
                    // whitespace should be dropped.
                    bSpacer = true;

                    // A word wider than the limit still becomes one unbroken line; when it is the
                    // very first word, the empty sLine adds nothing here.
                    if (sReturn.Length > 0){
                        sReturn += "\n" + sLine;
                        } else {
                        sReturn = sLine;
                        }

                    sLine = sWord;
                    }
            }

            // Emits the last line; a carried-over final word keeps its leading whitespace because
            // no later append trims it.
            if (sLine.Length > 0){
                if (sReturn.Length > 0){
                    sReturn += "\n" + sLine;
                    } else {
                    sReturn = sLine;
                    }
                }

            return sReturn;
        }


        public static bool DornenoWrapInit(Font fnt){
            // Must be called before DornenoWrap so measurements use the intended font; it always
            // returns true.
            m_fntWrap = fnt;
            return true;
        }

        public static void DornenoWrapTerminate(){
            m_fntWrap = null;
        }

        /// <summary>
        /// Returns one token: any leading whitespace, then a run of non-delimiters, then at most
        /// one delimiter from space, tab, newline, comma, period, hyphen, colon and semicolon. For
        /// example, "foo, bar" yields "foo," and then " bar"; the method returns false once iIndex
        /// reaches the end.
        /// </summary>
        private static bool NextWord(string sInput, out string sWord, ref int iIndex){
            if (iIndex >= sInput.Length){
                sWord=string.Empty;
                return false;
                }

            sWord=string.Empty;

            // Leading whitespace stays in the token so spacing survives when words are joined on
            // one line.
            while ((iIndex < sInput.Length) && Char.IsWhiteSpace(sInput,iIndex)){
                sWord += sInput[iIndex++];
                }

            // When the token starts at a non-whitespace delimiter such as "--", this run is empty
            // and the next step takes one delimiter, so every call consumes at least one
            // character.
            while ((iIndex < sInput.Length) && (" \t\n,.-:;").IndexOf(sInput[iIndex]) == -1) {
                sWord += sInput[iIndex++];
                }
            if ((iIndex < sInput.Length) && (" \t\n,.-:;").IndexOf(sInput[iIndex]) != -1){
                sWord += sInput[iIndex++];
                }

            return sWord.Length > 0;
            }


        #endregion

        /// <summary>
        /// Returns the text before the first NUL character, or the whole string when there is none.
        /// </summary>
        private static string StrRet(string sIn){
            int iPos = sIn.IndexOf('\0');
            if (iPos >= 0){
                return sIn.Substring(0, iPos);
                }
            return sIn;
            }



        // internal structure for unpacking
        struct ALG{
            /// <summary>
            /// Total number of text bytes fed through calc_alg_main; padding to 16 bytes happens
            /// only while this stays below 16.
            /// </summary>
            public UInt32 dwCount;
            public UInt32[] X; // set later in calc_alg_init
            public UInt32[] Y;
            public UInt32[] Z;
            /// <summary>
            /// Three key indices, kept in 0..15 by alg_main's &amp; 0x0F, that choose which abKey
            /// byte each lane XORs in.
            /// </summary>
            public UInt32[] J;
            /// <summary>
            /// Copied from the first 16 bytes of the caller's key (zero-filled when shorter) and
            /// fed back in reverse order by calc_alg_result.
            /// </summary>
            public byte[] abKey; // Len 16
        }

        #region lines 8696...8226

        /// <summary>
        /// Copies up to 32 input bytes into a new 32-byte buffer and returns 1 when cbIn is 32 or
        /// more. Otherwise it pads from cbIn with the byte '0' plus the position, then mirrors
        /// bytes 0..15 into 16..31. For example, 3 input bytes get 0x33 ('3') through 0x3F ('?') at
        /// positions 3..15.
        /// </summary>
        private static uint PadTo32Bytes(ref byte[] pbIn, uint cbIn, out byte[] pbRet, out uint cbRet){
            cbRet=32;
            pbRet=new byte[32];

            for (uint i=0; (i<cbIn) && (i<32); i++){
                pbRet[i] = pbIn[i];
            }

            // if input key smaller than requested...[2006-07-04]
            if (cbIn >= 32){ // error checking
                return 1;
            }

            // Padding...
            int iRange;
            // With cbIn below 16 only the first half is padded and then mirrored; with cbIn
            // 16..31, positions cbIn..31 are padded and the mirror loop does nothing.
            iRange = (cbIn < 16) ? 16 : 32;
            for (uint i=cbIn; i<iRange; i++){
                pbRet[i] = Convert.ToByte(((Convert.ToByte('0')) + i));
            }

            // since the rest has been padded to a required value...
            for (int i=iRange; i<32; i++){
                pbRet[i]=pbRet[i-16];
            }

            return 0;
        }


        /// <summary>
        /// Bitwise select: each bit comes from y where x has a 1 and from z where x has a 0.
        /// </summary>
        private static uint fnphi(uint x, uint y, uint z) {
            return ((x)&(y))|((~(x))&(z));
        }
        /// <summary>
        /// With byte operands, fnadd and fnsub wrap mod 256, while fncar and fnbor give the carry
        /// or borrow bit.
        /// </summary>
        private static uint fnadd(uint x, uint y) {
            return ((x)+(y))&0xFF;
        }
        /// <summary>
        /// Carry out of an 8-bit add, for example fncar(200,100) = 300 &gt;&gt; 8 = 1.
        /// </summary>
        private static uint fncar(uint x, uint y) {
            return ((x)+(y))>>8;
        }
        /// <summary>
        /// For example, fnsub(3,5) gives 254 and fnsub(5,3) gives 2.
        /// </summary>
        private static uint fnsub(uint x, uint y) {
            return (((x)-(y))+0x100)&0xFF;
        }
        /// <summary>
        /// Adding 0x100 lifts a wrapped difference back into 0..255 before the shift, so the result
        /// is 1 exactly when x &lt; y: fnbor(3,5) is 1 and fnbor(5,3) is 0.
        /// </summary>
        private static uint fnbor(uint x, uint y) {
            return 1-((((x)-(y))+0x100)>>8);
        }
        private static uint fnxor(uint x, uint y) {
            return ((x)^(y))&0xFF;
        }

        /// <summary>
        /// Three substitution rows indexed by a byte value 0..255; alg_main reads row i for Z and
        /// row (i+1)%3 for Y.
        /// </summary>
        private static byte[,] gaALG = new byte [,] {
                {89,92,16,164,13,223,130,246,255,59,238,209,228,177,184,163,229,116,98,69,109,85,182,
                235,124,224,136,206,93,198,195,64,65,72,100,242,131,227,2,52,66,68,240,155,231,47,149,
                43,34,133,74,39,141,253,234,159,118,217,41,160,38,148,33,191,212,71,20,79,27,103,161,
                252,7,156,46,142,78,158,75,23,197,107,91,53,230,45,226,10,208,213,12,119,204,157,48,
                54,25,26,96,128,245,237,76,32,35,37,167,120,82,210,114,248,222,105,232,77,241,36,9,95,
                201,22,106,166,186,205,3,123,29,176,129,83,175,199,183,200,125,179,108,56,254,1,165,
                140,137,28,121,147,42,194,19,94,60,174,192,0,132,216,187,101,170,239,127,250,113,181,
                169,6,215,67,80,153,97,122,144,236,220,193,21,203,30,218,196,50,5,11,138,31,88,102,18,
                24,17,178,115,57,81,135,207,4,70,139,44,117,247,172,168,61,58,104,62,90,150,8,112,110,
                211,126,49,251,14,162,233,173,99,180,143,190,55,221,243,63,146,84,15,171,40,188,145,
                134,154,214,185,151,73,249,152,225,244,51,86,202,219,87,189,111 },
                {76,25,162,102,95,21,110,211,105,108,208,82,156,163,106,237,17,42,241,180,
                63,228,132,178,27,179,67,183,165,197,140,96,133,147,53,49,124,148,206,243,45,213,84,36,
                244,31,115,1,34,143,131,18,7,176,58,152,71,55,190,145,171,61,70,29,247,150,103,52,16,
                231,174,216,161,3,135,212,246,19,120,109,83,0,144,10,23,37,130,233,192,188,11,85,160,
                33,104,232,254,54,2,117,107,86,137,172,196,15,221,68,118,12,98,181,75,249,200,134,32,
                250,170,40,240,41,159,88,128,252,202,177,127,227,222,205,26,47,113,142,235,238,209,
                151,166,97,248,146,186,90,59,94,87,30,35,48,194,136,182,169,149,139,191,122,69,78,60,
                193,114,28,65,217,14,236,44,72,185,112,123,77,210,119,215,155,189,9,91,234,116,158,89,
                64,24,239,184,6,175,198,46,218,214,226,79,22,62,66,153,38,167,253,199,220,43,207,224,
                121,201,168,74,187,5,138,80,195,229,251,204,81,93,219,111,126,51,13,50,57,56,245,39,
                73,255,4,203,223,129,101,242,154,173,164,99,225,141,20,157,230,8,100,125,92 },
                {90,69,162,3,202,111,52,235,126,53,10,197,199,13,37,136,140,22,251,198,185,155,
                153,223,135,224,19,214,226,146,60,225,120,105,63,15,188,159,139,154,130,95,143,87,49,
                25,246,169,157,124,184,109,179,241,196,128,94,39,213,93,163,156,101,100,175,36,21,132,
                4,107,243,170,207,24,20,80,208,103,183,14,1,228,172,113,131,201,28,255,46,70,249,41,
                125,83,7,193,110,244,84,26,182,2,38,210,31,27,173,81,205,5,230,231,137,211,142,171,
                119,218,117,32,161,78,121,86,106,191,11,6,47,194,227,68,190,133,66,248,150,65,77,0,
                160,166,91,234,9,85,16,180,73,74,220,71,79,164,186,72,147,229,18,61,122,64,50,216,252,
                204,168,35,221,240,57,104,75,236,54,253,96,176,29,92,108,144,45,138,145,42,59,40,99,
                102,112,222,151,233,116,217,177,149,56,12,209,239,115,250,82,51,34,43,8,98,189,67,158,
                219,247,152,62,58,23,17,134,76,118,206,254,167,178,123,187,89,88,242,44,238,165,97,48,
                174,195,114,148,141,55,33,212,200,129,215,192,181,245,30,237,203,127,232 }};

        /// <summary>
        /// Copied into the 16-byte key that calc_alg uses both for the XOR-key derivation in
        /// _encrypt and _decrypt and for the KCV.
        /// </summary>
        private static byte[] MyID = new byte[16]; // key placeholder
        /// <summary>
        /// Fed as text to that key derivation by DornenoEncrypt and DornenoDecrypt; at 31 bytes it
        /// is mixed in once, with no padding.
        /// </summary>
        private static byte[] abHashInfo = new byte[31]; // key placeholder


        /// <summary>
        /// Mixes one input byte mx into the state in two passes. In the first, each lane offsets Z
        /// by mx, XORs the key byte at J, combines with Y (add with carry in lane 0, subtract with
        /// borrow in lanes 1 and 2), and looks the result up in gaALG; the carry or borrow sets the
        /// next lane's J. The second pass derives new Y from Z and then new X, so lane order
        /// matters.
        /// </summary>
        private static void alg_main(ref ALG pt, uint mx) {
            int i;
            uint[] r=new UInt32[3];
            uint[] c=new UInt32[3];
            uint[] y=new UInt32[3];

            for(i=0;i<3;i++)	
            {
                y[i]=(i==1)?fnsub(pt.Z[i],mx):fnadd(pt.Z[i],mx);
                r[i]=fnxor(y[i],pt.abKey[pt.J[i]]);
                if(i==0)
                {
                    c[0]=fncar(r[0],pt.Y[0]);
                    r[0]=fnadd(r[0],pt.Y[0]);
                    // Lane 0 moves the next key index on by 1 plus its carry, for example J[0]=9
                    // with carry 1 gives J[1]=11.
                    pt.J[1]=(pt.J[0]+1+c[0])&0x0F;
                }
                else
                {
                    c[i]=fnbor(r[i],pt.Y[i]);
                    r[i]=fnsub(r[i],pt.Y[i]);
                    // Lane 2 writes J[0] here, so the index chain wraps round for the next byte; &
                    // 0x0F keeps every index inside abKey, for example J=15 with borrow 0 gives
                    // (15+2)&15 = 1.
                    pt.J[(i+1)%3]=(pt.J[i]+2-c[i])&0x0F;
                }
                // Z takes the table value at the combined byte, so every lane stays within 0..255.
                pt.Z[i]=gaALG[i,r[i]];
            }
            for(i=0;i<3;i++)
            {
                // The second pass mixes mx in again, together with the new Z and the old X.
                r[i]=fnxor(pt.Z[i],mx);
                r[i]=(i==1)?fnsub(r[i],pt.X[i]):fnadd(r[i],pt.X[i]);
                pt.Y[i]=gaALG[(i+1)%3,r[i]];
                // Combines the next lane's y from the first pass with this lane's new Y and Z.
                r[i]=fnphi(y[(i+1)%3],pt.Y[i],pt.Z[i]);
                pt.X[i]=(i==2)?fnsub(r[i],y[i]):fnadd(r[i],y[i]);
            }
        }


        /// <summary>
        /// Folds X, Y and Z into four bytes and writes them as 8 uppercase hex digits, h[3] first;
        /// each byte is zero-padded, so 10 becomes "0A".
        /// </summary>
        private static string alg_result(ref ALG pt) {
            int i;
            UInt32[] h = new UInt32[4];
            string hex = string.Empty;
            h[3] = fnxor(fnxor(pt.Y[1], pt.Z[2]), pt.X[0]);
            h[2] = fnxor(pt.Y[0], pt.Z[1]);
            h[1] = fnxor(pt.Z[0], pt.X[2]);
            h[0] = fnxor(pt.X[1], pt.Y[2]);
            for (i=3; i>=0; i--){
                string b = Convert.ToString(h[i], 16);
                b = b.ToUpper();
                if (b.Length < 2) b = "0" + b;
                hex = hex + b ;
                }

            return hex;
            }


        /// <summary>
        /// Loads up to 16 key bytes (missing ones stay 0), seeds X, Y and Z from key bytes 0..8 in
        /// groups of three (X[0]=key[0], Y[0]=key[1], Z[0]=key[2], X[1]=key[3] and so on), and
        /// always returns 0.
        /// </summary>
        private static uint calc_alg_init(out ALG ptALG, ref byte[] pbAuthKey) {

            uint dwRc = 0;
            ptALG.dwCount = 0;

            ptALG.X=new UInt32[3];
            ptALG.Y=new UInt32[3];
            ptALG.Z=new UInt32[3];
            ptALG.J=new UInt32[3];
            ptALG.abKey=new byte[16];

            int i;
            for (i=0; i<16; i++){
                if (i<pbAuthKey.Length){
                    ptALG.abKey[i] = pbAuthKey[i]; // added 2006-07-03 in order to be independent of string length
                    }
                }

            
            i = 0;
            int j = 0;
            while (i<3) {
                ptALG.X[i] = ptALG.abKey[j];
                ptALG.Y[i] = ptALG.abKey[j+1];
                ptALG.Z[i] = ptALG.abKey[j+2];
                i++;
                j += 3;
                }
            // J[0] starts at 9; alg_main sets J[1] and J[2] before it reads them.
            ptALG.J[0]=9;
            return dwRc;
            }


        /// <summary>
        /// Feeds cbAuthTxt bytes through alg_main. While fewer than 16 bytes have been fed in
        /// total, the text is first padded to 16 bytes. Bytes below 128 are uppercased, so a-z and
        /// A-Z mix the same, and higher bytes are fed unchanged.
        /// </summary>
        private static uint calc_alg_main(ref ALG ptALG, byte[] pbAuthTxt, uint cbAuthTxt) {

            ptALG.dwCount+=cbAuthTxt;

            uint rc;

            // For example, a 3-byte login name gives dwCount 3, so 16 padded bytes are fed instead
            // of 3.
            if (ptALG.dwCount<16){
                byte[] pbTmp;

                // Because dwCount < 16 implies cbAuthTxt < 16 here, PadTo32Bytes never takes its
                // error return on this path.
                rc = PadTo32Bytes(ref pbAuthTxt, cbAuthTxt, out pbTmp, out cbAuthTxt);
                if (rc != 0){
                    return rc;
                    }




                pbAuthTxt = pbTmp;

                // Only the first 16 of the 32 padded bytes are fed.
                cbAuthTxt = 16;
                }

            for (uint i=0; i<cbAuthTxt; i++){

                byte bInput;

                if (pbAuthTxt[i] < 128){
                    // Bytes below 128 are uppercased as characters, so 'a' (0x61) is fed as 'A'
                    // (0x41).
                    bInput = Convert.ToByte(char.ToUpper(Convert.ToChar(pbAuthTxt[i])));
                    } else {
                    // some apps still seem to send the password in char instead of short codes
                    // so this way, even this case will be legally converted...
                    bInput = Convert.ToByte(pbAuthTxt[i]);
                    }
                    
                alg_main(ref ptALG, bInput);
                }

            return 0;
            } // calc_alg_main...


        /// <summary>
        /// Runs 16 more rounds with the key bytes in reverse order; pbMacSBRet holds the state
        /// after 8 of them and pbMacSARet after all 16, each as 8 hex digits.
        /// </summary>
        private static uint calc_alg_result(ref ALG ptALG, out string pbMacSARet, out string pbMacSBRet) {
            pbMacSBRet = string.Empty;
            for(int i=0;i<16;i++)
            {
                if(i==8) 
                {
                    pbMacSBRet = alg_result(ref ptALG);
                    }

                // Key bytes are fed from abKey[15] down to abKey[0].
                alg_main(ref ptALG, ptALG.abKey[15-i]);
                }

            pbMacSARet = alg_result(ref ptALG);
            return 0;
        }



        /// <summary>Calculate an key relationship argeement (64 bits by default)</summary>
        private static uint calc_alg(byte[] pbAuthTxt, uint cbAuthTxt, ref byte[] pbAuthKey, out string pbMacRet) {
            // Produces 16 hex digits: the 16-round state followed by the 8-round state. Text of
            // exactly 16 bytes is fed twice; shorter text is padded to 16 and fed once, and longer
            // text is fed once, so a 32-character sUekey and the 31-byte abHashInfo each go
            // through once.
            pbMacRet = string.Empty;
            ALG ptALG;
            
            uint rc = calc_alg_init(out ptALG, ref pbAuthKey);
            if (rc!= 0){
                return rc;
                }

            rc = calc_alg_main(ref ptALG, pbAuthTxt, cbAuthTxt);
            if (rc!=0){
                return rc;
                }

            // cbAuthTxt still holds the caller's count, because calc_alg_main changes only its own
            // copy; a short text padded to 16 inside calc_alg_main therefore does not get this
            // second pass.
            if (cbAuthTxt == 16){
                rc = calc_alg_main(ref ptALG, pbAuthTxt, cbAuthTxt);
                if (rc!=0){
                    return rc;
                    }
                }

            string pbMacSARet, pbMacSBRet;

            rc = calc_alg_result(ref ptALG, out pbMacSARet, out pbMacSBRet);
            // The 16-round half comes first, followed by the 8-round half.
            pbMacRet=pbMacSARet+pbMacSBRet;
            return rc;
            }




        /// <summary>
        /// Parses 2*cbPacked hex characters into cbPacked bytes; a non-hex character or too short a
        /// string throws.
        /// </summary>
        private static void pack_key(string pbUnpackedKey, ref byte[] pbPackedKey, uint cbPacked) {

            string szHex2;

            for (int i = 0; i < cbPacked; i++) {
                szHex2 = pbUnpackedKey.Substring(2 * i, 2);
                pbPackedKey[i] = Convert.ToByte(szHex2,16);
                }
            }



        // used for check...
        private static void unpack_key(ref byte[] pbPackedKey, uint cbPacked, out string szUnpackedKey) {
            // The inverse of pack_key: each byte becomes two uppercase hex digits, so 16 bytes
            // give 32 characters.
            szUnpackedKey = string.Empty;

            for (uint i=0; i<cbPacked; i++){
                string b = Convert.ToString(pbPackedKey[i], 16);
                b = b.ToUpper();
                if (b.Length < 2) b = "0" + b;
                szUnpackedKey += b;
                }
        }
        #endregion line 8696...8226

        #region line 8038...7572

        /// <summary>
        /// True only for an even number of hex digits from 2 to 32, the sizes pack_key can turn
        /// into 1 to 16 bytes.
        /// </summary>
        private static bool is_hex(string sz) {
            int i;
            int cch = sz.Length;
            if (cch < 2 || cch > 32 || ((cch % 2)!=0))
                return false;
            else {
                for (i=0; i<cch; i++){
                    if ("0123456789ABCDEFabcdef".IndexOf(sz[i])<0)
                        return false;
                    }
                return true;
                }
            }


        // NOT an integer but a byte comparism!!!...
        private static bool is_nonascii(ref byte[] ab) {

            // Scans up to the first zero byte (or the end) and reports whether any byte before it
            // lies outside 32..127; a leading zero makes the array count as ASCII.
            int i;
            int cch = ab.Length;

            for(i=0; i<cch && ab[i]!=0; i++){
                if (ab[i] < 32 || ab[i] >= 128){
                    return true;
                    }
                }
            return false;
            }
        

        /// <summary>
        /// A flagged first character lies in 'G'..'V': 'G'..'P' stand for digits 0-9 and 'Q'..'V'
        /// for A-F. Plain hex never uses these letters, so a flag is unambiguous.
        /// </summary>
        private static bool has_hex_flag(string sz) {return sz!=null && sz.Length > 0 && sz[0] >= 'G' && Convert.ToUInt16(sz[0]) < Convert.ToUInt16('G') + 16;}

        /// <summary>
        /// For example, '3' becomes 'J' and 'b' becomes 'R'; a non-hex first character is left
        /// unchanged.
        /// </summary>
        private static void set_hex_flag(ref string sz){

            if("0123456789ABCDEFabcdef".IndexOf(sz[0])<0){
                // leave sz as it was given
                } else
                    
                if("0123456789".IndexOf(sz[0])>=0){
                    sz = Convert.ToChar(Convert.ToUInt16(sz[0]) - Convert.ToUInt16('0') + Convert.ToUInt16('G')) + sz.Substring(1);
                    } else {
                    sz = Convert.ToChar(Convert.ToUInt16(Char.ToUpper(sz[0]))+16) + sz.Substring(1); // add 'A'..'F'...
                    }
            }


        /// <summary>
        /// Reverses set_hex_flag: 'J' goes back to '3' and 'R' to 'B', so a lowercase digit comes
        /// back uppercase.
        /// </summary>
        static void clear_hex_flag(ref string sz){

            if (has_hex_flag(sz)){
                if (sz[0] < 'G' + 10){
                    sz = Convert.ToChar(Convert.ToUInt16(sz[0]) + Convert.ToUInt16('0') - Convert.ToUInt16('G')) + sz.Substring(1);
                } else {
                    sz = Convert.ToChar(Convert.ToUInt16(sz[0]) - 16) + sz.Substring(1);
                }
            }
        }

        /// <summary>
        /// Packs a hex string into abRet as a count byte followed by each packed byte plus one, so
        /// no stored byte is zero except a 0xFF in a 16-byte value. That byte is stored as 0; in
        /// shorter values a 0xFF makes the method return false. For example, "0A1B" would give {2,
        /// 0x0B, 0x1C}.
        /// </summary>
        private static bool compress_hex(string sz, ref byte[] abRet){ 


            int cch = sz.Length;
            byte[] pb = new byte[35];
            int i;
            bool bRet = false;

            for (i=0; i<abRet.Length; i++)
                abRet[i]=0;

            if (is_hex(sz)) {
                bRet = true;
                // cch now counts bytes, so 32 hex digits give 16.
                cch /= 2;
                pack_key(sz, ref pb, Convert.ToUInt32(cch));

                for (i=0; i<cch; i++){
                    // Storing each byte plus one keeps zero free to mark the end of the value in
                    // _encrypt's 16-byte block.
                    if (pb[i] == 255){
                        if (cch == 16) {
                            pb[i] = 0;
                            }
                        else {
                            // cch goes back to the character count and the method returns false,
                            // so _encrypt stores the text unpacked.
                            bRet = false; /* don't risk a misinterpret */
                            cch = sz.Length;
                            break;
                            }
                        }
                        else
                        pb[i] += 1;
                    }
                if (bRet) {
                    // abRet[0] holds the byte count (1..16), which decompress_hex later checks
                    // against iLen - 1.
                    abRet[0] = Convert.ToByte(cch);
                    for (i = 0; i < cch; i++)
                        abRet[i + 1] = pb[i];
                    }
                }

            if (!bRet)
                for(; cch>0 && Convert.ToUInt16(sz[0])<=16 && Convert.ToUInt16(sz[0])==cch/2-1; sz=sz.Substring(1),cch--);
            return bRet;
            }

        #endregion	// line 8038...7572

        #region fdecompress_hex // line 8155

        // prior to call strlen(abC) >= iLen >= 0...
        private static string decompress_hex(ref byte[] abCompressed, int iLen) {
            // Turns bytes back into hex text from one of two layouts. Exactly 16 bytes with a byte
            // outside 32..127 before the first zero are read as the count-less form, and each is
            // decremented. Otherwise a count byte equal to iLen-1 (1..16) marks the compress_hex
            // form, rewritten in place. Any other input returns an empty string.
            string sReturn = string.Empty;

            if (iLen == 16 && is_nonascii(ref abCompressed)) {
                byte[] pb = new byte[16];

                int i;
                for (i=0;i<16;i++){
                    pb[i]=abCompressed[i];
                    }

                for (i = 0; i < iLen; i++) {
                    // Undoes compress_hex's plus one; a stored 0 wraps back to 255 because byte
                    // arithmetic is unchecked by default.
                    pb[i]--;
                    }
                unpack_key(ref pb, 16, out sReturn);
                } else
                    if (abCompressed[0] != 0 && abCompressed[0] <= 16 && abCompressed[0] == iLen - 1) {
                        iLen--;

                        for (int i = 1; i <= iLen; i++) {
                            if (abCompressed[i] == 0) {
                                // A 0 here is how a 0xFF byte was stored, so it is restored to
                                // 255.
                                abCompressed[i - 1] = 255;
                                }
                            else {
                                // Each byte moves down one place over the count byte and loses the
                                // plus one.
                                abCompressed[i - 1] = --abCompressed[i];
                                }
                            }

                        // iLen was reduced by one, so only the data bytes are converted, not the
                        // freed last slot.
                        unpack_key(ref abCompressed, Convert.ToUInt32(iLen), out sReturn);
                        }
                        return sReturn;
                    }
    #endregion // compress/decompress... line 8155

        #region // _readMasterpassword and _writeMasterpassword
        /// <summary>
        /// Encryption of passwords
        /// </summary>
        private static void _encrypt(byte[] abHashValue, string szClear, out string szEncrypted, out string szKCV){

            // Derives an 8-byte XOR key from abHashValue and lays the clear text out in a 16-byte
            // block, as packed hex when possible and otherwise as Windows-1252 bytes. Short blocks
            // get random filler; the block is XORed and returned as 32 hex digits, with up to two
            // leading characters moved into 'G'..'V' to record the packed layout. szKCV is a
            // separate 16-hex-digit check value of the clear text.
            int i,iLength;
            string sUekey;
            byte[] pwHash = new byte[16]; // can be reduced...
            byte[] cryhash = new byte[17]; // 64-bit encrypted value, used for Visual Basic instead os szHash
            byte[] pwKeyUekey = new byte[8];
            byte[] chHash = new byte[16];
            
            bool bHex = false;

            // compressed and not
            bool bHexReturn=false;

            // compressed
            bool bHexConvert=false;

            // MyID goes into a 16-byte buffer that keys both the XOR-key derivation and the KCV.
            MyID.CopyTo(pwHash, 0);

            calc_alg(abHashValue, Convert.ToUInt32(abHashValue.Length), ref pwHash, out sUekey);

            // The 16 hex digits from calc_alg become 8 bytes, repeated over the 16-byte block
            // below.
            pack_key(sUekey, ref pwKeyUekey, 8);

            if (szClear.Length >= 16){
                // Only strings of 16 or more characters are tried as hex; compress_hex takes even
                // lengths up to 32, so a 16-digit MAC packs into 8 bytes.
                bHexReturn=compress_hex(szClear, ref cryhash);
                }

            if (bHexReturn){
                // The packed length counts the count byte plus the data bytes, so 8 packed bytes
                // give 9.
                iLength=Convert.ToInt32(1 + cryhash[0]);
                } else {
                iLength = szClear.Length;
				string sub = szClear;
                // Text beyond 16 characters is not stored in the block, so decryption returns only
                // the first 16.
                if (iLength > 16){
					sub = szClear.Substring(0, 16);
                    }

                Encoding.GetEncoding(1252).GetBytes(sub).CopyTo(cryhash, 0);
                }

            // Blocks shorter than 14 bytes get random filler from position iLength+1 through 14.
            // Position iLength stays zero because cryhash starts zeroed, so _decrypt can find the
            // end, and position 15 also stays zero.
            if (iLength < 15){
                using (RandomNumberGenerator rGen = RandomNumberGenerator.Create()){
                    byte[] abRandom = new byte[1];
                    for (i=iLength+1 ; i<15 ; i++){
                        rGen.GetBytes(abRandom);
                        // The filler is a random value in 0..254.
                        cryhash[i] = Convert.ToByte(abRandom[0] % 255);
                        }
                    }
                } 
                else if (bHexReturn && cryhash[0] == 16){
                // A full 16-byte packed value fills the whole block, so its count byte is dropped
                // by shifting left; the flag on the second character tells _decrypt to restore it.
                for (i=0; i<16; i++){
                    cryhash[i] = cryhash[i+1];
                    }
                cryhash[16] = 0;
                // bHex records whether the packed bytes are all printable ASCII up to the first
                // zero; in that case the first character is flagged as well.
                bHex = !is_nonascii(ref cryhash);

                bHexConvert=true;
                iLength = 16;
                }
            
            // Bytes 0..7 are XORed with the key; bytes 8..15 are XORed with the key and then with
            // the already encrypted byte eight places earlier, which _decrypt undoes using the
            // ciphertext's first half.
            for (i=0; i<16; i++){
                chHash[i] = Convert.ToByte(cryhash[i] ^ pwKeyUekey[(i & 7)]);

                if (i >= 8){
                    chHash[i] = Convert.ToByte(chHash[i] ^ chHash[i-8]);
                    }
                }


            // Verify SzHash
            calc_alg(bHexReturn ? cryhash : Encoding.GetEncoding(1252).GetBytes(szClear), Convert.ToUInt32(iLength), ref pwHash, out szKCV);

            // szKCV was computed above over the packed bytes or the full clear text (not just the
            // stored 16 characters), for iLength bytes; the ciphertext is 32 uppercase hex digits
            // before any flag is applied.
            unpack_key(ref chHash, 16, out szEncrypted);

            if (bHex){
                // Set only when the full packed value looked printable; the first character moves
                // into 'G'..'V'.
                set_hex_flag(ref szEncrypted);
                }

            if (bHexConvert){
                // The second character is flagged for every full 16-byte packed value, which tells
                // _decrypt to put the count byte of 16 back.
                string pszEncrypted = szEncrypted.Substring(1);
                set_hex_flag(ref pszEncrypted);
                szEncrypted=szEncrypted.Substring(0,1) + pszEncrypted;
                pszEncrypted = null;
                }

            }



        private static void _decrypt(byte[] abHashValue, string szEncrypted, out string szClear){
            // The inverse of _encrypt under the same abHashValue: reads the two flag characters,
            // unpacks 16 bytes and removes the XOR layers. The clear text is then rebuilt from a
            // hex layout by decompress_hex or, when none matches, read as Windows-1252 text up to
            // the first zero.
            int i, iLength;
            string sUekey;
            byte[] pwHash = new byte[16]; // to be changed, can be reduced...
            Byte[] bytHash = new byte[18]; // 64-bit encrypted value, used for VB as szHash
            byte[] pwKeyUekey = new byte[8];
            byte[] chHash = new byte[16];


            // Null or empty input returns an empty string before any key is derived.
            if (szEncrypted == null || (szEncrypted != null && szEncrypted.Length == 0)){
                szClear="";
                return;
                }

            MyID.CopyTo(pwHash, 0); // 16-byte MyID

            // Only the first 32 characters carry the 16 block bytes; anything after them is
            // ignored.
            if (szEncrypted.Length > 32) {
                szEncrypted = szEncrypted.Substring(0,32); // 32 bytes, 16 actual
                }

            bool bLockingCompressDone, bLockingPageViewDone;
            string pszEncrypted = szEncrypted.Substring(1);
            // A flagged second character marks a full 16-byte packed value; the flag is cleared
            // because pack_key accepts only plain hex.
            bLockingPageViewDone = has_hex_flag(pszEncrypted);
            if (bLockingPageViewDone) {
                clear_hex_flag(ref pszEncrypted);
                szEncrypted = szEncrypted.Substring(0, 1) + pszEncrypted;
                }

            // A flagged first character means the count byte has to be rebuilt from the position
            // of the first zero; the flag is cleared for pack_key.
            bLockingCompressDone = has_hex_flag(szEncrypted);
            if (bLockingCompressDone) {
                clear_hex_flag(ref szEncrypted);
                }

            // Throws if the string, once the flags are cleared, is shorter than 32 characters or
            // holds a non-hex character.
            pack_key(szEncrypted, ref chHash, 16);

            calc_alg(abHashValue, Convert.ToUInt32(abHashValue.Length), ref pwHash, out sUekey);

            pack_key(sUekey, ref pwKeyUekey, 8);

            for (i=0; i<16; i++) {
                // Second-half bytes are XORed with the ciphertext byte eight places earlier,
                // matching _encrypt.
                bytHash[i] = Convert.ToByte(chHash[i] ^ pwKeyUekey[(i) & 7]);
                if (i >= 8){
                    bytHash[i] = Convert.ToByte(bytHash[i] ^ chHash[i-8]);
                    }
                }
            
            i=16;
            bytHash[16] = 0;
            iLength = i;

            // For a full 16-byte packed value, the bytes move up one place and byte 0 becomes 16,
            // so decompress_hex sees count 16 with iLength 17 and returns 32 hex digits.
            if (bLockingPageViewDone){
                // shift down subsequent character *MUST NOT* be destructive at this point
                for (i=16; i>=0; i--) {
                    bytHash[i+1] = bytHash[i];
                    }
                bytHash[0] = 16;
                iLength = 17;
                }
            else {
                // Without the second flag, the value ends at the first zero byte, or runs all 16
                // bytes when there is none.
                for (i=0; i<16; i++){
                    if (bytHash[i] == 0){
                        iLength = i;
                        break;
                        }
                    }
                // Shifts the bytes up one place and puts their count in front, so 5 bytes before
                // the first zero become count 5 with iLength 6, the layout decompress_hex's
                // counted branch expects.
                if (bLockingCompressDone){ // shift up subsequent character *MUST* be destructive...
                    for (i=iLength; i>=0; i--) {
                        bytHash[i+1] = bytHash[i];
                        }
                    bytHash[0] = Convert.ToByte(iLength);
	    	    iLength++;
                    }
                }

            // traditional decompress string ...
            szClear = decompress_hex(ref bytHash, iLength);

            // An empty result means neither hex layout matched, so the block is read as text up to
            // the first zero among its first 17 bytes.
            if (szClear.Length == 0) {
                iLength=bytHash.Length-1;
                for (i=0; i<iLength; i++){
                    if (bytHash[i] == 0){
                        iLength = i;
                        break;
                        }
                    }

                // Code page 1252 maps each byte to one character.
                szClear = Encoding.GetEncoding(1252).GetString(bytHash, 0, iLength);

                }

            }

        #endregion // _readMasterpassword and _writeMasterpassword

        #region Additional helper routines (used to be ActiveX functions)

        /// <summary>Returns the executable name of an active process (see GetRunningProcesses)</summary>
        /// <param name="iHwnd">The MainWindowHandle for the process in question</param>
        /// <date>07-July-2006</date>
        /// <returns>"somename.exe"</returns>
        /// <remarks>Resolves the owning process of the window; falls back to the Windows API GetWindowModuleFileName for windows of the current process.</remarks>
        public static string GetHwndProcessName(int iHwnd){
            // A handle equal to this process's main window returns this process's module name at
            // once.
            IntPtr ip = Process.GetCurrentProcess().MainWindowHandle;
            if (ip != IntPtr.Zero){
                if (iHwnd == ip.ToInt32()){
                    return Process.GetCurrentProcess().MainModule.ModuleName;
                    }
                }

            const UInt32 wMaxFileName = 512;
            StringBuilder sb = new StringBuilder((int)wMaxFileName);

            string sResult = string.Empty;
            // Handles of 0 or less return an empty string.
            if (iHwnd > 0){

                IntPtr p = new IntPtr(iHwnd);

                UInt32 uPid;
                // A window owned by another process is resolved through that process. Reading its
                // MainModule can throw, for example when access is denied; the exception is logged
                // and the code falls through to GetWindowModuleFileName.
                if (GetWindowThreadProcessId(p, out uPid) != 0 && uPid != (UInt32)Process.GetCurrentProcess().Id){
                    try{
                        using (Process proc = Process.GetProcessById((int)uPid)){
                            return proc.MainModule.ModuleName;
                            }
                        } catch(Exception exc){
                        Trace.WriteLine(exc);
                        }
                    }

                // The 512-character capacity of sb bounds the path that can be returned.
                UInt32 iResult = GetWindowModuleFileName(p, sb, wMaxFileName);

                // A zero return means failure and leaves the result empty; otherwise the path is
                // cut after its last backslash, so a path ending in \app.exe gives app.exe.
                if (iResult != 0){ // No API error

                    sResult = sb.ToString();

                    // Convert a full path to the bare file name

                    int iLastHP = sResult.LastIndexOf('\\');
                    if (iLastHP != -1 && sResult.Length >= iLastHP + 1){
                        sResult = sResult.Substring(iLastHP + 1);
                        }
                    }
                }
            return sResult;
            }


        /// <summary>Get the class Version (2,1,0,999) from a registered COM class name</summary>
        /// <param name="sClassName">COM class name</param>
        /// <param name="sReturnClassID">Returned current class id</param>
        /// <param name="sClassVersion">Returned class version</param>
        /// <remarks>To determine the highest version found return the highest version found under the InProcServer32 key</remarks>
        public static void GetClassObjectData(string sClassName, ref string sReturnClassID, out string sClassVersion){
            // Reads two keys under HKEY_CLASSES_ROOT: the default value of <sClassName>\Clsid
            // gives the class id, and CLSID\<id>\InprocServer32 gives the version. The version
            // comes either from the Version= part of its Assembly value plus digit-led subkey
            // names, or from the file version of the file its default value names.
            sReturnClassID = string.Empty;
            sClassVersion = string.Empty;

            string sKeyV = string.Format("{0}\\Clsid", sClassName);
            try{
                Microsoft.Win32.RegistryKey oKeyV = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey(sKeyV, false);
                if (oKeyV != null){
                    // A missing or non-string default value leaves the class id empty, which skips
                    // the version lookup.
                    string sRegisteredClassID = oKeyV.GetValue(null) as string;
                    if (sRegisteredClassID == null){
                        sReturnClassID = "";
                        } else {
                        sReturnClassID = sRegisteredClassID;
                        }
                    oKeyV.Close();
                    }

                // Now get the highest registered version
                if (sReturnClassID != null && sReturnClassID.Length > 0){
                    sKeyV = string.Format("CLSID\\{0}\\InprocServer32", sReturnClassID);
                    Microsoft.Win32.RegistryKey oKeyAll = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey(sKeyV, false);
                    if (oKeyAll != null){
                        string sImport = oKeyAll.GetValue("Assembly", "") as string;
                        if (sImport.Length > 0){
                            // For example, an Assembly value containing "Version=2.13.1034.2,
                            // Culture=..." yields 2,13,1034,2; with no comma after the number,
                            // nothing is taken.
                            int iPos = sImport.IndexOf("Version="); // Version=2.13.1034.2/* cut the rest...
                            if (iPos >= 0) {
                                iPos += 8;
                                }
                            else {
                                iPos = 0;
                                }
                            // iPos is 0 when Version= was not found, so parsing is skipped in that
                            // case.
                            if (iPos >= 8){
                                int iComma = sImport.IndexOf(",", iPos);
                                if (iComma >= 0){
                                    sClassVersion = sImport.Substring(iPos,iComma-iPos);
                                    // Dots become commas to match the comma form the file-version
                                    // branch returns.
                                    sClassVersion = sClassVersion.Replace('.', ',');
                                    }
                                }

                            string[] sAllValues = oKeyAll.GetSubKeyNames();
                            // A subkey name starting with a digit replaces the version when
                            // string.Compare ranks it higher, so "3" replaces "2,13,1034,2".
                            foreach (string sVersion in sAllValues){
                                if (sVersion.Length > 0 && char.IsDigit(sVersion[0])){ // 1, 2, 3 etc...
                                    if(string.Compare(sVersion, sClassVersion, false) > 0){ // bytical comparison eh, doesn't handle 10
                                        sClassVersion = sVersion;
                                        }
                                    }
                                }

                            } else {

                            // Is it a .NET (COM-enabled) component with a .NET assembly, e.g. with "3.0.8673.18260"?
                            string sFile = oKeyAll.GetValue(null) as string;
                            // Only an existing file is inspected.
                            if (sFile!=null && System.IO.File.Exists(sFile)){
                                FileVersionInfo fvi = FileVersionInfo.GetVersionInfo(sFile);
                                // The four file-version parts are joined by commas, giving for
                                // example 3,0,8673,18260.
                                sClassVersion = string.Format("{0},{1},{2},{3}", fvi.FileMajorPart, fvi.FileMinorPart, fvi.FileBuildPart, fvi.FilePrivatePart);
                                }
                            }

                        oKeyAll.Close();
                        }
                    }

                } catch(Exception exc){
                // Registry or file errors are logged, and whatever values were set before the
                // failure are kept.
                Trace.WriteLine(exc);
            }

        }
        #endregion // Additional helper routines
        }
    }
