using System;
using System.ComponentModel;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// Class which manages a range of dates in a <see cref="UltraCalendarInfo"/> object.
	/// </summary>
	/// <remarks>
	/// <p class="body">
	/// Supports inclusion or exclusion of individual dates within the range.  Also supports iteration 
	/// over the included dates to provide enumeration over the selected dates.
	/// </p>
	/// </remarks>
	public class DateRange : SubObjectBase
	{
		#region Private members

		private UltraCalendarInfo	owningCalendarInfo	= null;
		private Day					firstDay			= null;
		private Day					lastDay				= null;
		private DateTime			startDate			= DateTime.MinValue;
		/// <summary>
		/// Both fields are overwritten by Reset in the constructor. These initial values never
		/// survive construction.
		/// </summary>
		private DateTime			endDate				= DateTime.MaxValue;
		private DaysCollection		days				= null;

		#endregion // Private members

		#region Constructor

		internal DateRange(UltraCalendarInfo owningCalendarInfo, DateTime startDate, DateTime endDate)
		{
			// A range must belong to a calendar, because FirstDay, LastDay and Days all fetch Day
			// objects from it.
			if (null == owningCalendarInfo)
				throw new ArgumentNullException(SR.GetString("LE_ArgumentNullException_7"));

			this.owningCalendarInfo = owningCalendarInfo;
		
			this.Reset(startDate, endDate);
		}

		#endregion // Constructor

		#region Public Methods

		#region FirstDay

		/// <summary>
		/// Returns the first day in the date range.
		/// </summary>
		public Day FirstDay
		{
			get
			{
				// The Day is fetched on first read and cached until Reset clears it.
				if (null == this.firstDay)
					this.firstDay = this.owningCalendarInfo.GetDay(this.startDate, true);

				return this.firstDay;
			}
		}

		#endregion // FirstDay

		#region LastDay

		/// <summary>
		/// Returns the last day in the date range
		/// </summary>
		public Day LastDay
		{
			get
			{
				if (null == this.lastDay)
					this.lastDay = this.owningCalendarInfo.GetDay(this.endDate, true);

				return this.lastDay;
			}
		}

		#endregion // LastDay

		#region EndDate

		/// <summary>
		/// Returns the inclusive end of the DateRange.
		/// </summary>
		public DateTime EndDate
		{
			get
			{
				return this.endDate;
			}
		}

		#endregion // EndDate

		#region StartDate

		/// <summary>
		/// Returns the inclusive beginning of the DateRange.
		/// </summary>
		public DateTime StartDate
		{
			get
			{
				return this.startDate;
			}
		}

		#endregion // StartDate

		#region Reset

		internal void Reset(DateTime startDate, DateTime endDate)
		{
			// Arguments given in either order produce the same range. Times are stripped after the
			// comparison. For example, Jan 5 10:00 and Jan 3 09:00 give Jan 3 through Jan 5, and
			// equal dates give a one-day range.
			if (startDate < endDate)
			{
				this.startDate		= UltraCalendarInfo.RemoveTime(startDate);
				this.endDate		= UltraCalendarInfo.RemoveTime(endDate);
			}
			else
			{
				this.endDate		= UltraCalendarInfo.RemoveTime(startDate);
				this.startDate		= UltraCalendarInfo.RemoveTime(endDate);
			}			
		 
			// The cached days were built for the old bounds, so they are dropped and rebuilt on
			// the next read.
			this.firstDay		= null;
			this.lastDay		= null;
			this.days			= null;
		}

		#endregion // Reset

		#region Days

		/// <summary>
		/// Returns a list of the selectable days included in the range.
		/// </summary>
		public DaysCollection Days
		{
			get
			{
				if (null == this.days)
				{
					this.days = new DaysCollection(this.CalendarInfo);

					// Both ends are included. Dates the calendar reports as not selectable are
					// skipped, so the collection can have fewer entries than the range has days.
					for (DateTime date = this.startDate; date <= this.endDate; date = date.AddDays(1))
					{			
						if (this.CalendarInfo.IsDateSelectable(date))
							this.days.Add(this.CalendarInfo.GetDay(date, true));
					}

					// This notification is raised only when the collection is rebuilt, that is, on
					// the first read after Reset or ClearDaysCollection.
					this.NotifyPropChange(PropertyIds.SelectedDays);
				}

				return this.days;
			}
		}

		#endregion // Days

		#endregion // Public Methods

		#region Internal Methods

		#region IsDateInRange

		internal bool IsDateInRange(DateTime date)
		{
			DateTime dt = UltraCalendarInfo.RemoveTime(date);
			// The time of day is ignored and both bounds are included, so any time on the end date
			// is inside the range.
			if (dt >= this.startDate && dt <= this.endDate)
				return true;

			return false;
		}

		#endregion // IsDateInRange

		#endregion // Internal Methods

		#region CalendarInfo

		/// <summary>
		/// Returns the <see cref="UltraCalendarInfo"/> object which owns this object.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[Browsable(false)]
		public UltraCalendarInfo CalendarInfo
		{
			get { return this.owningCalendarInfo; }
		}
		#endregion // CalendarInfo

		#region ClearDaysCollection

		internal void ClearDaysCollection()
		{
			// Forces Days to be rebuilt on its next read, which re-evaluates which dates are
			// selectable.
			this.days = null;
		}

		#endregion // ClearDaysCollection
	}
}
