// The outcome and kind of a conversion of an old Office file (.doc, .xls) for editing online, as Convert returns
// them; the first commit declares them nowhere.
namespace Dorneno.WOPI.Converter
{
    /// <summary>What a conversion or restore did.</summary>
    public enum Result
    {
        Succeeded,
        Failed,
        NotNeeded,
        NotSupported,
        /// <summary>Other names the sites (011) use: converted is succeeded; a file that needs no conversion opens as
        /// it is (in protected view).</summary>
        Converted = Succeeded,
        ProtectedView = NotNeeded
    }

    /// <summary>What a blob's file needs: conversion to Word or Excel, nothing (already a new format), or it was
    /// converted (the old file is kept beside it); other files are not supported.</summary>
    public enum ConversionType
    {
        NotSupported,
        Word,
        Excel,
        NotNeeded,
        Converted,
        // other names
        ConversionNotSupported = NotSupported,
        ConvertToDocX = Word,
        ConvertToXlsX = Excel,
        NoConversion = NotNeeded,
        FileWasConverted = Converted
    }
}
