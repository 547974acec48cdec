// Stand-in for Aspose.Imaging, which is not served here: a TIFF is opened through System.Drawing
// (libgdiplus under Mono), its frames can be turned upright from their orientation tag and saved
// as JPEG. License accepts no licence (no stream: ArgumentNullException, a stream:
// InvalidOperationException).
using System;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using Aspose.Imaging.FileFormats.Tiff;
using Aspose.Imaging.FileFormats.Tiff.Enums;

namespace Aspose.Imaging
{
    public class License
    {
        public void SetLicense(Stream licenseStream)
        {
            if (licenseStream == null)
            {
                throw new ArgumentNullException(nameof(licenseStream));
            }
            throw new InvalidOperationException("The license is not valid for this product.");
        }
    }

    public enum RotateFlipType
    {
        RotateNoneFlipNone = 0, Rotate90FlipNone = 1, Rotate180FlipNone = 2, Rotate270FlipNone = 3,
        RotateNoneFlipX = 4, Rotate90FlipX = 5, Rotate180FlipX = 6, Rotate270FlipX = 7
    }

    public abstract class ImageOptionsBase
    {
        internal abstract ImageFormat Format { get; }
    }

    public abstract class Image : IDisposable
    {
        /// <summary>Opens a file; a TIFF gives a TiffImage, any other picture a RasterImage.</summary>
        public static Image Load(string filePath)
        {
            var bitmap = new System.Drawing.Bitmap(filePath);
            if (bitmap.RawFormat.Guid == ImageFormat.Tiff.Guid)
                return new TiffImage(bitmap);
            return new RasterImage(bitmap);
        }

        public abstract void Dispose();
    }

    public class RasterImage : Image
    {
        internal System.Drawing.Bitmap Bitmap { get; set; }
        internal RasterImage(System.Drawing.Bitmap bitmap) { Bitmap = bitmap; }

        public bool CanSave(ImageOptionsBase options) { return options != null && Bitmap != null; }
        public void Save(string filePath, ImageOptionsBase options) { Bitmap.Save(filePath, options.Format); }
        public void RotateFlip(RotateFlipType rotateFlipType) { Bitmap.RotateFlip((System.Drawing.RotateFlipType)(int)rotateFlipType); }

        public override void Dispose()
        {
            if (Bitmap != null) Bitmap.Dispose();
            Bitmap = null;
        }
    }
}

namespace Aspose.Imaging.ImageOptions
{
    public class JpegOptions : ImageOptionsBase
    {
        internal override ImageFormat Format { get { return ImageFormat.Jpeg; } }
    }
}

namespace Aspose.Imaging.FileFormats.Tiff.Enums
{
    public enum TiffOrientations : ushort
    {
        TopLeft = 1, TopRight = 2, BottomRight = 3, BottomLeft = 4,
        LeftTop = 5, RightTop = 6, RightBottom = 7, LeftBottom = 8
    }
}

namespace Aspose.Imaging.FileFormats.Tiff
{
    public class TiffOptions
    {
        public TiffOrientations Orientation { get; set; }
    }

    /// <summary>One page of a TIFF, copied out of the file with its orientation tag (274).</summary>
    public class TiffFrame : RasterImage
    {
        internal TiffFrame(System.Drawing.Bitmap bitmap, TiffOrientations orientation) : base(bitmap)
        {
            FrameOptions = new TiffOptions { Orientation = orientation };
        }

        public TiffOptions FrameOptions { get; private set; }
    }

    public class TiffImage : Image
    {
        private System.Drawing.Bitmap bitmap;
        private TiffFrame[] frames;

        internal TiffImage(System.Drawing.Bitmap bitmap) { this.bitmap = bitmap; }

        public TiffFrame[] Frames
        {
            get
            {
                if (frames == null)
                {
                    int count = bitmap.GetFrameCount(FrameDimension.Page);
                    frames = new TiffFrame[count];
                    for (int i = 0; i < count; i++)
                    {
                        bitmap.SelectActiveFrame(FrameDimension.Page, i);
                        var orientation = TiffOrientations.TopLeft;
                        if (bitmap.PropertyIdList.Contains(274))
                        {
                            byte[] value = bitmap.GetPropertyItem(274).Value;
                            if (value != null && value.Length >= 2) orientation = (TiffOrientations)BitConverter.ToUInt16(value, 0);
                        }
                        frames[i] = new TiffFrame(new System.Drawing.Bitmap(bitmap), orientation);
                    }
                }
                return frames;
            }
        }

        public override void Dispose()
        {
            if (frames != null) foreach (var frame in frames) frame.Dispose();
            if (bitmap != null) bitmap.Dispose();
            frames = null;
            bitmap = null;
        }
    }
}
