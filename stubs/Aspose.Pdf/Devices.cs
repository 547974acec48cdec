// Stand-in for Aspose.Pdf's page renderers, which are not served here: no PDF renderer is
// available, so Process throws NotSupportedException, which the callers trace and report as a
// failed conversion.
using System;
using System.IO;

namespace Aspose.Pdf.Devices
{
    public class Resolution
    {
        public Resolution(int value) { X = value; Y = value; }
        public int X { get; set; }
        public int Y { get; set; }
    }

    public abstract class PageDevice
    {
        protected PageDevice(Resolution resolution) { Resolution = resolution; }
        public Resolution Resolution { get; private set; }
        public void Process(Page page, Stream output)
        {
            throw new NotSupportedException("Rendering PDF pages to images is not available here.");
        }
    }

    public class JpegDevice : PageDevice
    {
        public JpegDevice(Resolution resolution) : base(resolution) { Quality = 100; }
        public JpegDevice(Resolution resolution, int quality) : base(resolution) { Quality = quality; }
        public int Quality { get; private set; }
    }

    public class PngDevice : PageDevice
    {
        public PngDevice(Resolution resolution) : base(resolution) { }
    }

    public class TiffDevice
    {
        public TiffDevice(Resolution resolution) { Resolution = resolution; }
        public Resolution Resolution { get; private set; }
        public void Process(Document document, int fromPage, int toPage, Stream output)
        {
            throw new NotSupportedException("Rendering PDF pages to images is not available here.");
        }
    }
}
