/*
 * Holds a field's name, title, format and filter name plus two length limits in public, writable
 * fields, each filled by a constructor that copies its arguments straight across.
 */
namespace Dorneno.QuanoBex
{
    public class FieldInfo
    {
        public string FieldName;
        public string Format;
        public string FilterName;
        public int MaxLength;
        public int MaxDisplayLength;
        public string FieldTitle;

        /// <summary>
        /// Chains to the six-argument constructor, so MaxLength and MaxDisplayLength are both -1
        /// when this overload is used.
        /// </summary>
        public FieldInfo(string sFieldName, string sFieldTitle, string sFormat, string sFilterName)
            : this(sFieldName, sFieldTitle, sFormat, sFilterName, -1, -1)
        {
        }

        public FieldInfo(string sFieldName, string sFieldTitle, string sFormat, string sFilterName, int iMaxLength, int iMaxDisplayLength)
        {
            FieldName = sFieldName;
            FieldTitle = sFieldTitle;
            Format = sFormat;
            FilterName = sFilterName;
            MaxLength = iMaxLength;
            MaxDisplayLength = iMaxDisplayLength;
        }
    }
}
