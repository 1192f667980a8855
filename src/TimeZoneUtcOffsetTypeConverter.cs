/*
 * Converts TimeSpan UTC offsets for the designer. Conversion to an InstanceDescriptor lets code
 * serialization rebuild the value through the TimeSpan(long ticks) constructor. Conversion to
 * string gives a short "(GMT…)" label for display. Any other conversion is passed to the base
 * TypeConverter.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.ComponentModel.Design.Serialization;
using System.Reflection;
using System.Text;

using Infragistics.Shared;

namespace Infragistics.Win.UltraWinSchedule
{
    public sealed class TimeZoneUtcOffsetTypeConverter : TypeConverter
	{
		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
		{
			// Returns true if this object supports type-specific
			// conversion, false if not.

			if (destinationType == typeof(InstanceDescriptor))
				return true;

			return base.CanConvertTo(context, destinationType);
		}

		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
		{
			// Converts a type to another type.

			if (destinationType == null)
				throw new ArgumentNullException(SR.GetString( "LE_V2_Exception_0" )); // "destinationType"

			// ***************************************************************
			// Convert from object to an InstanceDescriptor for serialization.
			// ***************************************************************
			if (destinationType == typeof(InstanceDescriptor) && value is TimeSpan ) 
			{
				// Passing true marks the descriptor complete, so the ticks argument alone
				// recreates the value; if the constructor lookup returns null, conversion falls
				// through to the string and base cases.
				ConstructorInfo ci = typeof(TimeSpan).GetConstructor(new Type[] { typeof(long) } );

				if ( ci != null )
					return new InstanceDescriptor(ci, new object[] { ((TimeSpan)value).Ticks }, true );
			}

			// ********************************************************
			// Convert to the string version of the object for display.
			// ********************************************************
			if ((destinationType == typeof(string)) && value is TimeSpan)
			{
				TimeSpan ts = (TimeSpan)value;

				// A zero offset shows as "(GMT)" with no sign or digits.
				if (ts == TimeSpan.Zero)
					return "(GMT)";

				// Only the Hours and Minutes components are used, so any Days part is dropped;
				// both components share the TimeSpan's sign, so checking either for a negative
				// value gives the same result.
				int hours = ts.Hours;
				int minutes = ts.Minutes;
				string sign = ( minutes < 0 || hours < 0 ) ? "(GMT+" : "(GMT-";

				// Magnitudes are printed as two digits each, e.g. 5 h 30 min becomes "05:30"
				// inside the parentheses.
				minutes = Math.Abs( minutes );
				hours = Math.Abs( hours );

				StringBuilder  sb = new StringBuilder(32);
				sb.Append(sign);
				sb.Append(hours.ToString("00"));
				sb.Append(":");
				sb.Append(minutes.ToString("00"));
				sb.Append(")");

				return sb.ToString();

			}

			return base.ConvertTo(context, culture, value, destinationType);
		}
	}
}
