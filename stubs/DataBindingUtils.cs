// Stand-in for the maker's shared assembly (Infragistics.Win.Design): the helpers that the data bindings
// use to clean up a member name and to convert a value between the data source's type and the property's.
using System;
using System.ComponentModel;
using System.Globalization;

namespace Infragistics.Win.Design
{
	/// <summary>
	/// Helpers for data binding.
	/// </summary>
	public class DataBindingUtils
	{
		/// <summary>
		/// Returns the field name of a data member: the text after its last '.', or null when it is empty.
		/// </summary>
		public static string StripMember(string name)
		{
			if (name == null || name.Trim().Length == 0)
				return null;

			return name.Substring(name.LastIndexOf('.') + 1).Trim();
		}

		/// <summary>
		/// Converts <paramref name="source"/> to <paramref name="destinationType"/>; returns null when it is null or can't be converted.
		/// </summary>
		/// <param name="source">The value to convert.</param>
		/// <param name="destinationType">The type to convert to.</param>
		/// <param name="culture">The culture used when <paramref name="formatInfo"/> is null.</param>
		/// <param name="formatString">The format of a date in a string, or null.</param>
		/// <param name="formatInfo">The format provider of a date in a string, or null.</param>
		/// <param name="shouldSerialize">True when the value had to be converted from another type.</param>
		public static object DataBindConvert(object source, Type destinationType, CultureInfo culture, string formatString, IFormatProvider formatInfo, out bool shouldSerialize)
		{
			shouldSerialize = false;

			if (source == null || source is DBNull)
				return null;

			if (destinationType.IsInstanceOfType(source))
				return source;

			shouldSerialize = true;
			IFormatProvider provider = formatInfo != null ? formatInfo : culture;

			try
			{
				if (source is string && destinationType == typeof(DateTime))
				{
					if (formatString != null)
						return DateTime.ParseExact((string)source, formatString, provider);

					return DateTime.Parse((string)source, provider);
				}

				if (source is IFormattable && destinationType == typeof(string))
					return ((IFormattable)source).ToString(formatString, provider);

				TypeConverter converter = TypeDescriptor.GetConverter(destinationType);

				if (converter.CanConvertFrom(source.GetType()))
					return converter.ConvertFrom(null, culture, source);

				return Convert.ChangeType(source, destinationType, culture);
			}
			catch (Exception)
			{
				return null;
			}
		}
	}
}
