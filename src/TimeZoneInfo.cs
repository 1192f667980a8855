using System;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// A time zone and its UTC offset, as listed by the <see cref="TimeZoneUtcOffsetTypeEditor"/>.
	/// </summary>
	public class TimeZoneInfo
	{
		private string		id;
		private TimeSpan	utcOffset;

		internal TimeZoneInfo(System.TimeZoneInfo timeZone)
		{
			this.id = timeZone.Id;
			this.utcOffset = timeZone.BaseUtcOffset.Negate();
		}

		/// <summary>
		/// Returns the offset as a bias: UTC = local time + UtcOffset.
		/// </summary>
		public TimeSpan UtcOffset
		{
			get { return this.utcOffset; }
		}

		/// <summary>
		/// Returns the offset as the <see cref="TimeZoneUtcOffsetTypeConverter"/> writes it, then the zone's id.
		/// </summary>
		public override string ToString()
		{
			return new TimeZoneUtcOffsetTypeConverter().ConvertToString(this.utcOffset) + " " + this.id;
		}
	}
}
