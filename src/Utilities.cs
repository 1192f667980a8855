using System;
using System.Collections;

namespace Infragistics.Win.UltraWinSchedule
{
	internal sealed class Utilities
	{
		private Utilities()
		{
		}

		/// <summary>
		/// Returns a <see cref="TimeZoneInfo"/> for each time zone of the system.
		/// </summary>
		internal static ArrayList GetTimeZones()
		{
			ArrayList timeZones = new ArrayList();

			foreach (System.TimeZoneInfo timeZone in System.TimeZoneInfo.GetSystemTimeZones())
				timeZones.Add(new TimeZoneInfo(timeZone));

			return timeZones;
		}
	}
}
