/*
 * Builds vCard text from a DataRow and turns any string into a QR code bitmap or PNG file.
 * GenerateVCardText reads a fixed list of column names through GetData, which gives an empty
 * string for absent or null columns, and assembles a vCard 4.0 block whose text can then be passed
 * to GenerateQRCode or SaveQRCodeToFile. The generating and saving methods catch exceptions, write
 * them to Trace and return null or false instead of throwing.
 */
using MessagingToolkit.QRCode.Codec;
using System;
using System.Diagnostics;
using System.Drawing;
using System.Text;
using System.Drawing.Imaging;
using System.Data;

namespace Dorneno.QR
{
    public class QRCode
    {
        public static Bitmap GenerateQRCode(string sStringToEncode) 
        {
            try
            {
                // Null, empty or text of 1852 characters or more skips encoding and falls through
                // to return null.
                if (!string.IsNullOrEmpty(sStringToEncode) && sStringToEncode.Length < 1852)
                {   
				        QRCodeEncoder qrCodeEncoder = new QRCodeEncoder();
				        qrCodeEncoder.QRCodeEncodeMode = QRCodeEncoder.ENCODE_MODE.BYTE;
				        // Each QR module is drawn as a 10 by 10 pixel block.
				        qrCodeEncoder.QRCodeScale = 10;
				        qrCodeEncoder.QRCodeErrorCorrect = QRCodeEncoder.ERROR_CORRECTION.M;
				        qrCodeEncoder.QRCodeVersion = 0;

				        return qrCodeEncoder.Encode(sStringToEncode);
                }
            }
            catch (Exception exc)
            {
                Trace.Write(exc);
            }

            return null;
        }

        public static bool SaveQRCodeToFile(string sStringToEncode, string sFilePath)
        {
            try
            {
                // A null bitmap is allowed in using; nothing is disposed and the method returns
                // false.
                using (Bitmap bmp = GenerateQRCode(sStringToEncode))
                {
                    if (bmp != null)
                    {
                        bmp.Save(sFilePath, ImageFormat.Png);
                        return true;
                    }
                }
            }
            catch (Exception exc)
            {
                Trace.Write(exc);
            }

            return false;
        }
    }

    public static class QRVCardGenerator
    {
        public static string[] VCardData()
        {
            // GenerateVCardText reads these entries by index 0 to 10, so reordering them changes
            // which column fills which vCard field.
            return new string[] { "FIRSTNAME", "SURNAME", "COMPANY", "DFUNCTION", "PHONE1", "PHONE2", "MAILADDRESS", "ZIPCODE", "CITY", "COUNTRY", "EMAIL1" };
        }

        /// <summary>
        /// A null row still yields a vCard with empty fields, because GetData catches the exception
        /// from reading its Table.
        /// </summary>
        public static string GenerateVCardText(DataRow drItemDataRow)
        {
            try
            {
                string[] stringList = VCardData();
                string firstName = GetData(drItemDataRow, stringList[0]); 
                string surName = GetData(drItemDataRow, stringList[1]); 
                string companyName = GetData(drItemDataRow, stringList[2]); 
                string dfunction = GetData(drItemDataRow, stringList[3]); 
                string phone1 = GetData(drItemDataRow, stringList[4]); 
                string phone2 = GetData(drItemDataRow, stringList[5]); 
                // The four columns are joined with single spaces even when empty, so a row with
                // only CITY "Bern" gives "  Bern ".
                string address = GetData(drItemDataRow, stringList[6]) + " " + GetData(drItemDataRow, stringList[7]) + " " + GetData(drItemDataRow, stringList[8]) + " " + GetData(drItemDataRow, stringList[9]);
                string email = GetData(drItemDataRow, stringList[10]);

                StringBuilder sb = new StringBuilder();
                sb.Append("BEGIN:VCARD\r\nVERSION:4.0\r\n");
                sb.Append("N:");
                // The N value lists surname, then first name, then three empty components.
                sb.Append(surName).Append(";").Append(firstName).Append(";;;").Append("\r\n");
                sb.Append("FN:");
                sb.Append(firstName + " " + surName).Append("\r\n");
                sb.Append("ORG:").Append(companyName).Append("\r\n");
                sb.Append("TITLE:").Append(dfunction).Append("\r\n");
                sb.Append("TEL;TYPE=\"work, voice\";").Append("VALUE=uri:").Append(phone1).Append("\r\n");
                sb.Append("TEL;TYPE=\"home, voice\";").Append("VALUE=uri:").Append(phone2).Append("\r\n");
                // The same address text is written both as the LABEL parameter and as the property
                // value.
                sb.Append("ADR;Type=\"work\"").Append(";").Append("LABEL=\"").Append(address).Append("\":").Append(address).Append("\r\n");
                sb.Append("EMAIL:").Append(email).Append("\r\n");
                sb.Append("END:VCARD\r\n");
                return sb.ToString();
            }
            catch (Exception exc)
            {
                Trace.Write(exc);
                return null;
            }
        }

        static string GetData(DataRow drData, string sColumnName)
        {
            try
            {
                // Checking Contains first avoids the exception an absent column would raise;
                // TrimEnd strips trailing padding, so "Smith   " becomes "Smith".
                if (drData.Table.Columns.Contains(sColumnName) && drData[sColumnName] != null && drData[sColumnName] != DBNull.Value)
                    return drData[sColumnName].ToString().TrimEnd();
                else
                    return string.Empty;
            }
            catch (Exception exc)
            {
                Trace.Write(exc);
                return string.Empty;
            }
        }
    }
}
