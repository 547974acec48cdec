// Stand-in for MessagingToolkit.QRCode, which is not served here: QRCodeEncoder hands on to the served QRCoder to draw the code as a bitmap.
using System.Drawing;
using System.IO;
using QRCoder;

namespace MessagingToolkit.QRCode.Codec
{
    public class QRCodeEncoder
    {
        public enum ENCODE_MODE { ALPHA_NUMERIC, NUMERIC, BYTE }

        public enum ERROR_CORRECTION { L, M, Q, H }

        public ENCODE_MODE QRCodeEncodeMode { get; set; } = ENCODE_MODE.BYTE;

        /// <summary>Pixels per module.</summary>
        public int QRCodeScale { get; set; } = 4;

        public ERROR_CORRECTION QRCodeErrorCorrect { get; set; } = ERROR_CORRECTION.M;

        /// <summary>0 picks the smallest version that holds the data.</summary>
        public int QRCodeVersion { get; set; } = 7;

        public Bitmap Encode(string content)
        {
            var level = (QRCodeGenerator.ECCLevel)System.Enum.Parse(typeof(QRCodeGenerator.ECCLevel), QRCodeErrorCorrect.ToString());
            using (var generator = new QRCodeGenerator())
            using (var data = generator.CreateQrCode(content, level, true, false, QRCodeGenerator.EciMode.Default, QRCodeVersion == 0 ? -1 : QRCodeVersion))
            {
                var png = new PngByteQRCode(data).GetGraphic(QRCodeScale);
                using (var ms = new MemoryStream(png))
                    return new Bitmap(new Bitmap(ms));
            }
        }
    }
}
