// Stand-in for the ASN.1 runtime of the CSTA phase 3 library, which is not served here: the values
// that cross the PBX link are the stand-in's own tab-separated lines (see Devices.cs), carried in
// these buffer and open types in place of BER encodings.
using System;
using System.Text;

namespace Com.Objsys.Asn1.Runtime
{
    public abstract class Asn1Type
    {
        /// <summary>Reads the value from the buffer; types that carry no value read nothing.</summary>
        public virtual void Decode(Asn1BerDecodeBuffer buffer)
        {
        }
    }

    public class Asn1BerDecodeBuffer
    {
        public Asn1BerDecodeBuffer(byte[] data)
        {
            Data = data ?? new byte[0];
        }

        internal byte[] Data { get; }

        internal string Text => Encoding.UTF8.GetString(Data);

        internal string[] Fields => Text.Split('\t');
    }

    public class Asn1Exception : Exception
    {
        public Asn1Exception(string message) : base(message)
        {
        }
    }

    /// <summary>Declared because callers catch it; the stand-in checks no licence and never throws it.</summary>
    public class LicenseException : Exception
    {
        public LicenseException(string message) : base(message)
        {
        }
    }

    public class Asn1Integer : Asn1Type
    {
        public long mValue;

        public Asn1Integer(long value)
        {
            mValue = value;
        }

        public override string ToString() => mValue.ToString();
    }

    public class Asn1OpenType : Asn1Type
    {
        public byte[] mValue;

        public Asn1OpenType(byte[] value)
        {
            mValue = value;
        }
    }

    /// <summary>A CHOICE: the chosen alternative's number and element.</summary>
    public abstract class Asn1Choice : Asn1Type
    {
        public int ChoiceID { get; protected set; }

        protected object Element;

        public virtual Asn1Type GetElement() => Element as Asn1Type;

        protected void SetElement(int choiceId, object element)
        {
            ChoiceID = choiceId;
            Element = element;
        }
    }
}
