namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// Units of an appointment's reminder interval.
	/// </summary>
	public enum ReminderUnits
	{
		/// <summary>The interval is in minutes.</summary>
		Minutes,

		/// <summary>The interval is in hours.</summary>
		Hours,

		/// <summary>The interval is in days.</summary>
		Days
	}
}
