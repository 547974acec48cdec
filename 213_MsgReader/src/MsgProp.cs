/*
 * Builds the stream names that GetValue uses to look up properties. Each name is a shared prefix
 * followed by a property ID and a property type, each written as four uppercase hex digits. Every
 * public getter except two passes one private ID constant and one private type constant to
 * PrpStrString, so the name is rebuilt on each access instead of being stored. PR_PropVersion and
 * PR_AttachVersion return their fixed section names unchanged. The long tables of private ID and
 * type constants supply the numbers, and a value takes part in a name only when a getter names it.
 */
using System;

namespace MsgReader
{
    /// <summary>
    /// These constants can be used as the streamname for GetValue to retrieve Msg properties
    /// </summary>
    public class MsgProp
    {
        /// <summary>
        /// Shared prefix for every name that PrpStrString builds. Appending to the parameter inside
        /// PrpStrString creates a new string, so this field keeps its value for the next call.
        /// </summary>
        private static String T_SUBSTG = "__substg1.0_";
        /// <summary>
        /// PR_PropVersion returns this whole string as the name, with no hex ID or type appended.
        /// </summary>
        private static String T_PRP_VER = "__properties_version1.0";
        /// <summary>
        /// PR_AttachVersion returns this whole string without going through PrpStrString, like
        /// T_PRP_VER.
        /// </summary>
        private static String T_ATTACH = "__attach_version1.0";

        /// <summary>
        /// To Address from MsgReader.Outlook.Storage.Message
        /// </summary>
        public static String PR_To
        {
            // Traced: PR_DISPLAY_TO 0x0E04 formats as "0E04" and PT_UNICODE_STRING 0x001F as
            // "001F", giving "__substg1.0_0E04001F". The letter comes out uppercase because the
            // format specifier is X rather than x.
            get { return PrpStrString(T_SUBSTG, PR_DISPLAY_TO, PT_UNICODE_STRING); }
        }

        /// <summary>
        /// From Address from MsgReader.Outlook.Storage.Message
        /// </summary>
        public static String PR_From
        {
            // Traced: PR_SENDER_NAME 0x0C1A with the Unicode string type gives
            // "__substg1.0_0C1A001F".
            get { return PrpStrString(T_SUBSTG, PR_SENDER_NAME, PT_UNICODE_STRING); }
        }

        /// <summary>
        /// CC Address from MsgReader.Outlook.Storage.Message 
        /// </summary>
        public static String PR_Cc
        {
            // Gives "__substg1.0_0E03001F". It differs from the PR_To and PR_Bcc names only in the
            // last digit of the ID part.
            get { return PrpStrString(T_SUBSTG, PR_DISPLAY_CC, PT_UNICODE_STRING); }
        }
        
        /// <summary>
        /// BCC Address from MsgReader.Outlook.Storage.Message 
        /// </summary>
        public static String PR_Bcc
        {
            // Gives "__substg1.0_0E02001F", one below the PR_Cc ID.
            get { return PrpStrString(T_SUBSTG, PR_DISPLAY_BCC, PT_UNICODE_STRING); }
        }

        /// <summary>
        /// Subject from MsgReader.Outlook.Storage.Message 
        /// </summary>
        public static String PR_Subject
        {
            // PR_SUBJECT is 0x37, and the X4 format pads it with two leading zeros to "0037", so
            // the name is "__substg1.0_0037001F".
            get { return PrpStrString(T_SUBSTG, PR_SUBJECT, PT_UNICODE_STRING); }
        }
        
        /// <summary>
        /// Headers of the Message from MsgReader.Outlook.Storage.Message 
        /// </summary>
        public static String PR_MessageHeaders
        {
            // Gives "__substg1.0_007D001F". The ID sits in the low range, so its first two digits
            // are zeros added by padding.
            get { return PrpStrString(T_SUBSTG, PR_TRANSPORT_MESSAGE_HEADERS, PT_UNICODE_STRING); }
        }
        
        /// <summary>
        /// Plain text body of the Message from MsgReader.Outlook.Storage.Message 
        /// </summary>
        public static String PR_BodyText
        {
            // PR_BODY 0x1000 gives "__substg1.0_1000001F". No padding is needed because the ID
            // already has four hex digits.
            get { return PrpStrString(T_SUBSTG, PR_BODY, PT_UNICODE_STRING); }
        }
        
        /// <summary>
        /// HTML body of the Message from MsgReader.Outlook.Storage.Message 
        /// </summary>
        public static String PR_BodyHtmlText
        {
            // Gives "__substg1.0_1013001F". It differs from PR_BodyText only in the ID, since both
            // use the Unicode string type.
            get { return PrpStrString(T_SUBSTG, PR_BODY_HTML, PT_UNICODE_STRING); }
        }
        
        /// <summary>
        /// Compressed RTF Email file from MsgReader.Outlook.Storage.Message
        /// </summary>
        public static String PR_CompressedRtfBody
        {
            // Among the message getters, this is the only one that pairs its ID with PT_BINARY
            // 0x0102, so the name ends in "0102": "__substg1.0_10090102".
            get { return PrpStrString(T_SUBSTG, PR_RTF_COMPRESSED, PT_BINARY); }
        }

        /// <summary>
        /// Original AUTHOR Address from MsgReader.Outlook.Storage.Message 
        /// </summary>
        public static String PR_Header
        {
            // Traced: PR_ORIGINAL_AUTHOR_ADDRTYPE 0x0079 with the Unicode string type gives
            // "__substg1.0_0079001F".
            get { return PrpStrString(T_SUBSTG, PR_ORIGINAL_AUTHOR_ADDRTYPE, PT_UNICODE_STRING); }
        }

        /// <summary>
        /// Version of this properies section
        /// May be used on the comparison
        /// </summary>
        public static String PR_PropVersion
        {
            // Returns T_PRP_VER as is, so it can be compared against a stream name without any hex
            // suffix.
            get { return T_PRP_VER; }
        }

        /// <summary>
        /// UNICODE Attached File Name from MsgReader.Outlook.Storage.Attachment
        /// </summary>
        public static String PR_AttachedFileName
        {
            // PR_ATTACH_LONG_FILENAME 0x3707 gives "__substg1.0_3707001F".
            get { return PrpStrString(T_SUBSTG, PR_ATTACH_LONG_FILENAME, PT_UNICODE_STRING); }
        }

        /// <summary>
        /// UNICODE Attached File Base Name from MsgReader.Outlook.Storage.Attachment
        /// </summary>
        public static String PR_AttachedBaseFileName
        {
            // PR_ATTACH_FILENAME 0x3704 gives "__substg1.0_3704001F". Only the ID digits separate
            // this name from PR_AttachedFileName's, so exchanging the two constants would exchange
            // the streams the two getters name.
            get { return PrpStrString(T_SUBSTG, PR_ATTACH_FILENAME, PT_UNICODE_STRING); }
        }

        /// <summary>
        /// UNICODE Mime-Type from MsgReader.Outlook.Storage.Attachment 
        /// </summary>
        public static String PR_AttachMimeType
        {
            // PR_ATTACH_MIME_TAG 0x370E gives "__substg1.0_370E001F".
            get { return PrpStrString(T_SUBSTG, PR_ATTACH_MIME_TAG, PT_UNICODE_STRING); }
        }

        /// <summary>
        /// UNICODE Content-Id of the Attachment from MsgReader.Outlook.Storage.Attachment
        /// </summary>
        public static String PR_AttachedFileContentID
        {
            // PR_ATTACH_CONTENT_ID 0x3712 gives "__substg1.0_3712001F".
            get { return PrpStrString(T_SUBSTG, PR_ATTACH_CONTENT_ID, PT_UNICODE_STRING); }
        }
        
        /// <summary>
        /// UNICODE Attached File as another MAPI-Object from getValue of MsgReader.CDF.CompoundDocFile
        /// </summary>
        public static String PR_AttachedStorageObj
        {
            // PR_ATTACH_DATA_OBJ 0x3701 with PT_OBJECT 0x000D gives "__substg1.0_3701000D". It
            // shares its ID with PR_AttachedBinObj, so the type suffix alone tells the two names
            // apart.
            get { return PrpStrString(T_SUBSTG, PR_ATTACH_DATA_OBJ, PT_OBJECT); }
        }
        
        /// <summary>
        /// UNICODE Attached File as Byte[] from getValue of MsgReader.CDF.CompoundDocFile
        /// </summary>
        public static String PR_AttachedBinObj
        {
            // Gives "__substg1.0_37010102". PR_ATTACH_DATA_BIN holds the same 0x3701, so passing
            // either constant here yields the identical string.
            get { return PrpStrString(T_SUBSTG, PR_ATTACH_DATA_OBJ, PT_BINARY); }
        }

        /// <summary>
        /// Appends the ID and then the type to the given prefix, each zero-padded to at least four
        /// uppercase hex digits, and returns the result. Argument order matters: swapping them for
        /// PR_Subject would give "__substg1.0_001F0037". A value above 0xFFFF prints more than four
        /// digits, and a negative int prints eight digits of its two's-complement form. The fixed
        /// eight-character suffix therefore holds only for values from 0 to 0xFFFF, which every
        /// constant in this class meets.
        /// </summary>
        private static String PrpStrString(String Type, int PR_ID, int PR_T)
        {
            // Type is this method's own parameter, and += on a string creates a new string bound
            // only to that parameter. The caller's T_SUBSTG therefore stays the same across calls.
            Type += PR_ID.ToString("X4") + PR_T.ToString("X4");
            return (Type);
        }

        /// <summary>
        /// Version of this Attachment section
        /// May be used on the comparison
        /// </summary>
        public static String PR_AttachVersion
        {
            // Returns T_ATTACH directly, with no ID or type suffix, so it can serve as a
            // whole-name comparison value.
            get { return T_ATTACH; }
        }

        /// <summary>
        /// A single bit, 0x1000, above all the base type codes below. In MAPI this bit is ORed into
        /// a type to mark a multi-valued type, which would change a name's type digits, for example
        /// from 001F to 101F.
        /// </summary>
        private static int MV_FLAG = 0x1000;

        /// <summary>
        /// Type codes that PrpStrString writes as the last four hex digits of a name. The getters
        /// use only PT_UNICODE_STRING, PT_BINARY and PT_OBJECT, so every suffix they build ends in
        /// 001F, 0102 or 000D. A stream stored under PT_STRING's 001E suffix is not equal to any of
        /// the names returned here.
        /// </summary>
        private static int PT_UNSPECIFIED = 0x0000;
        private static int PT_NULL = 0x0001;
        private static int PT_SHORT = 0x0002;
        private static int PT_INT = 0x0003;
        private static int PT_FLOAT = 0x0004;
        private static int PT_DOUBLE = 0x0005;
        private static int PT_CURRENCY = 0x0006;
        private static int PT_APPTIME = 0x0007;
        private static int PT_ERROR = 0x000a;
        private static int PT_BOOLEAN = 0x000b;
        private static int PT_OBJECT = 0x000d;
        private static int PT_INT8BYTE = 0x0014;
        private static int PT_STRING = 0x001E;
        private static int PT_UNICODE_STRING = 0x001F;
        private static int PT_SYSTIME = 0x0040;
        private static int PT_CLSID = 0x0048;
        private static int PT_BINARY = 0x0102;

        /// <summary>
        /// Property IDs, each written as the four hex digits directly after the prefix. In this
        /// block, which runs from 0x0001 to 0x0069, only PR_SUBJECT feeds a getter.
        /// </summary>
        private static int PR_ACKNOWLEDGEMENT_MODE = 0x0001;
        private static int PR_ALTERNATE_RECIPIENT_ALLOWED = 0x0002;
        private static int PR_AUTHORIZING_USERS = 0x0003;
        private static int PR_AUTO_FORWARD_COMMENT = 0x0004;
        private static int PR_AUTO_FORWARDED = 0x0005;
        private static int PR_CONTENT_CONFIDENTIALITY_ALGORITHM_ID = 0x0006;
        private static int PR_CONTENT_CORRELATOR = 0x0007;
        private static int PR_CONTENT_IDENTIFIER = 0x0008;
        private static int PR_CONTENT_LENGTH = 0x0009;
        private static int PR_CONTENT_RETURN_REQUESTED = 0x000A;
        private static int PR_CONVERSATION_KEY = 0x000B;
        private static int PR_CONVERSION_EITS = 0x000C;
        private static int PR_CONVERSION_WITH_LOSS_PROHIBITED = 0x000D;
        private static int PR_CONVERTED_EITS = 0x000E;
        private static int PR_DEFERRED_DELIVERY_TIME = 0x000F;
        private static int PR_DELIVER_TIME = 0x0010;
        private static int PR_DISCARD_REASON = 0x0011;
        private static int PR_DISCLOSURE_OF_RECIPIENTS = 0x0012;
        private static int PR_DL_EXPANSION_HISTORY = 0x0013;
        private static int PR_DL_EXPANSION_PROHIBITED = 0x0014;
        private static int PR_EXPIRY_TIME = 0x0015;
        private static int PR_IMPLICIT_CONVERSION_PROHIBITED = 0x0016;
        private static int PR_IMPORTANCE = 0x0017;
        private static int PR_IPM_ID = 0x0018;
        private static int PR_LATEST_DELIVERY_TIME = 0x0019;
        private static int PR_MESSAGE_CLASS = 0x001A;
        private static int PR_MESSAGE_DELIVERY_ID = 0x001B;
        private static int PR_MESSAGE_SECURITY_LABEL = 0x001E;
        private static int PR_OBSOLETED_IPMS = 0x001F;
        private static int PR_ORIGINALLY_INTENDED_RECIPIENT_NAME = 0x0020;
        private static int PR_ORIGINAL_EITS = 0x0021;
        private static int PR_ORIGINATOR_CERTIFICATE = 0x0022;
        private static int PR_ORIGINATOR_DELIVERY_REPORT_REQUESTED = 0x0023;
        private static int PR_ORIGINATOR_RETURN_ADDRESS = 0x0024;
        private static int PR_PARENT_KEY = 0x0025;
        private static int PR_PRIORITY = 0x0026;
        private static int PR_ORIGIN_CHECK = 0x0027;
        private static int PR_PROOF_OF_SUBMISSION_REQUESTED = 0x0028;
        private static int PR_READ_RECEIPT_REQUESTED = 0x0029;
        private static int PR_RECEIPT_TIME = 0x002A;
        private static int PR_RECIPIENT_REASSIGNMENT_PROHIBITED = 0x002B;
        private static int PR_REDIRECTION_HISTORY = 0x002C;
        private static int PR_RELATED_IPMS = 0x002D;
        private static int PR_ORIGINAL_SENSITIVITY = 0x002E;
        private static int PR_LANGUAGES = 0x002F;
        private static int PR_REPLY_TIME = 0x0030;
        private static int PR_REPORT_TAG = 0x0031;
        private static int PR_REPORT_TIME = 0x0032;
        private static int PR_RETURNED_IPM = 0x0033;
        private static int PR_SECURITY = 0x0034;
        private static int PR_INCOMPLETE_COPY = 0x0035;
        private static int PR_SENSITIVITY = 0x0036;
        private static int PR_SUBJECT = 0x0037;
        private static int PR_SUBJECT_IPM = 0x0038;
        private static int PR_CLIENT_SUBMIT_TIME = 0x0039;
        private static int PR_REPORT_NAME = 0x003A;
        private static int PR_SENT_REPRESENTING_SEARCH_KEY = 0x003B;
        private static int PR_X400_CONTENT_TYPE = 0x003C;
        private static int PR_SUBJECT_PREFIX = 0x003D;
        private static int PR_NON_RECEIPT_REASON = 0x003E;
        private static int PR_RECEIVED_BY_ENTRYID = 0x003F;
        private static int PR_RECEIVED_BY_NAME = 0x0040;
        private static int PR_SENT_REPRESENTING_ENTRYID = 0x0041;
        private static int PR_SENT_REPRESENTING_NAME = 0x0042;
        private static int PR_RCVD_REPRESENTING_ENTRYID = 0x0043;
        private static int PR_RCVD_REPRESENTING_NAME = 0x0044;
        private static int PR_REPORT_ENTRYID = 0x0045;
        private static int PR_READ_RECEIPT_ENTRYID = 0x0046;
        private static int PR_MESSAGE_SUBMISSION_ID = 0x0047;
        private static int PR_PROVIDER_SUBMIT_TIME = 0x0048;
        private static int PR_ORIGINAL_SUBJECT = 0x0049;
        private static int PR_DISC_VAL = 0x004A;
        private static int PR_ORIG_MESSAGE_CLASS = 0x004B;
        private static int PR_ORIGINAL_AUTHOR_ENTRYID = 0x004C;
        private static int PR_ORIGINAL_AUTHOR_NAME = 0x004D;
        private static int PR_ORIGINAL_SUBMIT_TIME = 0x004E;
        private static int PR_REPLY_RECIPIENT_ENTRIES = 0x004F;
        private static int PR_REPLY_RECIPIENT_NAMES = 0x0050;
        private static int PR_RECEIVED_BY_SEARCH_KEY = 0x0051;
        private static int PR_RCVD_REPRESENTING_SEARCH_KEY = 0x0052;
        private static int PR_READ_RECEIPT_SEARCH_KEY = 0x0053;
        private static int PR_REPORT_SEARCH_KEY = 0x0054;
        private static int PR_ORIGINAL_DELIVERY_TIME = 0x0055;
        private static int PR_ORIGINAL_AUTHOR_SEARCH_KEY = 0x0056;
        private static int PR_MESSAGE_TO_ME = 0x0057;
        private static int PR_MESSAGE_CC_ME = 0x0058;
        private static int PR_MESSAGE_RECIP_ME = 0x0059;
        private static int PR_ORIGINAL_SENDER_NAME = 0x005A;
        private static int PR_ORIGINAL_SENDER_ENTRYID = 0x005B;
        private static int PR_ORIGINAL_SENDER_SEARCH_KEY = 0x005C;
        private static int PR_ORIGINAL_SENT_REPRESENTING_NAME = 0x005D;
        private static int PR_ORIGINAL_SENT_REPRESENTING_ENTRYID = 0x005E;
        private static int PR_ORIGINAL_SENT_REPRESENTING_SEARCH_KEY = 0x005F;
        private static int PR_START_DATE = 0x0060;
        private static int PR_END_DATE = 0x0061;
        private static int PR_OWNER_APPT_ID = 0x0062;
        private static int PR_RESPONSE_REQUESTED = 0x0063;
        private static int PR_SENT_REPRESENTING_ADDRTYPE = 0x0064;
        private static int PR_SENT_REPRESENTING_EMAIL_ADDRESS = 0x0065;
        private static int PR_ORIGINAL_SENDER_ADDRTYPE = 0x0066;
        private static int PR_ORIGINAL_SENDER_EMAIL_ADDRESS = 0x0067;
        private static int PR_ORIGINAL_SENT_REPRESENTING_ADDRTYPE = 0x0068;
        private static int PR_ORIGINAL_SENT_REPRESENTING_EMAIL_ADDRESS = 0x0069;

        /// <summary>
        /// Block from 0x0070 to 0x007E. PR_ORIGINAL_AUTHOR_ADDRTYPE and
        /// PR_TRANSPORT_MESSAGE_HEADERS from it feed PR_Header and PR_MessageHeaders.
        /// </summary>
        private static int PR_CONVERSATION_TOPIC = 0x0070;
        private static int PR_CONVERSATION_INDEX = 0x0071;
        private static int PR_ORIGINAL_DISPLAY_BCC = 0x0072;
        private static int PR_ORIGINAL_DISPLAY_CC = 0x0073;
        private static int PR_ORIGINAL_DISPLAY_TO = 0x0074;
        private static int PR_RECEIVED_BY_ADDRTYPE = 0x0075;
        private static int PR_RECEIVED_BY_EMAIL_ADDRESS = 0x0076;
        private static int PR_RCVD_REPRESENTING_ADDRTYPE = 0x0077;
        private static int PR_RCVD_REPRESENTING_EMAIL_ADDRESS = 0x0078;
        private static int PR_ORIGINAL_AUTHOR_ADDRTYPE = 0x0079;
        private static int PR_ORIGINAL_AUTHOR_EMAIL_ADDRESS = 0x007A;
        private static int PR_ORIGINALLY_INTENDED_RECIP_ADDRTYPE = 0x007B;
        private static int PR_ORIGINALLY_INTENDED_RECIP_EMAIL_ADDRESS = 0x007C;
        private static int PR_TRANSPORT_MESSAGE_HEADERS = 0x007D;
        private static int PR_DELEGATION = 0x007E;

        private static int PR_TNEF_CORRELATION_KEY = 0x007F;

        /// <summary>
        /// PR_BODY gives PR_BodyText its "1000" digits. PR_BODY has the same value as MV_FLAG, but
        /// each getter places an ID and a type in separate halves of a name, so the shared number
        /// does not mix the two.
        /// </summary>
        private static int PR_BODY = 0x1000;
        private static int PR_REPORT_TEXT = 0x1001;
        private static int PR_ORIGINATOR_AND_DL_EXPANSION_HISTORY = 0x1002;
        private static int PR_REPORTING_DL_NAME = 0x1003;
        private static int PR_REPORTING_MTA_CERTIFICATE = 0x1004;

        /// <summary>
        /// PR_RTF_COMPRESSED and PR_BODY_HTML in this run feed PR_CompressedRtfBody and
        /// PR_BodyHtmlText. All of these values are hexadecimal, so 0x1010 is 4112 in decimal,
        /// seven above 0x1009.
        /// </summary>
        private static int PR_RTF_SYNC_BODY_CRC = 0x1006;
        private static int PR_RTF_SYNC_BODY_COUNT = 0x1007;
        private static int PR_RTF_SYNC_BODY_TAG = 0x1008;
        private static int PR_RTF_COMPRESSED = 0x1009;
        private static int PR_RTF_SYNC_PREFIX_COUNT = 0x1010;
        private static int PR_RTF_SYNC_TRAILING_COUNT = 0x1011;
        private static int PR_ORIGINALLY_INTENDED_RECIP_ENTRYID = 0x1012;
        private static int PR_BODY_HTML = 0x1013;

        /// <summary>
        /// Block from 0x0C00 to 0x0C1F. PR_SENDER_NAME at 0x0C1A is the only value here that a
        /// getter uses, and it gives PR_From the digits "0C1A".
        /// </summary>
        private static int PR_CONTENT_INTEGRITY_CHECK = 0x0C00;
        private static int PR_EXPLICIT_CONVERSION = 0x0C01;
        private static int PR_IPM_RETURN_REQUESTED = 0x0C02;
        private static int PR_MESSAGE_TOKEN = 0x0C03;
        private static int PR_NDR_REASON_CODE = 0x0C04;
        private static int PR_NDR_DIAG_CODE = 0x0C05;
        private static int PR_NON_RECEIPT_NOTIFICATION_REQUESTED = 0x0C06;
        private static int PR_DELIVERY_POINT = 0x0C07;
        private static int PR_ORIGINATOR_NON_DELIVERY_REPORT_REQUESTED = 0x0C08;
        private static int PR_ORIGINATOR_REQUESTED_ALTERNATE_RECIPIENT = 0x0C09;
        private static int PR_PHYSICAL_DELIVERY_BUREAU_FAX_DELIVERY = 0x0C0A;
        private static int PR_PHYSICAL_DELIVERY_MODE = 0x0C0B;
        private static int PR_PHYSICAL_DELIVERY_REPORT_REQUEST = 0x0C0C;
        private static int PR_PHYSICAL_FORWARDING_ADDRESS = 0x0C0D;
        private static int PR_PHYSICAL_FORWARDING_ADDRESS_REQUESTED = 0x0C0E;
        private static int PR_PHYSICAL_FORWARDING_PROHIBITED = 0x0C0F;
        private static int PR_PHYSICAL_RENDITION_ATTRIBUTES = 0x0C10;
        private static int PR_PROOF_OF_DELIVERY = 0x0C11;
        private static int PR_PROOF_OF_DELIVERY_REQUESTED = 0x0C12;
        private static int PR_RECIPIENT_CERTIFICATE = 0x0C13;
        private static int PR_RECIPIENT_NUMBER_FOR_ADVICE = 0x0C14;
        private static int PR_RECIPIENT_TYPE = 0x0C15;
        private static int PR_REGISTERED_MAIL_TYPE = 0x0C16;
        private static int PR_REPLY_REQUESTED = 0x0C17;
        private static int PR_REQUESTED_DELIVERY_METHOD = 0x0C18;
        private static int PR_SENDER_ENTRYID = 0x0C19;
        private static int PR_SENDER_NAME = 0x0C1A;
        private static int PR_SUPPLEMENTARY_INFO = 0x0C1B;
        private static int PR_TYPE_OF_MTS_USER = 0x0C1C;
        private static int PR_SENDER_SEARCH_KEY = 0x0C1D;
        private static int PR_SENDER_ADDRTYPE = 0x0C1E;
        private static int PR_SENDER_EMAIL_ADDRESS = 0x0C1F;

        /// <summary>
        /// PR_DISPLAY_BCC, PR_DISPLAY_CC and PR_DISPLAY_TO hold the consecutive values 0x0E02 to
        /// 0x0E04 and feed PR_Bcc, PR_Cc and PR_To. Changing any of them by one would make its
        /// getter name a neighbour's stream.
        /// </summary>
        private static int PR_CURRENT_VERSION = 0x0E00;
        private static int PR_DELETE_AFTER_SUBMIT = 0x0E01;
        private static int PR_DISPLAY_BCC = 0x0E02;
        private static int PR_DISPLAY_CC = 0x0E03;
        private static int PR_DISPLAY_TO = 0x0E04;
        private static int PR_PARENT_DISPLAY = 0x0E05;
        private static int PR_MESSAGE_DELIVERY_TIME = 0x0E06;
        private static int PR_MESSAGE_FLAGS = 0x0E07;
        private static int PR_MESSAGE_SIZE = 0x0E08;
        private static int PR_PARENT_ENTRYID = 0x0E09;
        private static int PR_SENTMAIL_ENTRYID = 0x0E0A;
        private static int PR_CORRELATE = 0x0E0C;
        private static int PR_CORRELATE_MTSID = 0x0E0D;
        private static int PR_DISCRETE_VALUES = 0x0E0E;
        private static int PR_RESPONSIBILITY = 0x0E0F;
        private static int PR_SPOOLER_STATUS = 0x0E10;
        private static int PR_TRANSPORT_STATUS = 0x0E11;
        private static int PR_MESSAGE_RECIPIENTS = 0x0E12;
        private static int PR_MESSAGE_ATTACHMENTS = 0x0E13;
        private static int PR_SUBMIT_FLAGS = 0x0E14;
        private static int PR_RECIPIENT_STATUS = 0x0E15;
        private static int PR_TRANSPORT_KEY = 0x0E16;
        private static int PR_MSG_STATUS = 0x0E17;
        private static int PR_MESSAGE_DOWNLOAD_TIME = 0x0E18;
        private static int PR_CREATION_VERSION = 0x0E19;
        private static int PR_MODIFY_VERSION = 0x0E1A;
        private static int PR_HASATTACH = 0x0E1B;
        private static int PR_BODY_CRC = 0x0E1C;
        private static int PR_NORMALIZED_SUBJECT = 0x0E1D;

        /// <summary>
        /// These continue the 0x0E range after PR_NORMALIZED_SUBJECT. No getter uses any value from
        /// here through PR_PROOF_OF_SUBMISSION.
        /// </summary>
        private static int PR_RTF_IN_SYNC = 0x0E1F;
        private static int PR_ATTACH_SIZE = 0x0E20;
        private static int PR_ATTACH_NUM = 0x0E21;
        private static int PR_PREPROCESS = 0x0E22;

        private static int PR_ORIGINATING_MTA_CERTIFICATE = 0x0E25;
        private static int PR_PROOF_OF_SUBMISSION = 0x0E26;

        /// <summary>
        /// Declared in descending order from 0x0FFF to 0x0FF4. Declaration order has no effect on
        /// naming, because each field is read by name and all static initializers finish before any
        /// getter runs.
        /// </summary>
        private static int PR_ENTRYID = 0x0FFF;
        private static int PR_OBJECT_TYPE = 0x0FFE;
        private static int PR_ICON = 0x0FFD;
        private static int PR_MINI_ICON = 0x0FFC;
        private static int PR_STORE_ENTRYID = 0x0FFB;
        private static int PR_STORE_RECORD_KEY = 0x0FFA;
        private static int PR_RECORD_KEY = 0x0FF9;
        private static int PR_MAPPING_SIGNATURE = 0x0FF8;
        private static int PR_ACCESS_LEVEL = 0x0FF7;
        private static int PR_INSTANCE_KEY = 0x0FF6;
        private static int PR_ROW_TYPE = 0x0FF5;
        private static int PR_ACCESS = 0x0FF4;

        /// <summary>
        /// No getter uses this block. Passing PR_DISPLAY_NAME to PrpStrString with
        /// PT_UNICODE_STRING, as the getters above do, would give "__substg1.0_3001001F".
        /// </summary>
        private static int PR_ROWID = 0x3000;
        private static int PR_DISPLAY_NAME = 0x3001;
        private static int PR_ADDRTYPE = 0x3002;
        private static int PR_EMAIL_ADDRESS = 0x3003;
        private static int PR_COMMENT = 0x3004;
        private static int PR_DEPTH = 0x3005;
        private static int PR_PROVIDER_DISPLAY = 0x3006;
        private static int PR_CREATION_TIME = 0x3007;
        private static int PR_LAST_MODIFICATION_TIME = 0x3008;
        private static int PR_RESOURCE_FLAGS = 0x3009;
        private static int PR_PROVIDER_DLL_NAME = 0x300A;
        private static int PR_SEARCH_KEY = 0x300B;
        private static int PR_PROVIDER_UID = 0x300C;
        private static int PR_PROVIDER_ORDINAL = 0x300D;

        /// <summary>
        /// A getter for any ID here needs only a new static property that calls PrpStrString with
        /// T_SUBSTG, the ID and a type constant.
        /// </summary>
        private static int PR_FORM_VERSION = 0x3301;
        private static int PR_FORM_CLSID = 0x3302;
        private static int PR_FORM_CONTACT_NAME = 0x3303;
        private static int PR_FORM_CATEGORY = 0x3304;
        private static int PR_FORM_CATEGORY_SUB = 0x3305;
        private static int PR_FORM_HOST_MAP = 0x3306;
        private static int PR_FORM_HIDDEN = 0x3307;
        private static int PR_FORM_DESIGNER_NAME = 0x3308;
        private static int PR_FORM_DESIGNER_GUID = 0x3309;
        private static int PR_FORM_MESSAGE_BEHAVIOR = 0x330A;

        /// <summary>
        /// The values in this block, up to 0x35E7, still fit in four hex digits, so the suffix
        /// length stays fixed.
        /// </summary>
        private static int PR_DEFAULT_STORE = 0x3400;
        private static int PR_STORE_SUPPORT_MASK = 0x340D;
        private static int PR_STORE_STATE = 0x340E;
        private static int PR_IPM_SUBTREE_SEARCH_KEY = 0x3410;
        private static int PR_IPM_OUTBOX_SEARCH_KEY = 0x3411;
        private static int PR_IPM_WASTEBASKET_SEARCH_KEY = 0x3412;
        private static int PR_IPM_SENTMAIL_SEARCH_KEY = 0x3413;
        private static int PR_MDB_PROVIDER = 0x3414;
        private static int PR_RECEIVE_FOLDER_SETTINGS = 0x3415;
        private static int PR_VALID_FOLDER_MASK = 0x35DF;
        private static int PR_IPM_SUBTREE_ENTRYID = 0x35E0;
        private static int PR_IPM_OUTBOX_ENTRYID = 0x35E2;
        private static int PR_IPM_WASTEBASKET_ENTRYID = 0x35E3;
        private static int PR_IPM_SENTMAIL_ENTRYID = 0x35E4;
        private static int PR_VIEWS_ENTRYID = 0x35E5;
        private static int PR_COMMON_VIEWS_ENTRYID = 0x35E6;
        private static int PR_FINDER_ENTRYID = 0x35E7;

        /// <summary>
        /// No getter uses the container IDs from 0x3600 onward, but each would format as its own
        /// four digits, for example PR_CONTENT_COUNT as "3602".
        /// </summary>
        private static int PR_CONTAINER_FLAGS = 0x3600;
        private static int PR_FOLDER_TYPE = 0x3601;
        private static int PR_CONTENT_COUNT = 0x3602;
        private static int PR_CONTENT_UNREAD = 0x3603;
        private static int PR_CREATE_TEMPLATES = 0x3604;
        private static int PR_DETAILS_TABLE = 0x3605;

        private static int PR_SEARCH = 0x3607;

        private static int PR_SELECTABLE = 0x3609;
        private static int PR_SUBFOLDERS = 0x360A;
        private static int PR_STATUS = 0x360B;
        private static int PR_ANR = 0x360C;
        private static int PR_CONTENTS_SORT_ORDER = 0x360D;
        private static int PR_CONTAINER_HIERARCHY = 0x360E;
        private static int PR_CONTAINER_CONTENTS = 0x360F;
        private static int PR_FOLDER_ASSOCIATED_CONTENTS = 0x3610;
        private static int PR_DEF_CREATE_DL = 0x3611;
        private static int PR_DEF_CREATE_MAILUSER = 0x3612;

        private static int PR_CONTAINER_CLASS = 0x3613;
        private static int PR_CONTAINER_MODIFY_VERSION = 0x3614;
        private static int PR_AB_PROVIDER_ID = 0x3615;
        private static int PR_DEFAULT_VIEW_ENTRYID = 0x3616;
        private static int PR_ASSOC_CONTENT_COUNT = 0x3617;

        /// <summary>
        /// Attachment block. PR_ATTACH_DATA_OBJ, PR_ATTACH_FILENAME, PR_ATTACH_LONG_FILENAME,
        /// PR_ATTACH_MIME_TAG and PR_ATTACH_CONTENT_ID feed the six attachment getters, with
        /// PR_ATTACH_DATA_OBJ used by two of them.
        /// </summary>
        private static int PR_ATTACHMENT_X400_PARAMETERS = 0x3700;
        private static int PR_ATTACH_DATA_OBJ = 0x3701;
        /// <summary>
        /// Holds the same value as PR_ATTACH_DATA_OBJ. PrpStrString sees only the number, so the
        /// two fields are interchangeable, and the type constant alone decides between the object
        /// name and the binary name.
        /// </summary>
        private static int PR_ATTACH_DATA_BIN = 0x3701;
        private static int PR_ATTACH_ENCODING = 0x3702;
        private static int PR_ATTACH_EXTENSION = 0x3703;
        private static int PR_ATTACH_FILENAME = 0x3704;
        private static int PR_ATTACH_METHOD = 0x3705;

        private static int PR_ATTACH_LONG_FILENAME = 0x3707;
        private static int PR_ATTACH_PATHNAME  = 0x3708;
        private static int PR_ATTACH_RENDERING = 0x3709;
        private static int PR_ATTACH_TAG = 0x370A;
        private static int PR_RENDERING_POSITION = 0x370B;
        private static int PR_ATTACH_TRANSPORT_NAME = 0x370C;
        private static int PR_ATTACH_LONG_PATHNAME = 0x370D;
        private static int PR_ATTACH_MIME_TAG = 0x370E;
        private static int PR_ATTACH_ADDITIONAL_INFO = 0x370F;
        private static int PR_ATTACH_CONTENT_ID = 0x3712;

        private static int PR_DISPLAY_TYPE = 0x3900;

        private static int PR_TEMPLATEID = 0x3902;
        private static int PR_PRIMARY_CAPABILITY = 0x3904;

        /// <summary>
        /// Contact and address IDs from 0x39FF to 0x3A64. None of them takes part in a getter's
        /// name, and each would format as its own four digits, for example PR_SURNAME 0x3A11 as
        /// "3A11".
        /// </summary>
        private static int PR_7BIT_DISPLAY_NAME = 0x39FF;
        private static int PR_ACCOUNT = 0x3A00;
        private static int PR_ALTERNATE_RECIPIENT = 0x3A01;
        private static int PR_CALLBACK_TELEPHONE_NUMBER = 0x3A02;
        private static int PR_CONVERSION_PROHIBITED = 0x3A03;

        private static int PR_DISCLOSE_RECIPIENTS = 0x3A04;
        private static int PR_GENERATION = 0x3A05;
        private static int PR_GIVEN_NAME = 0x3A06;
        private static int PR_GOVERNMENT_ID_NUMBER = 0x3A07;
        private static int PR_BUSINESS_TELEPHONE_NUMBER = 0x3A08;
        private static int PR_HOME_TELEPHONE_NUMBER = 0x3A09;
        private static int PR_INITIALS = 0x3A0A;
        private static int PR_KEYWORD = 0x3A0B;
        private static int PR_LANGUAGE = 0x3A0C;
        private static int PR_LOCATION = 0x3A0D;
        private static int PR_MAIL_PERMISSION = 0x3A0E;
        private static int PR_MHS_COMMON_NAME = 0x3A0F;
        private static int PR_ORGANIZATIONAL_ID_NUMBER = 0x3A10;
        private static int PR_SURNAME = 0x3A11;
        private static int PR_ORIGINAL_ENTRYID = 0x3A12;
        private static int PR_ORIGINAL_DISPLAY_NAME = 0x3A13;
        private static int PR_ORIGINAL_SEARCH_KEY = 0x3A14;
        private static int PR_POSTAL_ADDRESS = 0x3A15;
        private static int PR_COMPANY_NAME = 0x3A16;
        private static int PR_TITLE = 0x3A17;
        private static int PR_DEPARTMENT_NAME = 0x3A18;
        private static int PR_OFFICE_LOCATION = 0x3A19;
        private static int PR_PRIMARY_TELEPHONE_NUMBER = 0x3A1A;
        private static int PR_BUSINESS2_TELEPHONE_NUMBER = 0x3A1B;
        private static int PR_MOBILE_TELEPHONE_NUMBER = 0x3A1C;
        private static int PR_RADIO_TELEPHONE_NUMBER = 0x3A1D;
        private static int PR_CAR_TELEPHONE_NUMBER = 0x3A1E;
        private static int PR_OTHER_TELEPHONE_NUMBER = 0x3A1F;
        private static int PR_TRANSMITABLE_DISPLAY_NAME = 0x3A20;
        private static int PR_PAGER_TELEPHONE_NUMBER = 0x3A21;
        private static int PR_USER_CERTIFICATE = 0x3A22;
        private static int PR_PRIMARY_FAX_NUMBER = 0x3A23;
        private static int PR_BUSINESS_FAX_NUMBER = 0x3A24;
        private static int PR_HOME_FAX_NUMBER = 0x3A25;
        private static int PR_COUNTRY = 0x3A26;
        private static int PR_LOCALITY = 0x3A27;
        private static int PR_STATE_OR_PROVINCE = 0x3A28;
        private static int PR_STREET_ADDRESS = 0x3A29;
        private static int PR_POSTAL_CODE = 0x3A2A;
        private static int PR_POST_OFFICE_BOX = 0x3A2B;
        private static int PR_TELEX_NUMBER = 0x3A2C;
        private static int PR_ISDN_NUMBER = 0x3A2D;
        private static int PR_ASSISTANT_TELEPHONE_NUMBER = 0x3A2E;
        private static int PR_HOME2_TELEPHONE_NUMBER = 0x3A2F;
        private static int PR_ASSISTANT = 0x3A30;

        private static int PR_SEND_RICH_INFO = 0x3A40;

        private static int PR_WEDDING_ANNIVERSARY = 0x3A41;
        private static int PR_BIRTHDAY = 0x3A42;
        private static int PR_HOBBIES = 0x3A43;
        private static int PR_MIDDLE_NAME = 0x3A44;
        private static int PR_DISPLAY_NAME_PREFIX = 0x3A45;
        private static int PR_PROFESSION = 0x3A46;
        private static int PR_PREFERRED_BY_NAME = 0x3A47;
        private static int PR_SPOUSE_NAME = 0x3A48;

        private static int PR_COMPUTER_NETWORK_NAME = 0x3A49;

        private static int PR_CUSTOMER_ID = 0x3A4A;
        private static int PR_TTYTDD_PHONE_NUMBER = 0x3A4B;

        private static int PR_FTP_SITE = 0x3A4C;
        private static int PR_GENDER = 0x3A4D;
        private static int PR_MANAGER_NAME = 0x3A4E;
        private static int PR_NICKNAME = 0x3A4F;
        private static int PR_PERSONAL_HOME_PAGE = 0x3A50;
        private static int PR_BUSINESS_HOME_PAGE = 0x3A51;
        private static int PR_CONTACT_VERSION = 0x3A52;
        private static int PR_CONTACT_ENTRYIDS = 0x3A53;
        private static int PR_CONTACT_ADDRTYPES = 0x3A54;
        private static int PR_CONTACT_DEFAULT_ADDRESS_INDEX = 0x3A55;
        private static int PR_CONTACT_EMAIL_ADDRESSES = 0x3A56;
        private static int PR_COMPANY_MAIN_PHONE_NUMBER = 0x3A57;
        private static int PR_CHILDRENS_NAMES = 0x3A58;
        private static int PR_HOME_ADDRESS_CITY = 0x3A59;
        private static int PR_HOME_ADDRESS_COUNTRY = 0x3A5A;
        private static int PR_HOME_ADDRESS_POSTAL_CODE = 0x3A5B;
        private static int PR_HOME_ADDRESS_STATE_OR_PROVINCE = 0x3A5C;
        private static int PR_HOME_ADDRESS_STREET = 0x3A5D;
        private static int PR_HOME_ADDRESS_POST_OFFICE_BOX = 0x3A5E;
        private static int PR_OTHER_ADDRESS_CITY = 0x3A5F;
        private static int PR_OTHER_ADDRESS_COUNTRY = 0x3A60;
        private static int PR_OTHER_ADDRESS_POSTAL_CODE = 0x3A61;
        private static int PR_OTHER_ADDRESS_STATE_OR_PROVINCE = 0x3A62;
        private static int PR_OTHER_ADDRESS_STREET = 0x3A63;
        private static int PR_OTHER_ADDRESS_POST_OFFICE_BOX = 0x3A64;

        /// <summary>
        /// Like every ID in this class, these values belong in the first four suffix digits, while
        /// the last four come from the PT_ constants.
        /// </summary>
        private static int PR_STORE_PROVIDERS = 0x3D00;
        private static int PR_AB_PROVIDERS = 0x3D01;
        private static int PR_TRANSPORT_PROVIDERS = 0x3D02;

        private static int PR_DEFAULT_PROFILE = 0x3D04;
        private static int PR_AB_SEARCH_PATH = 0x3D05;
        private static int PR_AB_DEFAULT_DIR = 0x3D06;
        private static int PR_AB_DEFAULT_PAB = 0x3D07;
        private static int PR_FILTERING_HOOKS = 0x3D08;
        private static int PR_SERVICE_NAME = 0x3D09;
        private static int PR_SERVICE_DLL_NAME = 0x3D0A;
        private static int PR_SERVICE_ENTRY_NAME = 0x3D0B;
        private static int PR_SERVICE_UID = 0x3D0C;
        private static int PR_SERVICE_EXTRA_UIDS = 0x3D0D;
        private static int PR_SERVICES = 0x3D0E;
        private static int PR_SERVICE_SUPPORT_FILES = 0x3D0F;
        private static int PR_SERVICE_DELETE_FILES = 0x3D10;
        private static int PR_AB_SEARCH_PATH_UPDATE = 0x3D11;
        private static int PR_PROFILE_NAME = 0x3D12;

        private static int PR_IDENTITY_DISPLAY = 0x3E00;
        private static int PR_IDENTITY_ENTRYID = 0x3E01;
        private static int PR_RESOURCE_METHODS = 0x3E02;
        private static int PR_RESOURCE_TYPE = 0x3E03;
        private static int PR_STATUS_CODE = 0x3E04;
        private static int PR_IDENTITY_SEARCH_KEY = 0x3E05;
        private static int PR_OWN_STORE_ENTRYID = 0x3E06;
        private static int PR_RESOURCE_PATH = 0x3E07;
        private static int PR_STATUS_STRING = 0x3E08;
        private static int PR_X400_DEFERRED_DELIVERY_CANCEL = 0x3E09;
        private static int PR_HEADER_FOLDER_ENTRYID = 0x3E0A;
        private static int PR_REMOTE_PROGRESS = 0x3E0B;
        private static int PR_REMOTE_PROGRESS_TEXT = 0x3E0C;
        private static int PR_REMOTE_VALIDATE_OK = 0x3E0D;

        /// <summary>
        /// No getter uses these IDs, and the largest of them, 0x3F08, still formats as exactly four
        /// digits.
        /// </summary>
        private static int PR_CONTROL_FLAGS = 0x3F00;
        private static int PR_CONTROL_STRUCTURE = 0x3F01;
        private static int PR_CONTROL_TYPE = 0x3F02;
        private static int PR_DELTAX = 0x3F03;
        private static int PR_DELTAY = 0x3F04;
        private static int PR_XPOS = 0x3F05;
        private static int PR_YPOS = 0x3F06;
        private static int PR_CONTROL_ID = 0x3F07;
        private static int PR_INITIAL_DETAILS_PANE = 0x3F08;

        /// <summary>
        /// These two values, 0x67F0 and 0x67FF, are the largest in the class. Both still lie within
        /// 0 to 0xFFFF, so the four-digit formatting rule holds for them too.
        /// </summary>
        private static int PROP_ID_SECURE_MIN = 0x67F0;
        private static int PROP_ID_SECURE_MAX = 0x67FF;
    }
}
