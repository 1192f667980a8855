using System;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// One date of an <see cref="UltraCalendarInfo"/>.
	/// </summary>
	public class Day : SubObjectBase
	{
		private UltraCalendarInfo	calendarInfo;
		private DateTime			date;

		internal Day(UltraCalendarInfo calendarInfo, DateTime date)
		{
			this.calendarInfo = calendarInfo;
			this.date = date;
		}

		/// <summary>
		/// Returns the date.
		/// </summary>
		public DateTime Date
		{
			get { return this.date; }
		}

		/// <summary>
		/// Returns whether the date lies in one of the selected date ranges.
		/// </summary>
		public bool Selected
		{
			get
			{
				foreach (DateRange range in this.calendarInfo.SelectedDateRanges)
				{
					if (range.IsDateInRange(this.date))
						return true;
				}

				return false;
			}
		}
	}
}
