using System;
using System.Collections;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// A list of <see cref="Day"/> objects.
	/// </summary>
	public class DaysCollection : SubObjectBase, IEnumerable
	{
		private ArrayList days = new ArrayList();

		internal DaysCollection(UltraCalendarInfo calendarInfo)
		{
		}

		internal void Add(Day day)
		{
			this.days.Add(day);
		}

		/// <summary>
		/// Returns the number of days.
		/// </summary>
		public int Count
		{
			get { return this.days.Count; }
		}

		/// <summary>
		/// Returns the day at <paramref name="index"/>.
		/// </summary>
		public Day this[int index]
		{
			get { return (Day)this.days[index]; }
		}

		/// <summary>
		/// Returns an enumerator over the days.
		/// </summary>
		public IEnumerator GetEnumerator()
		{
			return this.days.GetEnumerator();
		}
	}
}
