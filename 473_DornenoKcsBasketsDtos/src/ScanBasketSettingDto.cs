/*
 * Holds a scan basket's settings as public fields and maps the Format name to a fixed braced
 * identifier string through the FormatType property, which works it out again on every read.
 */
namespace Dorneno.Kcs.Baskets.Dtos
{
    public class ScanBasketSettingDto
    {
        public string Name;
        public string Format;
        public int Resolution;
        public int Height;
        public int Width;
        public int Mode;

        /// <summary>
        /// Matching is exact and case-sensitive, so "jpeg" or a null Format falls to the default
        /// and yields an empty string; PNG and PDF return the same value as JPEG.
        /// </summary>
        public string FormatType
        {
            get
            {
                string strTemp = string.Empty;
                switch (Format)
                {
                    case "BMP":
                        strTemp = "{B96B3CAB-0728-11D3-9D7B-0000F81EF32E}";
                        break;
                    case "GIF":
                        strTemp = "{B96B3CB0-0728-11D3-9D7B-0000F81EF32E}";
                        break;
                    case "JPEG":
                        strTemp = "{B96B3CAE-0728-11D3-9D7B-0000F81EF32E}";
                        break;
                    case "TIFF":
                        strTemp = "{B96B3CB1-0728-11D3-9D7B-0000F81EF32E}";
                        break;
                    case "PNG":
                    case "PDF":
                        strTemp = "{B96B3CAE-0728-11D3-9D7B-0000F81EF32E}";
                        break;
                    default:
                        break;
                }
                return strTemp;
            }
        }


    }



}
