// Stand-in for the maker's shared assembly (Infragistics.Win): converts the DateTimeFormatInfo of a
// culture to and from the culture's name, so that a property grid can show and set it.
using System;
using System.ComponentModel;
using System.Globalization;

namespace Infragistics.Win
{
	/// <summary>
	/// Converts a DateTimeFormatInfo to and from the name of its culture; empty text is null.
	/// </summary>
	public class FormatProviderTypeConverter : TypeConverter
	{
		/// <summary>
		/// Returns true for a string.
		/// </summary>
		public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
		{
			return sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);
		}

		/// <summary>
		/// Returns the DateTimeFormatInfo of the culture named by the text, or null for empty text.
		/// </summary>
		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
		{
			string name = value as string;

			if (name == null)
				return base.ConvertFrom(context, culture, value);

			if (name.Trim().Length == 0)
				return null;

			return CultureInfo.GetCultureInfo(name.Trim()).DateTimeFormat;
		}

		/// <summary>
		/// Returns the name of the culture whose DateTimeFormatInfo the value is.
		/// </summary>
		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
		{
			if (destinationType == typeof(string) && value is DateTimeFormatInfo)
			{
				foreach (CultureInfo ci in CultureInfo.GetCultures(CultureTypes.AllCultures))
				{
					if (CultureInfo.GetCultureInfo(ci.Name).DateTimeFormat == value)
						return ci.Name;
				}
			}

			return base.ConvertTo(context, culture, value, destinationType);
		}
	}
}
