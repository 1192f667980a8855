using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing.Design;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// Non-visual component which holds the appointments, owners, notes and selected dates of a schedule.
	/// </summary>
	public class UltraCalendarInfo : Component
	{
		#region Private members

		internal static readonly TimeSpan defaultLogicalDayDuration = TimeSpan.FromHours(24);

		private AppointmentsCollection	appointments;
		private OwnersCollection		owners;
		private NotesCollection			notes;
		private SelectedDateRanges		selectedDateRanges;
		private AppointmentsDataBinding	dataBindingsForAppointments;
		private OwnersDataBinding		dataBindingsForOwners;
		private Hashtable				days				= new Hashtable();
		private DateTime				minDate				= DateTime.MinValue;
		private DateTime				maxDate				= DateTime.MaxValue.Date;
		private TimeSpan				logicalDayDuration	= defaultLogicalDayDuration;

		#endregion // Private members

		#region Constructor

		/// <summary>
		/// Creates the component with empty collections.
		/// </summary>
		public UltraCalendarInfo()
		{
			this.appointments = new AppointmentsCollection();
			this.owners = new OwnersCollection();
			this.notes = new NotesCollection(this);
			this.selectedDateRanges = new SelectedDateRanges(this);
			this.dataBindingsForAppointments = new AppointmentsDataBinding(this);
			this.dataBindingsForOwners = new OwnersDataBinding(this);
		}

		#endregion // Constructor

		#region Collections

		/// <summary>
		/// Returns the appointments.
		/// </summary>
		[Browsable(false)]
		public AppointmentsCollection Appointments
		{
			get { return this.appointments; }
		}

		/// <summary>
		/// Returns the owners.
		/// </summary>
		[Browsable(false)]
		public OwnersCollection Owners
		{
			get { return this.owners; }
		}

		/// <summary>
		/// Returns the notes.
		/// </summary>
		[Browsable(false)]
		public NotesCollection Notes
		{
			get { return this.notes; }
		}

		/// <summary>
		/// Returns the selected date ranges.
		/// </summary>
		[Browsable(false)]
		public SelectedDateRanges SelectedDateRanges
		{
			get { return this.selectedDateRanges; }
		}

		#endregion // Collections

		#region DataBindings

		/// <summary>
		/// Returns the object which binds the appointments to a data source.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public AppointmentsDataBinding DataBindingsForAppointments
		{
			get { return this.dataBindingsForAppointments; }
		}

		/// <summary>
		/// Returns the object which binds the owners to a data source.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public OwnersDataBinding DataBindingsForOwners
		{
			get { return this.dataBindingsForOwners; }
		}

		#endregion // DataBindings

		#region LogicalDayDuration

		/// <summary>
		/// Gets or sets the duration of a logical day.
		/// </summary>
		[Editor(typeof(LogicalDayDurationTypeEditor), typeof(UITypeEditor))]
		public TimeSpan LogicalDayDuration
		{
			get { return this.logicalDayDuration; }
			set { this.logicalDayDuration = value; }
		}

		#endregion // LogicalDayDuration

		#region MinDate, MaxDate

		/// <summary>
		/// Gets or sets the first selectable date.
		/// </summary>
		public DateTime MinDate
		{
			get { return this.minDate; }
			set
			{
				this.minDate = RemoveTime(value);
				this.ClearSelectedDays();
			}
		}

		/// <summary>
		/// Gets or sets the last selectable date.
		/// </summary>
		public DateTime MaxDate
		{
			get { return this.maxDate; }
			set
			{
				this.maxDate = RemoveTime(value);
				this.ClearSelectedDays();
			}
		}

		private void ClearSelectedDays()
		{
			foreach (DateRange range in this.selectedDateRanges)
				range.ClearDaysCollection();
		}

		/// <summary>
		/// Returns whether the date lies between <see cref="MinDate"/> and <see cref="MaxDate"/>.
		/// </summary>
		public bool IsDateSelectable(DateTime date)
		{
			date = RemoveTime(date);
			return date >= this.minDate && date <= this.maxDate;
		}

		#endregion // MinDate, MaxDate

		#region GetDay

		/// <summary>
		/// Returns the <see cref="Day"/> of the date, or null when it doesn't exist yet and <paramref name="create"/> is false.
		/// </summary>
		public Day GetDay(DateTime date, bool create)
		{
			date = RemoveTime(date);
			Day day = (Day)this.days[date];

			if (day == null && create)
			{
				day = new Day(this, date);
				this.days[date] = day;
			}

			return day;
		}

		#endregion // GetDay

		#region RemoveTime

		/// <summary>
		/// Returns the date part of <paramref name="date"/>.
		/// </summary>
		public static DateTime RemoveTime(DateTime date)
		{
			return date.Date;
		}

		#endregion // RemoveTime
	}
}
