namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// Identifies the property that changed in a SubObjectPropChanged notification.
	/// </summary>
	public enum PropertyIds
	{
		/// <summary>The Appointment property.</summary>
		Appointment,

		/// <summary>The Owner property.</summary>
		Owner,

		/// <summary>The SelectedDays property.</summary>
		SelectedDays,

		/// <summary>The DataSource property.</summary>
		DataSource,

		/// <summary>The DataMember property.</summary>
		DataMember,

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

		/// <summary>The KeyMember property.</summary>
		KeyMember,

		/// <summary>The NameMember property.</summary>
		NameMember,

		/// <summary>The EmailAddressMember property.</summary>
		EmailAddressMember,

		/// <summary>The VisibleMember property.</summary>
		VisibleMember
	}
}
