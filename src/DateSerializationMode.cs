namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// How dates are stored in a data source.
	/// </summary>
	public enum DateSerializationMode
	{
		/// <summary>Dates are stored in universal time.</summary>
		SerializeDatesAsUniversalTime,

		/// <summary>Dates are stored in local time.</summary>
		SerializeDatesAsLocalTime
	}
}
