using System;
using System.Linq;
using Aspose.Imaging;
using System.Diagnostics;
using System.IO;

namespace Dorneno.MiraTix
{
    /// <summary>
    /// Class to wrap Aspose Imaging
    /// </summary>
    public class AsposeImaging : IDisposable
    {
        /// <summary>
        /// Holds the open TIFF; null when nothing is open or the last load failed or did not yield
        /// a TIFF.
        /// </summary>
        private Aspose.Imaging.FileFormats.Tiff.TiffImage m_ti;

        /// <summary>
        /// Sets the Aspose Imaging licence from the embedded resource
        /// </summary>
        static AsposeImaging()
        {
            // Licence failure is only traced, so the class still loads and Aspose runs unlicensed
            // rather than throwing at first use.
            try
            {
                Aspose.Imaging.License lic = new Aspose.Imaging.License();
                Trace.WriteLine("Setting Aspose.Imaging.License");
                using (Stream s = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("Dorneno.MiraTix.Aspose.Total.lic"))
                {
                    lic.SetLicense(s);
                }
            }
            catch (Exception e)
            {
                Trace.Write(e);
            }
        }

        /// <summary>
        /// The different formats supported by this class
        /// </summary>
        public enum SaveFormat
        {
            Jpeg,
        }

        /// <summary>
        /// Opens a TIFF
        /// </summary>
        /// <param name="sTiffFile">The filename to open</param>
        /// <returns>true if opened ok</returns>
        public bool TiffOpen(String sTiffFile)
        {
            try
            {
                // Closing first disposes any previously open image and resets the cached page
                // count, so a new file never reports the old count.
                TiffClose();
                // A file that loads but is not a TIFF gives null through "as", and the method then
                // returns false.
                Aspose.Imaging.Image img = Aspose.Imaging.Image.Load(sTiffFile);
                m_ti = img as Aspose.Imaging.FileFormats.Tiff.TiffImage;
                if (m_ti == null && img != null)
                {
                    img.Dispose();
                }
            }
            catch (Exception e)
            {
                Trace.Write(e);
            }

            return m_ti != null;
        }

        /// <summary>
        /// Close the currently opened TIFF
        /// </summary>
        /// <returns>true if successfully closed</returns>
        public bool TiffClose()
        {
            try
            {
                // Reset even when nothing is open, so the next TiffPageCount read recomputes from
                // the current image.
                m_iTiffPageCount = -2; // -2 = undefined

                if (m_ti != null)
                {
                    m_ti.Dispose();
                    m_ti = null;

                    // Returns false both when nothing was open and when Dispose threw.
                    return true;
                }
            }
            catch (Exception e)
            {
                Trace.Write(e);
            }

            return false;
        }

        /// <summary>
        /// Get the currently opened TIFF page count
        /// </summary>
        /// <returns>The number of pages in the TIFF</returns>
        public int TiffPageCount
        {
            get
            {
                try
                {
                    // if the page count hasn't been identified and it is possible to identify
                    if (m_iTiffPageCount == -2 && m_ti != null)
                    {
                        // Cached after the first read; only TiffClose resets it to -2.
                        this.m_iTiffPageCount = m_ti.Frames.Length;
                    }
                }
                catch (Exception e)
                {
                    // -1 marks a failed count, and since only -2 triggers a retry, the failure
                    // sticks until the TIFF is closed.
                    m_iTiffPageCount = -1;
                    Trace.Write(e);
                }
                // Returns -2 when no TIFF is open, so callers comparing against a page index get
                // no valid pages.
                return m_iTiffPageCount;
            }
        }
        private int m_iTiffPageCount = -2; // -2 = undefined

        /// <summary>
        /// Save a page from a TIFF
        /// </summary>
        /// <param name="iPage">The page to save (zero based)</param>
        /// <param name="sOutputFile">The output file</param>
        /// <param name="sf">The format</param>
        public bool TiffSavePage(int iPage, string sOutputFile, SaveFormat sf)
        {
            try
            {
                // TiffPageCount of -1 or -2 makes this range check fail, so no save is attempted
                // without a known count.
                if (m_ti != null && iPage >= 0 && iPage < TiffPageCount)
                {
                    // setup the options correctly
                    Aspose.Imaging.ImageOptionsBase opt = null;
                    switch (sf)
                    {
                        case SaveFormat.Jpeg:
                            opt = new Aspose.Imaging.ImageOptions.JpegOptions();
                            break;
                    }

                    // have an option
                    if (opt != null)
                    {
                        // Disposing the frame here removes it from later use through m_ti, so
                        // saving the same page twice in one open session is not assumed to work.
                        using (Aspose.Imaging.FileFormats.Tiff.TiffFrame tf = (Aspose.Imaging.FileFormats.Tiff.TiffFrame)m_ti.Frames[iPage])
                        {
                            // can write the TIFF as the options specified
                            if (tf != null && tf.CanSave(opt))
                            {
                                // Rotation is applied to the frame in memory before saving, so the
                                // JPEG comes out upright since JPEG output here carries no TIFF
                                // orientation tag.
                                TiffFrameRotate(tf);

                                // save the page
                                tf.Save(sOutputFile, opt);

                                return true;
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Trace.Write(e);
            }

            return false;
        }

        /// <summary>
        /// Rotate a frame on the TIFF, so that it displays correctly at 0 rotation
        /// </summary>
        /// <param name="tf">The frame to rotate</param>
        /// <returns>true, if rotated</returns>
        private bool TiffFrameRotate(Aspose.Imaging.FileFormats.Tiff.TiffFrame tf)
        {
            // Orientations with no case here (TopLeft) keep 0 degrees and no flip, and nothing is
            // changed.
            int iRotateDegrees = 0;
            bool bFlipX = false;

            // Set the rotation direction
            switch (tf.FrameOptions.Orientation)
            {
                case Aspose.Imaging.FileFormats.Tiff.Enums.TiffOrientations.BottomRight:
                case Aspose.Imaging.FileFormats.Tiff.Enums.TiffOrientations.BottomLeft:
                    iRotateDegrees = 180;
                    break;
                case Aspose.Imaging.FileFormats.Tiff.Enums.TiffOrientations.LeftTop:
                case Aspose.Imaging.FileFormats.Tiff.Enums.TiffOrientations.RightTop:
                    iRotateDegrees = 90;
                    break;
                case Aspose.Imaging.FileFormats.Tiff.Enums.TiffOrientations.RightBottom:
                case Aspose.Imaging.FileFormats.Tiff.Enums.TiffOrientations.LeftBottom:
                    iRotateDegrees = -90;
                    break;
            }

            // Set the mirroring
            switch (tf.FrameOptions.Orientation)
            {
                // These four orientations are mirrored forms, so each combines its rotation with a
                // horizontal flip.
                case Aspose.Imaging.FileFormats.Tiff.Enums.TiffOrientations.TopRight:
                case Aspose.Imaging.FileFormats.Tiff.Enums.TiffOrientations.BottomLeft:
                case Aspose.Imaging.FileFormats.Tiff.Enums.TiffOrientations.LeftTop:
                case Aspose.Imaging.FileFormats.Tiff.Enums.TiffOrientations.RightBottom:
                    bFlipX = true;
                    break;
            }
            
            // Rotate to normal
            Aspose.Imaging.RotateFlipType r = Aspose.Imaging.RotateFlipType.RotateNoneFlipNone;

            switch (iRotateDegrees)
            {
                case 90:
                    r = bFlipX ? Aspose.Imaging.RotateFlipType.Rotate90FlipX : Aspose.Imaging.RotateFlipType.Rotate90FlipNone;
                    break;
                case -90:
                    r = bFlipX ? Aspose.Imaging.RotateFlipType.Rotate270FlipX : Aspose.Imaging.RotateFlipType.Rotate270FlipNone;
                    break;
                case 180:
                    r = bFlipX ? Aspose.Imaging.RotateFlipType.Rotate180FlipX : Aspose.Imaging.RotateFlipType.Rotate180FlipNone;
                    break;
                case 0:
                    if (bFlipX)
                    {
                        r = Aspose.Imaging.RotateFlipType.RotateNoneFlipX;
                    }
                    break;
            }

            // Rotate the image to "Normal" orientation
            if (r != Aspose.Imaging.RotateFlipType.RotateNoneFlipNone)
            {
                // Returns true only when the frame was actually changed.
                tf.RotateFlip(r);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Closes the currently opened TIFF
        /// </summary>
        public void Dispose()
        {
            TiffClose();
        }

    }
}
