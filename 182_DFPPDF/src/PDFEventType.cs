namespace DFPPDF
{
    /// <summary>
    /// Progress and state notifications passed to OnPrinterEvent; the thread events are raised by
    /// DornenoFilePrinter itself.
    /// </summary>
    public enum PDFEventType
    {
        OnFilePrint,
        OnFilePrintFail,
        OnFilePrintedSuccessfully,
        OnEmptyFile,
        OnDirectoryChanged,
        OnDirectoryConverted,
        OnConversionComplete,
        OnConversionStart,
        OnThreadSuspended,
        OnThreadResume,
        OnThreadAborted
    }
}
