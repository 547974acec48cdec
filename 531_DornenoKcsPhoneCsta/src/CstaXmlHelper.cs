/*
 * Static helpers for the CSTA XML wire format. On receive, text is split into messages on a blank
 * line, and the invoke id is read from characters 4 to 7 and stripped together with the first 8
 * characters. The root element name then picks a class from MonitorStart's namespace and assembly,
 * and XmlSerializer rebuilds the object from the "<?xml" declaration onward. On send, an object is
 * serialized, its XML text is edited, a 4-digit invoke id is put in front, and a 4-byte big-endian
 * length precedes the whole. Device id conversion and debug logging complete the set.
 */
using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Serialization;
using Dorneno.Kcs.Phone.Csta.Xml;
using log4net;
using System.Text.RegularExpressions;

namespace Dorneno.Kcs.Phone.Csta
{
    public static class CstaXmlHelper
    {
        private static string _messageTypeNamespace =typeof(MonitorStart).Namespace;
        private static string _messageAssemblyName = typeof(MonitorStart).Assembly.GetName().Name;

        #region Logging

        //Debug code, path to the directory where it shuld be written
        private static string _cstaXmlLogDirectory = null;
        /// <summary>
        /// Read once from appSettings and cached; a missing key becomes the empty string, which
        /// turns off the XML file dumps in LogCstaXmlMessage.
        /// </summary>
        public static string CstaXmlLogDirectory
        {
            get
            {
                if (_cstaXmlLogDirectory == null)
                {
                    _cstaXmlLogDirectory = ConfigurationManager.AppSettings["CstaXmlLogDirectory"];
                    if (_cstaXmlLogDirectory == null)
                        _cstaXmlLogDirectory = string.Empty;
                }
                return _cstaXmlLogDirectory;
            }
        }

        #endregion Logging

        /// <summary>
        /// Entries from this helper are logged under CstaXmlDialer's logger name.
        /// </summary>
        private static readonly ILog _logger = LogManager.GetLogger(typeof(CstaXmlDialer));
        private const string MessageSeparator = "\n\n";

        /// <summary>
        /// Removes the 4-character prefix plus the 4-digit invoke id; a message shorter than 8
        /// characters throws ArgumentOutOfRangeException.
        /// </summary>
        public static string StripInvokeIdFromMessage(string message)
        {
            return message.Substring(8, message.Length - 8);
        }     
        
        /// <summary>
        /// Characters 4 to 7 must parse as an integer, so "0042" gives 42; anything else there
        /// throws FormatException.
        /// </summary>
        public static int GetInvokeIdFromMessage(string message)
        {
            return int.Parse(message.Substring(4, 4));
        }

        /// <summary>
        /// RemoveEmptyEntries drops the empty pieces that a trailing or doubled separator would
        /// leave.
        /// </summary>
        public static string[] SplitMessages(string message)
        {
            return message.Split(new string[] { MessageSeparator }, StringSplitOptions.RemoveEmptyEntries);
        }

        /// <summary>
        /// Type.GetType returns null for an unknown name; that is logged and the null is passed
        /// back to the caller.
        /// </summary>
        public static Type GetCstaMessageType(string typeName)
        {
            Type type = Type.GetType(String.Format("{0}.{1}, {2}", _messageTypeNamespace, typeName, _messageAssemblyName));
            if (type == null)
            {
                _logger.ErrorFormat("Unable to retrieve messagetype for typename '{0}'", typeName);
            }
            return type;
        }

        /// <summary>
        /// Takes the text from 4 characters past the index of "?&gt;" up to the next space. For
        /// "&lt;?xml version=\"1.0\"?&gt;\n&lt;MonitorStart xmlns=..." this yields "MonitorStart".
        /// If no space follows, Substring throws, the error is logged and "" is returned. A
        /// CSTAErrorCode root is reported as UniversalFailure.
        /// </summary>
        public static string GetMessageTypeNameFromCstaXml(string xml)
        {
            String eventType = "";
            try
            {
                int startPos = xml.IndexOf("?>", StringComparison.OrdinalIgnoreCase) + 4;
                eventType = xml.Substring(startPos, xml.IndexOf(" ", startPos) - startPos);
                if (String.Compare(eventType, "CSTAErrorCode", StringComparison.OrdinalIgnoreCase) == 0)
                {
                    eventType = "UniversalFailure";
                }
            }
            catch (Exception e)
            {
                _logger.Error(e);
            }
            _logger.DebugFormat("Eventtype: {0}", eventType);
            return eventType;
        }

        /// <summary>
        /// Anything before "&lt;?xml", such as the invoke id, is skipped. Null is returned when
        /// there is no declaration or when deserialization fails.
        /// </summary>
        public static object TranslateCstaResponse(Type type, string responseData)
        {
            XmlSerializer serializer = new XmlSerializer(type);
            object cstaResponse = null;
            _logger.DebugFormat("Trying to decode response from : {0}", responseData);
            int xmlStartPos = responseData.IndexOf("<?xml", StringComparison.OrdinalIgnoreCase);
            if (xmlStartPos >= 0)
            {
                using (StringReader reader = new StringReader(responseData.Substring(xmlStartPos)))
                {
                    try
                    {
                        //The XML Serializer
                        cstaResponse = serializer.Deserialize(reader);
                    }
                    catch (Exception e)
                    {
                        _logger.Error(e);
                    }
                }
            }
            _logger.DebugFormat("CstaResponse: {0}", cstaResponse);
            return cstaResponse;
        }

        /// <summary>
        /// The invoke id is padded to four digits, so 7 becomes "0007", and the uppercase "UTF-8"
        /// replace affects every lowercase "utf-8" in the text.
        /// </summary>
        public static byte[] ConvertCstaObjectToMessageBytes(object cstaObject, int invokeId, Encoding encoding)
        {
            //Serialize object to Xml
            String s = SerializeToUtf8String(cstaObject);

            // Every "/ed6" in the text becomes "/ed4". The default xsd and xsi namespace
            // declarations are then removed with their trailing space, and CRLF breaks are dropped
            // so the XML is one line.
            s = s.Replace("/ed6", "/ed4");
            s = s.Replace("xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" ", "");
            s = s.Replace("\r\n", "");

            //Add invokeId to command
            s = invokeId.ToString("0000") + s;

            //Format UTF-8
            s = s.Replace("utf-8", "UTF-8");

            //Compose integer with totalLength 
            int length = encoding.GetByteCount(s) + 4;
            byte[] intBytes = new byte[4];
            // The length includes the 4 length bytes themselves and is written big-endian. For
            // example, 296 text bytes give 300 = 0x12C, stored as 00 00 01 2C.
            for (int index = 3; index > -1; index--)
            {
                var lowByte = length & 0xFF;
                intBytes[index] = (Byte)lowByte;
                length = length >> 8;
            }

            //Create message
            byte[] bytes = encoding.GetBytes(s);
            byte[] message = new byte[bytes.Length + 4];
            Array.Copy(intBytes, message, 4);
            Array.Copy(bytes, 0, message, 4, bytes.Length);

            return message;
        }
        
        #region Logging
        public static string SerializeToUtf8String(object cstaObject)
        {
            String returnString;
            using (var stringWriter = new Utf8StringWriter())
            {
                XmlSerializer serializer = new XmlSerializer(cstaObject.GetType());
                serializer.Serialize(stringWriter, cstaObject);

                returnString = stringWriter.ToString();
            }
            return returnString;
        }
        #endregion Logging

        #region Device ID
        /// <summary>
        /// Only spaces are removed. The number becomes a dialingNumber DeviceID whose mediaClass is
        /// a one-element array holding its default value.
        /// </summary>
        public static DeviceID GetDeviceIDByNumber(string number)
        {
            //code for remove empty space in the number

            number = number.Replace(" ", "");
            DeviceID deviceID = new DeviceID();
            deviceID.Value = number;
            deviceID.typeOfNumber = DeviceIDTypeOfNumber.dialingNumber;
            deviceID.mediaClass = new MediaClassComponents[1];
            return deviceID;
        }

        /// <summary>
        /// A null DeviceID gives "". When the value contains both "&lt;" and "&gt;", the greedy
        /// pattern returns everything between the first "&lt;" and the last "&gt;", so "Desk
        /// &lt;1234&gt;" gives "1234". A null Value makes Contains throw; that is logged and null
        /// is returned.
        /// </summary>
        public static string NumberFromDeviceId(DeviceID deviceId)
        {
            string number = string.Empty;

            if (deviceId != null)
                number = deviceId.Value;

            try
            {
                if (number.Contains("<") && number.Contains(">"))
                {
                    return Regex.Match(number, "<(.*)>").Groups[1].Value;
                }   
            }
            catch (Exception e)
            {
                _logger.ErrorFormat("Unable to get number from device id. Details:",new object[]{});
                _logger.Error(e);
            }
            return number;
        }
        #endregion Device ID

        /// <summary>
        /// Does nothing unless debug logging is on. Each dump file name joins a timestamp with a
        /// new GUID, so messages written in the same instant still get separate files, and write
        /// failures are logged rather than thrown.
        /// </summary>
        public static void LogCstaXmlMessage(string data)
        {
            if (_logger.IsDebugEnabled)
            {
                //Write the message in the log file
                _logger.DebugFormat("Data received:{0}{1}", Environment.NewLine, data);

                //Write the message in a file for review
                if (!String.IsNullOrEmpty(CstaXmlLogDirectory))
                {
                    try
                    {
                        File.WriteAllText(Path.Combine(CstaXmlLogDirectory, String.Format("{0:yyyy-MM-dd HHmmss_FFFFFFF} - {1}.xml", DateTime.Now, Guid.NewGuid())), data);
                    }
                    catch (Exception e)
                    {
                        _logger.Error(e);
                    }
                }
            }
        }

    }
}
