using System;
using System.Collections;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// The selected <see cref="DateRange"/> objects of an <see cref="UltraCalendarInfo"/>.
	/// </summary>
	public class SelectedDateRanges : SubObjectBase, IEnumerable
	{
		private UltraCalendarInfo	calendarInfo;
		private ArrayList			ranges			= new ArrayList();

		internal SelectedDateRanges(UltraCalendarInfo calendarInfo)
		{
			this.calendarInfo = calendarInfo;
		}

		/// <summary>
		/// Selects the dates from <paramref name="startDate"/> to <paramref name="endDate"/> and returns the new range.
		/// </summary>
		public DateRange Add(DateTime startDate, DateTime endDate)
		{
			DateRange range = new DateRange(this.calendarInfo, startDate, endDate);
			this.ranges.Add(range);
			return range;
		}

		/// <summary>
		/// Returns the number of ranges.
		/// </summary>
		public int Count
		{
			get { return this.ranges.Count; }
		}

		/// <summary>
		/// Returns the range at <paramref name="index"/>.
		/// </summary>
		public DateRange this[int index]
		{
			get { return (DateRange)this.ranges[index]; }
		}

		/// <summary>
		/// Returns an enumerator over the ranges.
		/// </summary>
		public IEnumerator GetEnumerator()
		{
			return this.ranges.GetEnumerator();
		}
	}
}
