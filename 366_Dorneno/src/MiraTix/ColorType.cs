namespace Dorneno.MiraTix
{
    /// <summary>
    /// Invalid sits between Jpeg and Tiff, so values are not ordered by kind.
    /// </summary>
    public enum ColorType
    {
        BlackWhite = 0,
        Color = 1,
        Jpeg = 2,
        Invalid = 3,
        Tiff = 4,
        Png = 5,
		Pdf = 6,
        // The callers' other names for the same kinds: a JPEG page (grey or colour scan), a colour
        // page, a PDF and no known kind.
        JPEG = Jpeg,
        JPG = Jpeg,
        Grayscale = Jpeg,
        RGB = Color,
        Color32 = Color,
        PDF = Pdf,
        MultipageAdobe = Pdf,
        Unknown = Invalid,
        // The scanning part's names (437): a black and white page, a grey page, a JPEG-compressed
        // colour page, and an 8-bit palette page kept as TIFF.
        Monochrome = BlackWhite,
        GrayScale = Jpeg,
        JpegCompressedColor = Jpeg,
        Palette = Tiff
    }
}
