/*
 * Wraps a PDF conversion engine behind a settings object and a background worker thread. Each
 * setting field uses a sentinel (NotSet, -1 or null) that makes its getter fall back to the
 * machine registry, and CopySettingsToPrinterObject pushes the resolved values into the printer
 * object before it is used. The printer object is created lazily, and the only kind built here is
 * an AsposePrinter, when AsposePrinter.IsInstalled reports true. Callers set the paths, call
 * CreatPrintingJob or CreateSinglePrintJob to build an unstarted thread and wire its events, then
 * start it with StartPrinting or StartPrintFile; SuspendPrinting, ResumePrinting and TearDown
 * control the thread afterwards. While the thread is alive, assignments to the paths and to the
 * printer type are ignored.
 */
using EvdaBex;
using Dorneno.Pdf.Global;
using Microsoft.Win32;
using System;

using System.Diagnostics;
using System.IO;
using System.Threading;

namespace DFPPDF
{
    /// <summary>
    /// Callback shape shared by the printer object's OnPrintEvent and this class's OnPrinterEvent,
    /// so Printer_OnPrint can pass events straight through.
    /// </summary>
    public delegate void DFPPDFHandler(PDFEventType eventType, PrintEventArgs e);
    /// <summary>
    /// The Printer setter acts only on Aspose, and InitPrinter only ever selects Aspose, so any
    /// other value leaves the current choice unchanged.
    /// </summary>
    public enum PrinterType
    {
        None = 0,
        Omni = 1,
        FinePrint = 2,
        Office12SaveAsPDF = 3,
        ExternalPdfPrinter = 4,
        Aspose = 5,
    }
    /// <summary>
    /// NotSet (-1) is the "not chosen" marker; while the field holds it, the
    /// PdfConversionPdfVersion getter reads the registry with v1_4 as the default.
    /// </summary>
    public enum PdfVersion
    {
        NotSet = -1,
        v1_4 = 14,
        v1_5 = 15,
        v1_6 = 16,
        v1_7 = 17
    }
    /// <summary>
    /// NotSet makes the PdfConversionPdfACompliance getter read the registry with A_1b as the
    /// default; None (0) is an explicit choice, not a fallback.
    /// </summary>
    public enum PdfACompliance
    {
        NotSet = -1,
        None = 0,
        A_1b = 1,
        A_1a = 2,
        A_2b = 3,
        A_2a = 4,
        UA_1 = 5,
    }
    /// <summary>
    /// None is 1 and Delete is 0, so a registry integer of 0 maps to Delete and 1 maps to None;
    /// NotSet triggers the registry read.
    /// </summary>
    public enum PdfConvertErrorAction
    {
        NotSet = -1,
        None = 1,
        Delete = 0,
    }
    public class DornenoFilePrinter
    {
        /// <summary>
        /// Set only after a successful Suspend in SuspendPrinting and cleared by ResumePrinting,
        /// which does nothing unless it is true.
        /// </summary>
        bool m_bIsSuspended = false;
        string m_SourcePath;
        string m_TargetPath;
        string m_TempPath;
        /// <summary>
        /// Null or whitespace here makes OriginalExtensionSeparator return ".".
        /// </summary>
        string m_sOriginalExtensionSeparator = null;
        /// <summary>
        /// Built by the job methods but left unstarted; IsRunning looks at it, and that result
        /// decides whether path and printer setters take effect.
        /// </summary>
        Thread m_PrintThread = null;
        PrinterType m_Printer = PrinterType.None;
        /// <summary>
        /// Created lazily by InitPrinter and reset to null by TearDown, so the next access builds a
        /// fresh object with freshly resolved settings.
        /// </summary>
        IDornenoPrinter m_PrinterObject = null;

        /// <summary>
        /// Receives every event from the printer object through Printer_OnPrint, plus the suspend,
        /// resume and abort events raised here; with no subscribers nothing is raised.
        /// </summary>
        public event DFPPDFHandler OnPrinterEvent;
        private bool IsPrintingSuspended
        {
            get {  return m_bIsSuspended; }
            set { m_bIsSuspended = value; }
        }
        PdfVersion m_PdfConversionPdfVersion = PdfVersion.NotSet;
        PdfACompliance m_PdfConversionPdfACompliance = PdfACompliance.NotSet;
        string m_sPdfConversionPdfA1bFileExtensions = null;
        PdfConvertErrorAction m_PdfAConversionErrorAction = PdfConvertErrorAction.NotSet;
        /// <summary>
        /// -1 means "read ConvertMsgToPdf from the registry"; the setter stores only 0 or 1.
        /// </summary>
        int m_iConvertMsgToPdf = -1;
        int m_iConvertEmlToPdf = -1;
        string m_sEmailHeaderStrings = null;
        bool m_bSaveConvertedPdfAsUtf8 = false;
        public bool bScanPdf = false;
        /// <summary>
        /// Unlike the version and compliance fields, null here has no registry fallback and is
        /// passed to the printer object unchanged.
        /// </summary>
        string m_sPdfConversionSkipFileExtensions = null;
        string m_sPdfConversionCustomFontsFolder = null;
        bool m_bWordCorrectHiddenTableRowHeights = true; // Default = on     
        bool m_bUseITextSharpForPdfToPdfConversion = false; // Default = off
        public string TempPath
        {
            get
            {
                // Computed once and cached. For example, a system temp path of "C:\Temp\" becomes
                // "C:\Temp".
                if (m_TempPath == null)
                {
                    // Strip trailing slash with Remove
                    m_TempPath = Path.GetTempPath().Remove(Path.GetTempPath().Length - 1, 1);
                }
                return m_TempPath;
            }
            set
            {
                // While the worker thread is alive the assignment is silently dropped; no
                // exception tells the caller.
                if (IsRunning() == false)
                {
                    m_TempPath = value;
                }
            }
        }
        public string SourcePath
        {
            get { return m_SourcePath; }
            set
            {
                if (IsRunning() == false)
                {
                    m_SourcePath = value;
                }
            }
        }
        public string TargetPath
        {
            get { return m_TargetPath; }
            set
            {
                if (IsRunning() == false)
                {
                    m_TargetPath = value;
                }
            }
        }
        Thread PrintThread
        {
            get { return m_PrintThread; }
            set { m_PrintThread = value; }
        }

        /// <summary>
        /// Reading this while the field is null runs InitPrinter, which also copies the settings;
        /// the result stays null when Aspose is not installed.
        /// </summary>
        IDornenoPrinter PrinterObject
        {
            get
            {
                if (m_PrinterObject == null)
                {
                    InitPrinter();
                }
                return m_PrinterObject;
            }
            set { m_PrinterObject = value; }
        }

        /// <summary>
        /// Static, so every instance shares one converter path, and the last instance to assign
        /// ExternalPDFConvertor decides it for all of them.
        /// </summary>
        static string m_sExternalPDFConvertorPath = string.Empty;
        public string ExternalPDFConvertor
        {
            set { m_sExternalPDFConvertorPath = value; }
        }
        public static string ExternalPDFConvertorPath
        {
            get { return m_sExternalPDFConvertorPath; }
        }

        public PdfVersion PdfConversionPdfVersion
        {
            get
            {
                // Nothing is cached while NotSet, so each read queries the registry again. A
                // stored 15 yields v1_5, and a missing key yields v1_4; an integer with no named
                // member still casts, to an unnamed enum value.
                if (m_PdfConversionPdfVersion == PdfVersion.NotSet)
                {
                    PdfVersion result = PdfVersion.v1_4;
                    try
                    {
                        result = (PdfVersion)DornenoFilePrinter.GetRegInt("PdfConversionPdfVersion", (int)PdfVersion.v1_4);
                    }
                    catch
                    {
                    }
                    return result;
                }
                else
                {
                    return m_PdfConversionPdfVersion;
                }
            }
            set
            {
                m_PdfConversionPdfVersion = value;
            }
        }
        public PdfACompliance PdfConversionPdfACompliance
        {
            get
            {
                if (m_PdfConversionPdfACompliance == PdfACompliance.NotSet)
                {
                    PdfACompliance result = PdfACompliance.A_1b;
                    try
                    {
                        result = (PdfACompliance)DornenoFilePrinter.GetRegInt("PdfConversionPdfACompliance", (int)PdfACompliance.A_1b);
                    }
                    catch
                    {
                    }
                    return result;
                }
                else
                {
                    return m_PdfConversionPdfACompliance;
                }
            }
            set
            {
                m_PdfConversionPdfACompliance = value;
            }
        }
        public string PdfConversionPdfA1bFileExtensions
        {
            get
            {
                // Only null triggers the registry lookup, whose default is an empty string; an
                // explicitly assigned empty string is returned as it is.
                if (m_sPdfConversionPdfA1bFileExtensions == null)
                {
                    return DornenoFilePrinter.GetRegStr("PdfConversionPdfA1bFileExtensions", string.Empty);
                }
                else
                {
                    return m_sPdfConversionPdfA1bFileExtensions;
                }
            }
            set
            {
                m_sPdfConversionPdfA1bFileExtensions = value;
            }
        }
        public string PdfConversionSkipFileExtensions
        {
            get
            {
                return m_sPdfConversionSkipFileExtensions;
            }
            set
            {
                m_sPdfConversionSkipFileExtensions = value;
            }
        }

        public string PdfConversionCustomFontsFolder
        {
            get
            {
                return m_sPdfConversionCustomFontsFolder;
            }
            set
            {
                m_sPdfConversionCustomFontsFolder = value;
            }
        }

        public bool WordCorrectHiddenTableRowHeights
        {
            get
            {
                return m_bWordCorrectHiddenTableRowHeights;
            }
            set
            {
                m_bWordCorrectHiddenTableRowHeights = value;
            }
        }

        public bool UseITextSharpForPdfToPdfConversion
        {
            get
            {
                return m_bUseITextSharpForPdfToPdfConversion;
            }
            set
            {
                m_bUseITextSharpForPdfToPdfConversion = value;
            }
        }

        public PdfConvertErrorAction PdfAConversionErrorAction
        {
            get
            {
                if (m_PdfAConversionErrorAction == PdfConvertErrorAction.NotSet)
                {
                    // No try block is needed here because GetRegInt catches its own failures and
                    // returns the default, None.
                    return (PdfConvertErrorAction)DornenoFilePrinter.GetRegInt("PdfAConversionErrorAction", (int)PdfConvertErrorAction.None);
                }
                else
                {
                    return m_PdfAConversionErrorAction;
                }
            }
            set
            {
                m_PdfAConversionErrorAction = value;
            }
        }

        public bool ConvertMsgToPdf
        {
            get
            {
                // From the registry only exactly 1 counts as true; for example, a stored 2 yields
                // false.
                if (m_iConvertMsgToPdf == -1)
                {
                    return DornenoFilePrinter.GetRegInt("ConvertMsgToPdf", 0) == 1;
                }
                else
                {
                    return (m_iConvertMsgToPdf != 0);
                }
            }
            set
            {
                m_iConvertMsgToPdf = (value == true) ? 1 : 0;
            }
        }
        public bool ConvertEmlToPdf
        {
            get
            {
                if (m_iConvertEmlToPdf == -1)
                {
                    return DornenoFilePrinter.GetRegInt("ConvertEmlToPdf", 0) == 1;
                }
                else
                {
                    return (m_iConvertEmlToPdf != 0);
                }
            }
            set
            {
                m_iConvertEmlToPdf = (value == true) ? 1 : 0;
            }
        }

        public string EmailHeaderStrings
        {
            get
            {
                return m_sEmailHeaderStrings;
            }
            set
            {
                m_sEmailHeaderStrings = value;
            }
        }
        
        public bool ConvertPdfToPdf
        {
            get
            {
                // Reading this getter can create the printer object, since Printer may run
                // InitPrinter, and it copies the current settings first, so the answer reflects
                // them; any printer type other than Aspose yields false.
                if ((this.Printer == PrinterType.Aspose))
                {
                    this.CopySettingsToPrinterObject();
                    AsposePrinter printer;
                    printer = (AsposePrinter)this.PrinterObject;
                    return printer.ConvertPdfToPdf;
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Opens the HKLM settings key read-only, using the Wow6432Node path when the process is
        /// 64-bit (IntPtr.Size == 8). A missing key, a missing value or any exception gives the
        /// default. A string value is parsed, so "3" gives 3, while a non-numeric string throws
        /// inside the try and also falls back to the default.
        /// </summary>
        internal static int GetRegInt(string sValueName, int iDefaultValue)
        {
            int result;
            try
            {
                RegistryKey regKey;
                if (IntPtr.Size == 8)
                {
                    regKey = Registry.LocalMachine.OpenSubKey(@"Software\Wow6432Node\Dorneno\Settings", false);
                }
                else
                {
                    regKey = Registry.LocalMachine.OpenSubKey(@"Software\Dorneno\Settings", false);
                }
                if (regKey != null)
                {
                    // Disposes the key once the value has been read, on success or failure.
                    using (regKey)
                    {
                        result = Convert.ToInt32(regKey.GetValue(sValueName, iDefaultValue));
                    }
                    return result;
                }
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }
            result = iDefaultValue;
            return result;
        }
        /// <summary>
        /// Follows the same key choice and fallbacks as GetRegInt. Non-string values are converted
        /// with ToString, so a DWORD of 5 gives "5". If the value is absent and the default is
        /// null, ToString on the null throws, and the catch returns that null default.
        /// </summary>
        internal static string GetRegStr(string sValueName, string sDefaultValue)
        {
            string result;
            try
            {
                RegistryKey regKey;
                if (IntPtr.Size == 8)
                {
                    regKey = Registry.LocalMachine.OpenSubKey(@"Software\Wow6432Node\Dorneno\Settings", false);
                }
                else
                {
                    regKey = Registry.LocalMachine.OpenSubKey(@"Software\Dorneno\Settings", false);
                }
                if (regKey != null)
                {
                    using (regKey)
                    {
                        result = regKey.GetValue(sValueName, sDefaultValue).ToString();
                    }
                    return result;
                }
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }
            result = sDefaultValue;
            return result;
        }

        /// <summary>
        /// The getter tries InitPrinter whenever there is no type or no object, so it stays None
        /// only if Aspose is not installed. The setter works only while nothing is running:
        /// choosing Aspose replaces the printer object, and throws if Aspose is missing.
        /// </summary>
        public PrinterType Printer
        {
            get
            {
                if (m_Printer == PrinterType.None || m_PrinterObject == null)
                {
                    InitPrinter();
                }

                return m_Printer;
            }
            set
            {
                if ((IsRunning() == false))
                {
                    if (value == PrinterType.Aspose)
                    {
                        if (AsposePrinter.IsInstalled())
                        {
                            m_Printer = value;
                            // The paths are passed in here at construction;
                            // CopySettingsToPrinterObject does not forward later SourcePath or
                            // TargetPath changes.
                            m_PrinterObject = new AsposePrinter(this.SourcePath, this.TargetPath);
                        }
                        else
                        {
                            throw new Exception("Aspose printer is not installed");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Creates a printer only when none exists, but always recopies the settings, so repeated
        /// calls refresh an existing object without replacing it.
        /// </summary>
        private void InitPrinter()
        {
            if (m_Printer == PrinterType.None || (m_PrinterObject == null))
            {
                if (AsposePrinter.IsInstalled())
                {
                    m_PrinterObject = new AsposePrinter(this.SourcePath, this.TargetPath);
                    m_Printer = PrinterType.Aspose;
                }
            }
            CopySettingsToPrinterObject();
        }

        /// <summary>
        /// Copies through the public getters, so the printer receives resolved registry values
        /// rather than NotSet, -1 or null sentinels (except for the fields with no fallback).
        /// Aspose-only options are copied first, then the options every DornenoPrinter shares.
        /// </summary>
        private void CopySettingsToPrinterObject()
        {
            if (this.m_PrinterObject != null)
            {
                if (m_PrinterObject is AsposePrinter)
                {
                    AsposePrinter printer;
                    printer = (AsposePrinter)m_PrinterObject;
                    printer.PdfAConversionErrorAction = this.PdfAConversionErrorAction;
                    printer.PdfConversionPdfA1bFileExtensions = this.PdfConversionPdfA1bFileExtensions;
                    printer.PdfConversionPdfACompliance = this.PdfConversionPdfACompliance;
                    printer.PdfConversionPdfVersion = this.PdfConversionPdfVersion;
                    printer.SaveConvertedPdfAsUtf8 = this.SaveConvertedPdfAsUtf8;
                    printer.PdfConversionCustomFontsFolder = this.PdfConversionCustomFontsFolder;
                    printer.WordCorrectHiddenTableRowHeights = this.WordCorrectHiddenTableRowHeights;
                    printer.UseITextSharpForPdfToPdfConversion = this.UseITextSharpForPdfToPdfConversion;
                }
                // Every printer object is expected to derive from DornenoPrinter; this cast throws
                // for any other implementation.
                DornenoPrinter baseDornenoBased = (DornenoPrinter)m_PrinterObject;
                baseDornenoBased.ConvertMsgToPdf = this.ConvertMsgToPdf;
                baseDornenoBased.ConvertEmlToPdf = this.ConvertEmlToPdf;
                baseDornenoBased.EmailHeaderStrings = this.EmailHeaderStrings;
                baseDornenoBased.PdfConversionSkipFileExtensions = this.PdfConversionSkipFileExtensions;
            }
        }

        /// <summary>
        /// Null, empty or whitespace-only input gives "."; any other value is returned untrimmed,
        /// so "_" stays "_".
        /// </summary>
        public string OriginalExtensionSeparator
        {
            get
            {
                if (m_sOriginalExtensionSeparator == null || m_sOriginalExtensionSeparator.Trim().Length == 0)
                {
                    return ".";
                }
                else
                {
                    return m_sOriginalExtensionSeparator;
                }
            }
            set
            {
                m_sOriginalExtensionSeparator = value;
            }
        }

        public bool SaveConvertedPdfAsUtf8
        {
            get
            {
                return m_bSaveConvertedPdfAsUtf8;
            }
            set
            {
                m_bSaveConvertedPdfAsUtf8 = value;
            }
        }

        public static PrinterType GetDefaultPrinterType()
        {
            // Returns Aspose whether or not it is installed; installation is checked only when a
            // printer object is built.
            return PrinterType.Aspose;
        }

        /// <summary>
        /// Every constructor resets the settings to their sentinels, so each getter falls back to
        /// the registry until a value is assigned.
        /// </summary>
        public DornenoFilePrinter()
        {
            this.m_Printer = PrinterType.None;
            m_PdfConversionPdfVersion = PdfVersion.NotSet;
            m_PdfConversionPdfACompliance = PdfACompliance.NotSet;
            m_sPdfConversionPdfA1bFileExtensions = null;
            m_PdfAConversionErrorAction = PdfConvertErrorAction.NotSet;
            m_iConvertMsgToPdf = -1;
            m_iConvertEmlToPdf = -1;
            m_sPdfConversionSkipFileExtensions = null;
            m_sPdfConversionCustomFontsFolder = null;
            m_bWordCorrectHiddenTableRowHeights = true;
            m_bUseITextSharpForPdfToPdfConversion = false;
        }

        public DornenoFilePrinter(string strDocToPdfSource, string strDocToPdfTarget)
        {
            this.m_Printer = PrinterType.None;
            m_PdfConversionPdfVersion = PdfVersion.NotSet;
            m_PdfConversionPdfACompliance = PdfACompliance.NotSet;
            m_sPdfConversionPdfA1bFileExtensions = null;
            m_PdfAConversionErrorAction = PdfConvertErrorAction.NotSet;
            m_iConvertMsgToPdf = -1;
            m_iConvertEmlToPdf = -1;
            m_sPdfConversionSkipFileExtensions = null;
            m_sPdfConversionCustomFontsFolder = null;
            m_bWordCorrectHiddenTableRowHeights = true;
            m_bUseITextSharpForPdfToPdfConversion = false;

            // No thread exists yet, so IsRunning is false and the setters store the paths.
            this.SourcePath = strDocToPdfSource;
            this.TargetPath = strDocToPdfTarget;
        }

        public DornenoFilePrinter(string strDocToPdfSource, string strDocToPdfTarget, string strTempSourcePath)
        {
            this.m_Printer = PrinterType.None; 
            m_PdfConversionPdfVersion = PdfVersion.NotSet;
            m_PdfConversionPdfACompliance = PdfACompliance.NotSet;
            m_sPdfConversionPdfA1bFileExtensions = null;
            m_PdfAConversionErrorAction = PdfConvertErrorAction.NotSet;
            m_iConvertMsgToPdf = -1;
            m_iConvertEmlToPdf = -1;
            m_sPdfConversionSkipFileExtensions = null;
            m_sPdfConversionCustomFontsFolder = null;
            m_bWordCorrectHiddenTableRowHeights = true;
            m_bUseITextSharpForPdfToPdfConversion = false;

            this.SourcePath = strDocToPdfSource;
            this.TargetPath = strDocToPdfTarget;
            // Passing null leaves m_TempPath null, and the getter then derives the path from the
            // system temp folder.
            this.TempPath = strTempSourcePath;
        }

        public DornenoFilePrinter(string strSourcePath, string strTargetPath, string strTempPath, string sOriginalExtensionSeparator)
        {
            this.m_Printer = PrinterType.None; 
            m_PdfConversionPdfVersion = PdfVersion.NotSet;
            m_PdfConversionPdfACompliance = PdfACompliance.NotSet;
            m_sPdfConversionPdfA1bFileExtensions = null;
            m_PdfAConversionErrorAction = PdfConvertErrorAction.NotSet;
            m_iConvertMsgToPdf = -1;
            m_iConvertEmlToPdf = -1;
            m_sPdfConversionSkipFileExtensions = null;
            m_sPdfConversionCustomFontsFolder = null;
            m_bWordCorrectHiddenTableRowHeights = true;
            m_bUseITextSharpForPdfToPdfConversion = false;

            this.SourcePath = strSourcePath;
            this.TargetPath = strTargetPath;
            // A blank value keeps the system temp default; a null value throws
            // NullReferenceException from Trim.
            if (strTempPath.Trim().Length > 0)
            {
                this.TempPath = strTempPath;
            }
            this.OriginalExtensionSeparator = sOriginalExtensionSeparator;
        }

        /// <summary>
        /// Converts one file synchronously on the caller's thread without using the worker. It
        /// returns false when the printer is not Aspose or when any exception occurs, and the
        /// exception is written to the trace.
        /// </summary>
        public bool SaveAsPDF(string sSourceFile, string sTargetFile)
        {
            try
            {
                this.InitPrinter();
                if (this.Printer == PrinterType.Aspose)
                {
                    AsposePrinter printer;
                    printer = (AsposePrinter)this.PrinterObject;
                    return printer.SaveAsPDF(sSourceFile, sTargetFile, false);
                }
                else
                {
                    Trace.WriteLine("SaveAsPDF can only be used if the Aspose converter is configured");
                }

            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }
            return false;
        }
        /// <summary>
        /// Unlike SaveAsPDF, this has no try block, so exceptions from the printer reach the
        /// caller; reading Printer may create the printer object first.
        /// </summary>
        public bool SavePdf(object oPdfData, string sTargetFile)
        {
            if (this.Printer == PrinterType.Aspose)
            {
                AsposePrinter printer;
                printer = (AsposePrinter)this.PrinterObject;
                return printer.SavePdf(oPdfData, sTargetFile, true);
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Builds the batch worker but does not start it. CanStartThread runs first and throws if
        /// the folders cannot be ensured. Because | binds tighter than &amp;&amp;, a new thread is
        /// then built when none exists or the existing one is no longer running, which replaces a
        /// finished thread.
        /// </summary>
        public void CreatPrintingJob()
        {
            if ((this.Printer != PrinterType.None))
            {
                //initialize the object first.
                this.CopySettingsToPrinterObject();
                if ((CanStartThread() && (PrintThread == null) | !IsRunning()))
                {
                    DornenoPrinter printObject;

                    printObject = (DornenoPrinter)PrinterObject;
                    printObject.OriginalExtensionSeparator = OriginalExtensionSeparator;
                    // The thread runs the printer object's StartPrinting once StartPrinting here
                    // calls Start.
                    PrintThread = new Thread(this.PrinterObject.StartPrinting);
                    // The handler is removed before being added, so creating several jobs on the
                    // same printer object raises each event once.
                    this.PrinterObject.OnPrintEvent -= new DFPPDFHandler(Printer_OnPrint);
                    this.PrinterObject.OnPrintEvent += new DFPPDFHandler(Printer_OnPrint);
                }
            }
        }

        /// <summary>
        /// Same preparation as CreatPrintingJob, except the worker's entry point is
        /// StartPrintingSingle.
        /// </summary>
        public void CreateSinglePrintJob()
        {
            if ((this.Printer != PrinterType.None))
            {
                //initialize the object first.
                this.CopySettingsToPrinterObject();
                if ((CanStartThread() && (PrintThread == null) | !IsRunning()))
                {
                    DornenoPrinter printObject;

                    printObject = (DornenoPrinter)PrinterObject;
                    printObject.OriginalExtensionSeparator = OriginalExtensionSeparator;
                    PrintThread = new Thread(this.PrinterObject.StartPrintingSingle);
                    this.PrinterObject.OnPrintEvent -= new DFPPDFHandler(Printer_OnPrint);
                    this.PrinterObject.OnPrintEvent += new DFPPDFHandler(Printer_OnPrint);
                }
            }
        }
        /// <summary>
        /// Creates any missing source or target folder, and either returns true or throws. A null
        /// path fails on Length inside the try and is rethrown as the "Not Set" exception.
        /// </summary>
        private bool CanStartThread()
        {
            try
            {
                if (SourcePath.Length > 0)
                {
                    if (Directory.Exists(SourcePath) == false)
                    {
                        Directory.CreateDirectory(SourcePath);
                    }
                }
                if (TargetPath.Length > 0)
                {
                    if (Directory.Exists(TargetPath) == false)
                    {
                        Directory.CreateDirectory(TargetPath);
                    }
                }
            }
            catch (Exception)
            {
                throw new Exception("Source or Target Path is Not Set");
            }
            // Empty paths skip the creation step above, and Directory.Exists("") is false, so they
            // fail at this check.
            if ((Directory.Exists(SourcePath) == false) || (Directory.Exists(TargetPath) == false))
            {
                throw new Exception("Source or Target Path is Not Set");
            }

            return true;
        }
        /// <summary>
        /// Passes printer-object events to this class's subscribers unchanged.
        /// </summary>
        private void Printer_OnPrint(PDFEventType eventType, PrintEventArgs eventArgs)
        {
            if ((OnPrinterEvent != null))
            {
                OnPrinterEvent(eventType, eventArgs);
            }
        }
        public void StartPrinting()
        {
            try
            {
                // Only an unstarted thread is started, so a second call only logs. If no job was
                // created, PrintThread is null, and the resulting NullReferenceException is caught
                // and logged.
                if ((PrintThread.ThreadState == System.Threading.ThreadState.Unstarted))
                {
                    PrintThread.Start();
                }
                else
                {
                    Trace.WriteLine("Conversion is already started");
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine("StartPrinting : " + ex.Message);
            }
        }

        /// <summary>
        /// Uses the same logic as StartPrinting; which worker entry point runs depends on the job
        /// method that built the thread.
        /// </summary>
        public void StartPrintFile()
        {
            try
            {
                if ((PrintThread.ThreadState == System.Threading.ThreadState.Unstarted))
                {
                    PrintThread.Start();
                }
                else
                {
                    Trace.WriteLine("Conversion is already started");
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine("StartPrinting : " + ex.Message);
            }
        }
        public void SuspendPrinting()
        {
            try
            {
                // Polls every 5 ms until the worker is running or waiting; the loop ends once the
                // thread is not alive.
                while ((PrintThread.ThreadState != System.Threading.ThreadState.Suspended) && PrintThread.IsAlive)
                {
                    // WaitSleepJoin is a flag that can combine with other states, so it is tested
                    // with a bitwise AND instead of equality.
                    if ((PrintThread.ThreadState == System.Threading.ThreadState.Running) || ((PrintThread.ThreadState & System.Threading.ThreadState.WaitSleepJoin) != 0))
                    {
                        PrintThread.Suspend();
                        // The flag and the event follow only a Suspend that did not throw, and
                        // break stops the polling once the thread has been suspended.
                        IsPrintingSuspended = true;
                        if ((OnPrinterEvent != null))
                        {
                            OnPrinterEvent(PDFEventType.OnThreadSuspended, new PrintEventArgs());
                        }
                        break;
                    }
                    Thread.Sleep(5);
                }

            }
            catch (Exception ex)
            {
                Trace.WriteLine("SuspendPrinting : " + ex.Message);
            }
        }
        public void ResumePrinting()
        {
            try
            {
                // If Resume throws, the flag stays true and no resume event is raised.
                if (IsPrintingSuspended == true)
                {
                    PrintThread.Resume();
                    IsPrintingSuspended = false;
                    if ((OnPrinterEvent != null))
                    {
                        OnPrinterEvent(PDFEventType.OnThreadResume, new PrintEventArgs());
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine("ResumePrinting : " + ex.Message);
            }
        }
        /// <summary>
        /// Called only from TearDown. Clearing PrintThread makes IsRunning false, so the setters
        /// take effect again.
        /// </summary>
        private void AbortPrinting()
        {
            try
            {
                if ((PrintThread != null))
                {
                    PrintThread.Abort();
                    PrintThread = null;
                    if ((OnPrinterEvent != null))
                    {
                        OnPrinterEvent(PDFEventType.OnThreadAborted, new PrintEventArgs());
                    }
                    Trace.WriteLine("AbortPrinting : Thread Aborted");
                }
                else
                {
                    Trace.WriteLine("AbortPrinting : Thread already gone");
                }

            }
            catch (Exception ex)
            {
                Trace.WriteLine("AbortPrinting : " + ex.Message);
            }
        }

        public void TearDown()
        {
            try
            {
                Trace.WriteLine("> TearDown");
                // Checks the field rather than the property, so teardown does not build a printer
                // just to tear it down.
                if (m_PrinterObject != null)
                {
                    PrinterObject.TearDown();
                }
                // The printer object's own teardown runs before the thread is aborted, and the
                // object is dropped last so the next access rebuilds it.
                AbortPrinting();
                PrinterObject = null;
            }
            catch (Exception ex)
            {
                Trace.WriteLine("TearDown : " + ex.Message);
            }
        }
        public bool IsRunning()
        {
            if (PrintThread != null)
            { 
                // While the global out-of-memory flag is set, this reports not running even if the
                // thread is alive, which lets the setters take effect.
                return (PrintThread.IsAlive && ((Dorneno.Pdf.Global.Error.OutOfMemory == true) == false));
            }
            return false;
        }

        public bool CanConvertToPdf(string sExt)
        {
            try
            {
                // The getter may create the printer here; with Aspose missing it stays null and
                // the result is false. Exceptions, including a failed cast, are logged and also
                // give false.
                if ((PrinterObject != null))
                {
                    return ((DornenoPrinter)PrinterObject).CanConvertToPdf(sExt);
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine("CanConvertToPdf : " + ex.Message);
            }
            return false;
        }
    }
}
