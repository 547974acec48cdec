using System;
using System.ComponentModel;
using System.Globalization;

namespace Dorneno.SydaFen
{
	/// <summary>
	/// Base of the converters of web part properties that are edited as a choice of texts: the
	/// personalization editor shows the standard values as a read-only dropdown, and the chosen
	/// text comes back as a string.
	/// </summary>
	public class DornenoStringPropertyConverter : TypeConverter
	{
		public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
		{
			return true;
		}

		public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
		{
			return true;
		}

		public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
		{
			return sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);
		}

		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
		{
			return destinationType == typeof(string) || base.CanConvertTo(context, destinationType);
		}
	}
}
