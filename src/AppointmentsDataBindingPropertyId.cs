namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// Identifies the properties of an AppointmentsDataBinding.
	/// </summary>
	public enum AppointmentsDataBindingPropertyId
	{
		/// <summary>The StartDateTimeMember property.</summary>
		StartDateTimeMember,

		/// <summary>The EndDateTimeMember property.</summary>
		EndDateTimeMember,

		/// <summary>The SubjectMember property.</summary>
		SubjectMember,

		/// <summary>The DescriptionMember property.</summary>
		DescriptionMember,

		/// <summary>The AllDayEventMember property.</summary>
		AllDayEventMember,

		/// <summary>The ReminderEnabledMember property.</summary>
		ReminderEnabledMember,

		/// <summary>The ReminderIntervalMember property.</summary>
		ReminderIntervalMember,

		/// <summary>The ReminderUnitsMember property.</summary>
		ReminderUnitsMember,

		/// <summary>The OwnerKeyMember property.</summary>
		OwnerKeyMember,

		/// <summary>The DataKeyMember property.</summary>
		DataKeyMember,

		/// <summary>The RecurrenceMember property.</summary>
		RecurrenceMember,

		/// <summary>The RecurrenceIdMember property.</summary>
		RecurrenceIdMember,

		/// <summary>The OriginalStartDateTimeMember property.</summary>
		OriginalStartDateTimeMember,

		/// <summary>The AllPropertiesMember property.</summary>
		AllPropertiesMember,

		/// <summary>The DateTimeFormatString property.</summary>
		DateTimeFormatString,

		/// <summary>The DateTimeFormatInfo property.</summary>
		DateTimeFormatInfo,

		/// <summary>The AllPropertiesMemberSerializationMode property.</summary>
		AllPropertiesMemberSerializationMode,

		/// <summary>The DateMembersSerializationMode property.</summary>
		DateMembersSerializationMode
	}
}
