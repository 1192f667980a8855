using System;
using System.ComponentModel;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinSchedule
{
	#region Appointment

	/// <summary>
	/// An appointment, created by the <see cref="AppointmentsDataBinding"/> for one row of its data source.
	/// </summary>
	public class Appointment : SubObjectBase, IDataBoundItem
	{
		#region Private members

		private static Type[] propertyTypes = new Type[]
		{
			typeof(DateTime), typeof(DateTime), typeof(string), typeof(string), typeof(bool), typeof(bool), typeof(int), typeof(ReminderUnits), typeof(string), typeof(object), typeof(object), typeof(Guid), typeof(DateTime)
		};

		private UltraCalendarInfo	calendarInfo	= null;
		private object				listObject		= null;
		private object[]			values			= new object[propertyTypes.Length];
		private Owner				owner			= null;

		#endregion // Private members

		#region Constructor

		internal Appointment(UltraCalendarInfo calendarInfo, int listIndex, object listObject)
		{
			this.calendarInfo = calendarInfo;
			this.listObject = listObject;
		}

		#endregion // Constructor

		#region Properties

		/// <summary>
		/// Gets or sets the start of the appointment.
		/// </summary>
		public DateTime StartDateTime
		{
			get { return this.GetValue<DateTime>(AppointmentsDataBindingPropertyId.StartDateTimeMember); }
			set { this.SetValue(AppointmentsDataBindingPropertyId.StartDateTimeMember, value); }
		}

		/// <summary>
		/// Gets or sets the end of the appointment.
		/// </summary>
		public DateTime EndDateTime
		{
			get { return this.GetValue<DateTime>(AppointmentsDataBindingPropertyId.EndDateTimeMember); }
			set { this.SetValue(AppointmentsDataBindingPropertyId.EndDateTimeMember, value); }
		}

		/// <summary>
		/// Gets or sets the subject.
		/// </summary>
		public string Subject
		{
			get { return this.GetValue<string>(AppointmentsDataBindingPropertyId.SubjectMember); }
			set { this.SetValue(AppointmentsDataBindingPropertyId.SubjectMember, value); }
		}

		/// <summary>
		/// Gets or sets the description.
		/// </summary>
		public string Description
		{
			get { return this.GetValue<string>(AppointmentsDataBindingPropertyId.DescriptionMember); }
			set { this.SetValue(AppointmentsDataBindingPropertyId.DescriptionMember, value); }
		}

		/// <summary>
		/// Gets or sets whether the appointment lasts all day.
		/// </summary>
		public bool AllDayEvent
		{
			get { return this.GetValue<bool>(AppointmentsDataBindingPropertyId.AllDayEventMember); }
			set { this.SetValue(AppointmentsDataBindingPropertyId.AllDayEventMember, value); }
		}

		/// <summary>
		/// Gets or sets whether the reminder is enabled.
		/// </summary>
		public bool ReminderEnabled
		{
			get { return this.GetValue<bool>(AppointmentsDataBindingPropertyId.ReminderEnabledMember); }
			set { this.SetValue(AppointmentsDataBindingPropertyId.ReminderEnabledMember, value); }
		}

		/// <summary>
		/// Gets or sets the interval of the reminder, in ReminderUnits.
		/// </summary>
		public int ReminderInterval
		{
			get { return this.GetValue<int>(AppointmentsDataBindingPropertyId.ReminderIntervalMember); }
			set { this.SetValue(AppointmentsDataBindingPropertyId.ReminderIntervalMember, value); }
		}

		/// <summary>
		/// Gets or sets the units of the ReminderInterval.
		/// </summary>
		public ReminderUnits ReminderUnits
		{
			get { return this.GetValue<ReminderUnits>(AppointmentsDataBindingPropertyId.ReminderUnitsMember); }
			set { this.SetValue(AppointmentsDataBindingPropertyId.ReminderUnitsMember, value); }
		}

		/// <summary>
		/// Gets or sets the key of the appointment's owner.
		/// </summary>
		public string OwnerKey
		{
			get { return this.GetValue<string>(AppointmentsDataBindingPropertyId.OwnerKeyMember); }
			set { this.SetValue(AppointmentsDataBindingPropertyId.OwnerKeyMember, value); }
		}

		/// <summary>
		/// Gets or sets the key of the appointment's row.
		/// </summary>
		public object DataKey
		{
			get { return this.GetValue<object>(AppointmentsDataBindingPropertyId.DataKeyMember); }
			set { this.SetValue(AppointmentsDataBindingPropertyId.DataKeyMember, value); }
		}

		/// <summary>
		/// Gets or sets the recurrence, as the data source stores it.
		/// </summary>
		public object Recurrence
		{
			get { return this.GetValue<object>(AppointmentsDataBindingPropertyId.RecurrenceMember); }
			set { this.SetValue(AppointmentsDataBindingPropertyId.RecurrenceMember, value); }
		}

		/// <summary>
		/// Gets or sets the id of the recurrence.
		/// </summary>
		public Guid RecurrenceId
		{
			get { return this.GetValue<Guid>(AppointmentsDataBindingPropertyId.RecurrenceIdMember); }
			set { this.SetValue(AppointmentsDataBindingPropertyId.RecurrenceIdMember, value); }
		}

		/// <summary>
		/// Gets or sets the original start of an occurrence of a recurrence.
		/// </summary>
		public DateTime OriginalStartDateTime
		{
			get { return this.GetValue<DateTime>(AppointmentsDataBindingPropertyId.OriginalStartDateTimeMember); }
			set { this.SetValue(AppointmentsDataBindingPropertyId.OriginalStartDateTimeMember, value); }
		}

		/// <summary>
		/// Returns the owner whose Key is the <see cref="OwnerKey"/>, or null.
		/// </summary>
		public Owner Owner
		{
			get
			{
				if (this.owner == null)
					this.owner = this.calendarInfo.Owners[this.OwnerKey];

				return this.owner;
			}
		}

		#endregion // Properties

		#region Bound values

		private T GetValue<T>(AppointmentsDataBindingPropertyId propertyId)
		{
			object value = this.values[(int)propertyId];
			return value is T ? (T)value : default(T);
		}

		private void SetValue(AppointmentsDataBindingPropertyId propertyId, object value)
		{
			AppointmentsDataBinding binding = this.calendarInfo.DataBindingsForAppointments;
			this.values[(int)propertyId] = value;

			if (value is DateTime)
			{
				DateSerializationMode mode = binding.GetBoundField(propertyId) != null ? binding.DateMembersSerializationMode : binding.AllPropertiesMemberSerializationMode;

				if (mode == DateSerializationMode.SerializeDatesAsUniversalTime)
					value = ((DateTime)value).ToUniversalTime();
			}

			binding.SetBoundValue(this, this.listObject, propertyId, value, binding.DateTimeFormatString, binding.DateTimeFormatInfo);

			if (propertyId == AppointmentsDataBindingPropertyId.OwnerKeyMember)
				this.owner = null;

			this.NotifyPropChange(PropertyIds.Appointment);
		}

		/// <summary>
		/// Re-reads the value of one property from the row; all of them for the AllPropertiesMember.
		/// </summary>
		internal void DirtyBoundPropertyValue(AppointmentsDataBindingPropertyId propertyId)
		{
			if (propertyId == AppointmentsDataBindingPropertyId.AllPropertiesMember)
			{
				((IDataBoundItem)this).DirtyItem(false);
				return;
			}

			AppointmentsDataBinding binding = this.calendarInfo.DataBindingsForAppointments;
			Type type = propertyTypes[(int)propertyId];
			PropertyDescriptor field = binding.GetBoundField(propertyId);
			object value;

			if (type != typeof(DateTime) || field == null)
				value = binding.GetBoundValue(this.listObject, propertyId, type);
			else
			{
				value = binding.ConvertDateTimeHelper(field.GetValue(this.listObject), type);

				if (value != null && binding.DateMembersSerializationMode == DateSerializationMode.SerializeDatesAsUniversalTime)
					value = DateTime.SpecifyKind((DateTime)value, DateTimeKind.Utc).ToLocalTime();
			}

			this.values[(int)propertyId] = value;

			if (propertyId == AppointmentsDataBindingPropertyId.OwnerKeyMember)
				this.owner = null;
		}

		bool IDataBoundItem.DirtyItem(bool notify)
		{
			for (int i = 0; i < this.values.Length; i++)
				this.DirtyBoundPropertyValue((AppointmentsDataBindingPropertyId)i);

			if (notify)
				this.NotifyPropChange(PropertyIds.Appointment);

			return this.values[(int)AppointmentsDataBindingPropertyId.StartDateTimeMember] is DateTime &&
				this.values[(int)AppointmentsDataBindingPropertyId.EndDateTimeMember] is DateTime;
		}

		internal void ClearCachedOwner(Owner owner)
		{
			if (owner == null || owner == this.owner)
				this.owner = null;
		}

		#endregion // Bound values
	}

	#endregion // Appointment
}
