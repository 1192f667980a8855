using System;
using System.Windows;
using System.Collections;
using System.ComponentModel;
using System.Text;
using System.Globalization;
using System.Data;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.Design;

namespace Infragistics.Win.UltraWinSchedule
{
	#region AppointmentsDataBinding  

	/// <summary>
	/// Object used to bind appointments to a data source
	/// </summary>
	/// <remarks>
	/// <p class="body">
	/// This object is used to determine how the appointments will be bound to an underlying data source.  The 
	/// object works by attempting to match each property of the object to a field in the underlying data source.  
	/// The name of the field that each property should match is specified in one of the "member" properties.
	/// If left blank, the object will simply attempt to match the property to a field with the same name in the 
	/// collection.  For example, the appointment 'Subject' property will be bound to a field named 'Subject' in 
	/// the collection.  This allows for greater flexibility when binding the appointments to a data source that does 
	/// not allow field names to be chosen by the developer.
	/// </p>
	/// <p class="body">
	/// Values can be converted between two different data types by specifying the various <see cref="DateTimeFormatString"/>,
	/// <see cref="DateTimeFormatInfo"/>, string serialization modes and <see cref="AllPropertiesMember"/> properties.
	/// For example, to convert from a data source containing string dates to the appointment's expected DateTime type, you
	/// can specify a <see cref="DateTimeFormatString"/> to convert the string into the proper type when the data is 
	/// synchronized with the control. For more information about serialization, see the <see cref="DateMembersSerializationMode"/>
	/// and <see cref="AllPropertiesMemberSerializationMode"/> properties.
	/// </p>
	/// <seealso cref="AllPropertiesMemberSerializationMode"/>
	/// <seealso cref="AllPropertiesMember"/>
	/// <seealso cref="DateMembersSerializationMode"/>
	/// <seealso cref="DateTimeFormatInfo"/>
	/// <seealso cref="DateTimeFormatString"/>
	/// <seealso cref="CalendarBase.DataBindings"/>
	/// </remarks>
	[TypeConverter(typeof(ExpandableObjectConverter))]
    public class AppointmentsDataBinding : DataBindingsBase
	{
		#region Private members
		
		private string              dateTimeFormatString     = null;
		private IFormatProvider     dateTimeFormatInfo       = null;
		private AppointmentsAdapter appointmentsAdapter      = null;

		/// <summary>
		/// The two modes default differently: values in the all-properties member default to
		/// universal time, and values in individual date members default to local time.
		/// ShouldSerialize, Reset and the DefaultValue attributes on both properties repeat these
		/// defaults, so all of them must change together.
		/// </summary>
		private DateSerializationMode allPropertiesMemberSerializationMode  = DateSerializationMode.SerializeDatesAsUniversalTime;
		private DateSerializationMode dateMembersSerializationMode          = DateSerializationMode.SerializeDatesAsLocalTime;

		/// <summary>
		/// This table is indexed by the AppointmentsDataBindingPropertyId cast to int, so its order
		/// must follow that enum. SetPropertyName uses it to choose which change notification to
		/// raise for the member that changed.
		/// </summary>
		private static PropertyIds[] notificationMapping = new PropertyIds[]
		{
			PropertyIds.StartDateTimeMember,
			PropertyIds.EndDateTimeMember,
			PropertyIds.SubjectMember,
			PropertyIds.DescriptionMember,
			PropertyIds.AllDayEventMember,
			PropertyIds.ReminderEnabledMember,
			PropertyIds.ReminderIntervalMember,
			PropertyIds.ReminderUnitsMember,
			PropertyIds.OwnerKeyMember,
			PropertyIds.DataKeyMember,
			PropertyIds.RecurrenceMember,
			PropertyIds.RecurrenceIdMember,
			PropertyIds.OriginalStartDateTimeMember,
			PropertyIds.AllPropertiesMember
		};

		#endregion // Private members

		#region Constructor

		/// <summary>
		/// The base keeps one name slot per bindable member. That is the enum's name count minus 4,
		/// so every id passed to GetPropertyName or SetPropertyName must fall below that count. For
		/// the 14 ids in notificationMapping to fit, the enum needs 18 names.
		/// </summary>
		internal AppointmentsDataBinding(UltraCalendarInfo ownerCalendarInfo) 
			: base(ownerCalendarInfo, Enum.GetNames(typeof(AppointmentsDataBindingPropertyId)).Length - 4)
		{
			// The adapter wraps the calendar's own Appointments collection, so the base class
			// adds, removes and clears appointments directly in that collection during
			// synchronization.
			this.appointmentsAdapter = new AppointmentsAdapter(this.OwnerCalendarInfo.Appointments);
		}

		#endregion // Constructor

		#region ItemList

		internal override DataBoundItemsBase ItemList
		{
			get { return this.appointmentsAdapter; }
		}

		#endregion // ItemList

		#region ItemPropertyDescriptorCreator

		/// <summary>
		/// Throws an exception
		/// </summary>
		/// <remarks>
		/// <p class="body">Appointments cannot be bound individually and therefore this method cannot be called if the appointments object tries to call it.</p>
		/// <param name="type">Ignored since appointments cannot be bound individually.</param>
		/// <param name="name">Ignored since appointments cannot be bound individually.</param>
		/// <seealso cref="DataBindingsBase.ItemPropertyDescriptorCreator"/>
		/// </remarks>
		protected override PropertyDescriptor ItemPropertyDescriptorCreator(Type type, string name)
		{
			// This always throws. Appointments are bound through the list exposed by ItemList,
			// never one object at a time, so reaching this method means the binding was used the
			// wrong way.
			throw new Exception(SR.GetString("LE_AppointmentsDataBinding_CannotBind"));
		}

		#endregion // ItemPropertyDescriptorCreator

		#region DataBoundItemCreator
		internal override IDataBoundItem DataBoundItemCreator(int listIndex, object listObject, out bool isValidItem)
		{
			// The appointment is created with its list index and source row. DirtyItem(true) then
			// reports whether the row produced a usable item. The appointment is returned either
			// way, and the caller decides from isValidItem whether to keep it.
			Appointment app = new Appointment(this.OwnerCalendarInfo, listIndex, listObject);
			isValidItem = ((IDataBoundItem)app).DirtyItem(true); 
			return app;
		}
		#endregion // DataBoundItemCreator

		#region ConvertDateTimeHelper

		/// <summary>
		/// Converts with the invariant culture plus the configured format string and format
		/// provider, so the result does not depend on the machine's culture. The shouldSerialize
		/// output is discarded because this helper only needs the converted value.
		/// </summary>
		internal object ConvertDateTimeHelper(object source, Type destinationType)
		{
			bool shouldSerialize = false;
			return DataBindingUtils.DataBindConvert(source, destinationType, CultureInfo.InvariantCulture, this.dateTimeFormatString, this.dateTimeFormatInfo, out shouldSerialize);
		}
		#endregion // ConvertDateTimeHelper

		#region AppointmentsAdapter

		/// <summary>
		/// Exposes the appointments collection through the list operations that DataBindingsBase
		/// synchronizes against. Each operation forwards to a helper on the collection.
		/// </summary>
		private class AppointmentsAdapter : DataBoundItemsBase
		{
			private AppointmentsCollection appointments = null;
			public AppointmentsAdapter(AppointmentsCollection appointments)
			{
				this.appointments = appointments;
			}

			/// <summary>
			/// The version bump and the Appointment notification run on every call, even when
			/// dirtyEveryItem is false and no appointment was dirtied.
			/// </summary>
			public override void DirtyList(bool dirtyEveryItem)
			{
				if (dirtyEveryItem)
					appointments.DirtyAllAppointments(false);
				appointments.BumpVersionNumber();
				appointments.NotifyPropChange(PropertyIds.Appointment);
			}

			public override void Clear()
			{
				appointments.ClearHelper(false);
			}

			public override int Add(object value)
			{
				// A value that is not an Appointment becomes null through the 'as' cast, and that
				// null is passed on to the helper.
				return appointments.AddAppointmentHelper(value as Appointment, false);
			}

			public override int Count
			{
				get { return appointments.Count; }
			}

			public override void RemoveAt(int index)
			{
				// The appointment is looked up by index first and then removed by reference. An
				// index out of range fails at the lookup.
				appointments.RemoveHelper(appointments[index], false);
			}

			public override object this[int index]
			{
				get 
				{ 
					return appointments[index]; 
				}
			}

			public override IEnumerator GetEnumerator()
			{
				return appointments.GetEnumerator();
			}
		}

		#endregion AppointmentsAdapter

		#region PropertyNames

		private string GetPropertyName(AppointmentsDataBindingPropertyId currentPropertyId)
		{
			return this.PropertyNames[(int)currentPropertyId];
		}
		/// <summary>
		/// The name is stripped before it is compared, so two inputs that strip to the same text
		/// count as no change. When nothing changes, descriptors are not rebuilt, appointments are
		/// not dirtied and no notification is raised.
		/// </summary>
		private void SetPropertyName(string name, AppointmentsDataBindingPropertyId currentPropertyId)
		{
			string stripped = DataBindingUtils.StripMember(name);
			if (stripped != this.PropertyNames[(int)currentPropertyId])
			{
				this.PropertyNames[(int)currentPropertyId] = stripped;
				// Descriptors are rebuilt before the appointments are dirtied, so values re-read
				// from the source go through the new member name.
				this.InitializePropertyDescriptors();

                if (this.OwnerCalendarInfo != null)
				{
					AppointmentsCollection apps = this.OwnerCalendarInfo.Appointments;
					// Only the property tied to this member is dirtied on each appointment. The
					// rest of the appointment's bound values are left as they are.
					for (int i = 0; i < apps.Count; i++)
					{
						Appointment app = apps[i];
						app.DirtyBoundPropertyValue(currentPropertyId);
					}
				}
				// The notification comes last, after the stored name, the descriptors and the
				// appointments are all updated. Listeners therefore see a consistent state.
				this.NotifyPropChange(notificationMapping[(int)currentPropertyId]);
			}
		}

		#endregion // PropertyNames

		#region StartDateTimeMember

		/// <summary>
		/// Gets or sets the data member or field name to which the <see cref="Appointment.StartDateTime"/> will be bound.
		/// </summary>
		/// <remarks>The objects in the data source should have a field whose name matches this property value.</remarks>
		[Editor("System.Windows.Forms.Design.DataMemberFieldEditor, System.Design", typeof(System.Drawing.Design.UITypeEditor))]
        [LocalizedCategory("LC_Data")]
        [LocalizedDescription("LD_AppointmentsDataBinding_P_StartDateTimeMember")]
        [DefaultValue(null)]
		public string StartDateTimeMember
		{
			get { return this.GetPropertyName(AppointmentsDataBindingPropertyId.StartDateTimeMember); }
			set { this.SetPropertyName(value, AppointmentsDataBindingPropertyId.StartDateTimeMember); }
		}

		#endregion // StartDateTimeMember

		#region EndDateTimeMember

		/// <summary>
		/// Gets or sets the data member or field name to which the <see cref="Appointment.EndDateTime"/> will be bound.
		/// </summary>
		/// <remarks>The objects in the data source should have a field whose name matches this property value.</remarks>
		[Editor("System.Windows.Forms.Design.DataMemberFieldEditor, System.Design", typeof(System.Drawing.Design.UITypeEditor))]
        [LocalizedCategory("LC_Data")]
        [LocalizedDescription("LD_AppointmentsDataBinding_P_EndDateTimeMember")]
        [DefaultValue(null)]
		public string EndDateTimeMember
		{
			get { return this.GetPropertyName(AppointmentsDataBindingPropertyId.EndDateTimeMember); }
			set { this.SetPropertyName(value, AppointmentsDataBindingPropertyId.EndDateTimeMember); }
		}

		#endregion // EndDateTimeMember

		#region SubjectMember

		/// <summary>
		/// Gets or sets the data member or field name to which the <see cref="Appointment.Subject"/> will be bound.
		/// </summary>
		/// <remarks>The objects in the data source should have a field whose name matches this property value.</remarks>
		[Editor("System.Windows.Forms.Design.DataMemberFieldEditor, System.Design", typeof(System.Drawing.Design.UITypeEditor))]
        [LocalizedCategory("LC_Data")]
        [LocalizedDescription("LD_AppointmentsDataBinding_P_SubjectMember")]
        [DefaultValue(null)]
		public string SubjectMember
		{
			get { return this.GetPropertyName(AppointmentsDataBindingPropertyId.SubjectMember); }
			set { this.SetPropertyName(value, AppointmentsDataBindingPropertyId.SubjectMember); }
		}

		#endregion // SubjectMember

		#region DescriptionMember

		/// <summary>
		/// Gets or sets the data member or field name to which the <see cref="Appointment.Description"/> will be bound.
		/// </summary>
		/// <remarks>The objects in the data source should have a field whose name matches this property value.</remarks>
		[Editor("System.Windows.Forms.Design.DataMemberFieldEditor, System.Design", typeof(System.Drawing.Design.UITypeEditor))]
        [LocalizedCategory("LC_Data")]
        [LocalizedDescription("LD_AppointmentsDataBinding_P_DescriptionMember")]
        [DefaultValue(null)]
		public string DescriptionMember
		{
			get { return this.GetPropertyName(AppointmentsDataBindingPropertyId.DescriptionMember); }
			set { this.SetPropertyName(value, AppointmentsDataBindingPropertyId.DescriptionMember); }
		}

		#endregion // DescriptionMember

		#region AllDayEventMember

		/// <summary>
		/// Gets or sets the data member or field name to which the <see cref="Appointment.AllDayEvent"/> will be bound.
		/// </summary>
		/// <remarks>The objects in the data source should have a field whose name matches this property value.</remarks>
		[Editor("System.Windows.Forms.Design.DataMemberFieldEditor, System.Design", typeof(System.Drawing.Design.UITypeEditor))]
        [LocalizedCategory("LC_Data")]
        [LocalizedDescription("LD_AppointmentsDataBinding_P_AllDayEventMember")]
        [DefaultValue(null)]
		public string AllDayEventMember
		{
			get { return this.GetPropertyName(AppointmentsDataBindingPropertyId.AllDayEventMember); }
			set { this.SetPropertyName(value, AppointmentsDataBindingPropertyId.AllDayEventMember); }
		}

		#endregion // AllDayEventMember

		#region ReminderEnabledMember

		/// <summary>
		/// Gets or sets the data member or field name to which the <see cref="Appointment.ReminderEnabled"/> will be bound.
		/// </summary>
		/// <remarks>The objects in the data source should have a field whose name matches this property value.</remarks>
		[Editor("System.Windows.Forms.Design.DataMemberFieldEditor, System.Design", typeof(System.Drawing.Design.UITypeEditor))]
        [LocalizedCategory("LC_Data")]
        [LocalizedDescription("LD_AppointmentsDataBinding_P_ReminderEnabledMember")]
        [DefaultValue(null)]
		public string ReminderEnabledMember
		{
			get { return this.GetPropertyName(AppointmentsDataBindingPropertyId.ReminderEnabledMember); }
			set { this.SetPropertyName(value, AppointmentsDataBindingPropertyId.ReminderEnabledMember); }
		}

		#endregion // ReminderEnabledMember

		#region ReminderIntervalMember

		/// <summary>
		/// Gets or sets the data member or field name to which the <see cref="Appointment.ReminderInterval"/> will be bound.
		/// </summary>
		/// <remarks>The objects in the data source should have a field whose name matches this property value.</remarks>
		[Editor("System.Windows.Forms.Design.DataMemberFieldEditor, System.Design", typeof(System.Drawing.Design.UITypeEditor))]
        [LocalizedCategory("LC_Data")]
        [LocalizedDescription("LD_AppointmentsDataBinding_P_ReminderIntervalMember")]
        [DefaultValue(null)]
		public string ReminderIntervalMember
		{
			get { return this.GetPropertyName(AppointmentsDataBindingPropertyId.ReminderIntervalMember); }
			set { this.SetPropertyName(value, AppointmentsDataBindingPropertyId.ReminderIntervalMember); }
		}

		#endregion // ReminderIntervalMember

		#region ReminderUnitsMember

		/// <summary>
		/// Gets or sets the data member or field name to which the <see cref="Appointment.ReminderUnits"/> will be bound.
		/// </summary>
		/// <remarks>The objects in the data source should have a field whose name matches this property value.</remarks>
		[Editor("System.Windows.Forms.Design.DataMemberFieldEditor, System.Design", typeof(System.Drawing.Design.UITypeEditor))]
        [LocalizedCategory("LC_Data")]
        [LocalizedDescription("LD_AppointmentsDataBinding_P_ReminderUnitsMember")]
        [DefaultValue(null)]
		public string ReminderUnitsMember
		{
			get { return this.GetPropertyName(AppointmentsDataBindingPropertyId.ReminderUnitsMember); }
			set { this.SetPropertyName(value, AppointmentsDataBindingPropertyId.ReminderUnitsMember); }
		}

		#endregion // ReminderUnitsMember

		#region OwnerKeyMember

		/// <summary>
		/// Gets or sets the data member or field name to which the <see cref="Appointment.OwnerKey"/> will be bound.
		/// </summary>
		/// <remarks>The objects in the data source should have a field whose name matches this property value.</remarks>
		[Editor("System.Windows.Forms.Design.DataMemberFieldEditor, System.Design", typeof(System.Drawing.Design.UITypeEditor))]
        [LocalizedCategory("LC_Data")]
        [LocalizedDescription("LD_AppointmentsDataBinding_P_OwnerKeyMember")]
        [DefaultValue(null)]
		public string OwnerKeyMember
		{
			get { return this.GetPropertyName(AppointmentsDataBindingPropertyId.OwnerKeyMember); }
			set { this.SetPropertyName(value, AppointmentsDataBindingPropertyId.OwnerKeyMember); }
		}

		#endregion // OwnerKeyMember

		#region DataKeyMember

		/// <summary>
		/// Gets or sets the data member or field name to which the <see cref="Appointment.DataKey"/> will be bound.
		/// </summary>
		/// <remarks>The objects in the data source should have a field whose name matches this property value.</remarks>
		[Editor("System.Windows.Forms.Design.DataMemberFieldEditor, System.Design", typeof(System.Drawing.Design.UITypeEditor))]
        [LocalizedCategory("LC_Data")]
        [LocalizedDescription("LD_AppointmentsDataBinding_P_DataKeyMember")]
        [DefaultValue(null)]
		public string DataKeyMember
		{
			get { return this.GetPropertyName(AppointmentsDataBindingPropertyId.DataKeyMember); }
			set { this.SetPropertyName(value, AppointmentsDataBindingPropertyId.DataKeyMember); }
		}

		#endregion // DataKeyMember

		#region RecurrenceMember

		/// <summary>
		/// Gets or sets the data member or field name to which the <see cref="Appointment.Recurrence"/> will be bound.
		/// </summary>
		/// <remarks>The objects in the data source should have a field whose name matches this property value.</remarks>
		[Editor("System.Windows.Forms.Design.DataMemberFieldEditor, System.Design", typeof(System.Drawing.Design.UITypeEditor))]
        [LocalizedCategory("LC_Data")]
        [LocalizedDescription("LD_AppointmentsDataBinding_P_RecurrenceMember")]
        [DefaultValue(null)]
		public string RecurrenceMember
		{
			get { return this.GetPropertyName(AppointmentsDataBindingPropertyId.RecurrenceMember); }
			set { this.SetPropertyName(value, AppointmentsDataBindingPropertyId.RecurrenceMember); }
		}

		#endregion // RecurrenceMember

		#region RecurrenceIdMember

		/// <summary>
		/// Gets or sets the data member or field name to which the <see cref="Appointment.RecurrenceId"/> will be bound.
		/// </summary>
		/// <remarks>The objects in the data source should have a field whose name matches this property value.</remarks>
		[Editor("System.Windows.Forms.Design.DataMemberFieldEditor, System.Design", typeof(System.Drawing.Design.UITypeEditor))]
        [LocalizedCategory("LC_Data")]
        [LocalizedDescription("LD_AppointmentsDataBinding_P_RecurrenceIdMember")]
        [DefaultValue(null)]
		public string RecurrenceIdMember
		{
			get { return this.GetPropertyName(AppointmentsDataBindingPropertyId.RecurrenceIdMember); }
			set { this.SetPropertyName(value, AppointmentsDataBindingPropertyId.RecurrenceIdMember); }
		}

		#endregion // RecurrenceIdMember

		#region OriginalStartDateTimeMember

		/// <summary>
		/// Gets or sets the data member or field name to which the <see cref="Appointment.OriginalStartDateTime"/> will be bound.
		/// </summary>
		/// <remarks>The objects in the data source should have a field whose name matches this property value.</remarks>
		[Editor("System.Windows.Forms.Design.DataMemberFieldEditor, System.Design", typeof(System.Drawing.Design.UITypeEditor))]
        [LocalizedCategory("LC_Data")]
        [LocalizedDescription("LD_AppointmentsDataBinding_P_OriginalStartDateTimeMember")]
        [DefaultValue(null)]
		public string OriginalStartDateTimeMember
		{
			get { return this.GetPropertyName(AppointmentsDataBindingPropertyId.OriginalStartDateTimeMember); }
			set { this.SetPropertyName(value, AppointmentsDataBindingPropertyId.OriginalStartDateTimeMember); }
		}

		#endregion // OriginalStartDateTimeMember

		#region AllPropertiesMember

		/// <summary>
		/// Gets or sets the data member or field name to which all of the <see cref="Appointment"/> properties will be bound.
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// The objects in the data source should have a field whose name matches this property value. The data should be serialized in such a way
		/// that the serialized value has the same form as the values returned by the <see cref="DataObject.SerializePropertyValue(DataObject.PropertyErrorInfo,Infragistics.Win.UltraWinSchedule.DateSerializationMode)"/>
		/// method. When the appointment is passed to the <see cref="CalendarBase.AppointmentSynchronizing"/> event, you can determine the serialized
		/// value by using the <see cref="AppointmentsDataBindingEventArgs.SerializedPropertyValue"/> property.
		/// </p>
		/// <p class="body">The following table lists the values that can be serialized to and deserialized from this member.</p>
		/// <list type="table">
		/// <listheader>
		/// <term>Property</term>
		/// <description>Allowed values</description>
		/// </listheader>
		/// <item>
		/// <term><see cref="Appointment.StartDateTime"/></term>
		/// <description>&lt;IncludeTree Name="123456789012345678901234567890Date" Link="BK_Serializing_Appointments#BK_The_Date_Element"/&gt;</description>
		/// </item>
		/// <item>
		/// <term><see cref="Appointment.EndDateTime"/></term>
		/// <description>&lt;IncludeTree Name="123456789012345678901234567890Date" Link="BK_Serializing_Appointments#BK_The_Date_Element"/&gt;</description>
		/// </item>
		/// <item>
		/// <term><see cref="Appointment.AllDayEvent"/></term>
		/// <description>&lt;IncludeTree Name="123456789012345678.B.7..Boolean" Link="BK_Serializing_Appointments#BK_The_Boolean_Element"/&gt;</description>
		/// </item>
		/// <item>
		/// <term><see cref="Appointment.ReminderEnabled"/></term>
		/// <description>&lt;IncludeTree Name="123456789012345678.B.7..Boolean" Link="BK_Serializing_Appointments#BK_The_Boolean_Element"/&gt;</description>
		/// </item>
		/// <item>
		/// <term><see cref="Appointment.ReminderInterval"/></term>
		/// <description>&lt;IncludeTree Name="123456789012345678901234567890Reminder" Link="BK_Serializing_Appointments#BK_The_Reminder_Element"/&gt;</description>
		/// </item>
		/// <item>
		/// <term><see cref="Appointment.ReminderUnits"/></term>
		/// <description>&lt;IncludeTree Name="123456789012345678901234567890Reminder" Link="BK_Serializing_Appointments#BK_The_Reminder_Element"/&gt;</description>
		/// </item>
		/// </list>
		/// <seealso cref="AllPropertiesMemberSerializationMode"/>
		/// <seealso cref="AppointmentsDataBindingEventArgs.SerializedPropertyValue"/>
		/// </remarks>
		[Editor("System.Windows.Forms.Design.DataMemberFieldEditor, System.Design", typeof(System.Drawing.Design.UITypeEditor))]
        [LocalizedCategory("LC_Data")]
        [LocalizedDescription("LD_AppointmentsDataBinding_P_AllPropertiesMember")]
        [DefaultValue(null)]
		public string AllPropertiesMember
		{
			get { return this.GetPropertyName(AppointmentsDataBindingPropertyId.AllPropertiesMember); }
			set { this.SetPropertyName(value, AppointmentsDataBindingPropertyId.AllPropertiesMember); }
		}

		#endregion // AllPropertiesMember

		#region DateTimeFormatString

		/// <summary>
		/// Gets or sets the format string which will be used to convert source data into the proper data type when a <see cref="CalendarBase"/> is data bound.
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// This property allows you to specify a format string which will be used to convert string values in a data source into the proper time 
		/// for the appointment object.  This should only be used if the data source contains string values for the <see cref="Appointment.StartDateTime"/>,
		/// <see cref="Appointment.EndDateTime"/> or <see cref="Appointment.OriginalStartDateTime"/> properties.  If a format string is not specified
		/// then the string must be in the format expected by the machine's configured culture info.
		/// </p>
		/// <p class="body">
		/// If the format string is used, it can be used in conjunction with the <see cref="DateTimeFormatInfo"/> property to convert string dates which
		/// are not in the format expected by the system's configured culture info.
		/// </p>
		/// <p class="body">
		/// This property is ignored if <see cref="AllPropertiesMember"/> is set, as the data property name value that is set is expected to contain a
		/// serialized version of the appointment.
		/// <seealso cref="AllPropertiesMember"/>
		/// <seealso cref="DateTimeFormatInfo"/>
		/// </p>
		/// </remarks>
        [LocalizedCategory("LC_Data")]
        [LocalizedDescription("LD_AppointmentsDataBinding_P_DateTimeFormatString")]
        [DefaultValue(null)]
		public string DateTimeFormatString
		{
			get { return this.dateTimeFormatString; }
			set 
			{ 
				// Strings compare by value, so assigning the current format string again raises no
				// notification.
				if (value != this.dateTimeFormatString)
				{
					this.dateTimeFormatString = value; 
					this.NotifyPropChange(PropertyIds.DateTimeFormatString);
				}
			}
		}

		#endregion // DateTimeFormatString

		#region DateTimeFormatInfo
		/// <summary>
		/// Gets or sets the format information to use when converting a string into the data type specified for the date, time and reminder time properties.
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// This property allows you to specify a format string to be used to determine and convert strings that are in a different culture's time format 
		/// into the proper date time for the appointment. This object is similar to a <see cref="CultureInfo"/> object, but it only provides formatting
		/// information and can be used to convert values which are in a culture's date/time format but are not in the culture's normal format.
		/// </p>
		/// <p class="body">
		/// A common use for this object is to convert dates provided by Microsoft Outlook, which are somtimes stored in their own format and cannot be
		/// automatically parsed by the system.
		/// </p>
		/// <p class="body">If the source value is already the proper type then this format is ignored.</p>
		/// </remarks>
		[LocalizedCategory("LC_Behavior")]
        [LocalizedDescription("LD_DataBinding_P_FormatProvider")]
        [Editor(typeof(Infragistics.Win.FormatProviderEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[TypeConverter(typeof(Infragistics.Win.FormatProviderTypeConverter))]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public IFormatProvider DateTimeFormatInfo
		{
			get { return this.dateTimeFormatInfo; }
			set 
			{ 
				// An interface compares by reference, so a different provider instance with
				// identical settings still counts as a change and raises a notification.
				if (value != this.dateTimeFormatInfo)
				{
					this.dateTimeFormatInfo = value; 
					this.NotifyPropChange(PropertyIds.DateTimeFormatInfo);
				}
			}
		}

		/// <summary>
		/// Defines whether the <see cref="DateTimeFormatInfo"/> property should be serialized.
		/// </summary>
		protected bool ShouldSerializeDateTimeFormatInfo()
		{
			// Visual Studio finds this method by its name. Returning true only for a non-null
			// provider keeps the default null out of designer-generated code, and
			// ResetDateTimeFormatInfo restores that default.
			return this.dateTimeFormatInfo != null;		
		}
 
		/// <summary>
		/// Resets the <see cref="DateTimeFormatInfo"/> property to its default value.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public void ResetDateTimeFormatInfo()
		{
			this.DateTimeFormatInfo = null;
		}
    #endregion // DateTimeFormatInfo

		#region ShouldSerialize

		/// <summary>
		/// Determines if any of the properties need to be serialized
		/// </summary>
		/// <returns>bool</returns>
		public bool ShouldSerialize()
		{
			// DateTimeFormatInfo is not checked here because it has its own
			// ShouldSerializeDateTimeFormatInfo. The two mode checks compare against the field
			// defaults, and base.ShouldSerialize covers state held by the base class.
			if (
				this.StartDateTimeMember != null ||
				this.EndDateTimeMember != null ||
				this.SubjectMember != null ||
				this.DescriptionMember != null ||
				this.AllDayEventMember != null ||
				this.ReminderEnabledMember != null ||
				this.ReminderIntervalMember != null ||
				this.ReminderUnitsMember != null ||
				this.OwnerKeyMember != null ||
				this.DataKeyMember != null ||
				this.RecurrenceMember != null ||
				this.RecurrenceIdMember != null ||
				this.OriginalStartDateTimeMember != null ||
				this.AllPropertiesMember != null ||
				this.DateTimeFormatString != null ||
				this.allPropertiesMemberSerializationMode != DateSerializationMode.SerializeDatesAsUniversalTime ||
				this.dateMembersSerializationMode != DateSerializationMode.SerializeDatesAsLocalTime ||
				base.ShouldSerialize()
				)
				return true;
			return false;
		}

		#endregion // ShouldSerialize

		#region AllPropertiesMemberSerializationMode

		/// <summary>
		/// Gets or sets the serialization mode used when serializing datetime properties to the <see cref="AllPropertiesMember"/> property member.
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// This property specifies the serialization mode that should be used when serializing or deserializing the consituent
		/// datetime properties to and from the <see cref="AllPropertiesMember"/> property member in the 
		/// appointments data source.
		/// </p>
		/// <p class="body">
		/// The default value of the <see cref="AllPropertiesMemberSerializationMode"/> is <see cref="DateSerializationMode.SerializeDatesAsUniversalTime"/>.
		/// </p>
		/// <seealso cref="DataObject.SerializePropertyValue(DataObject.PropertyErrorInfo,Infragistics.Win.UltraWinSchedule.DateSerializationMode)"/>
		/// </remarks>
		[DefaultValue( DateSerializationMode.SerializeDatesAsUniversalTime )]
        [LocalizedCategory("LC_Data")]
        [LocalizedDescription("LD_AppointmentsAdapter_P_AllPropertiesMemberSerializationMode")]
		public DateSerializationMode AllPropertiesMemberSerializationMode
		{
			get { return this.allPropertiesMemberSerializationMode; }
			// Unlike the member properties, this setter raises no change notification and dirties
			// no appointments.
			set { this.allPropertiesMemberSerializationMode = value; }
		}

		#endregion //AllPropertiesMemberSerializationMode

		#region DateMembersSerializationMode

		/// <summary>
		/// Gets or sets the serialization mode used when serializing datetime properties to their individual member properties.
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// This property specifies the serialization mode that should be used when serializing or deserializing the datetime
		/// properties to and from the individual datetime member properties in the data source.
		/// </p>
		/// <p class="body">
		/// The default value of the <see cref="DateMembersSerializationMode"/> is <see cref="DateSerializationMode.SerializeDatesAsLocalTime"/>.
		/// </p>
		/// <seealso cref="DataObject.SerializePropertyValue(DataObject.PropertyErrorInfo,Infragistics.Win.UltraWinSchedule.DateSerializationMode)"/>
		/// </remarks>
        [LocalizedCategory("LC_Data")]
        [LocalizedDescription("LD_AppointmentsAdapter_P_DateMembersSerializationMode")]
        [DefaultValue(DateSerializationMode.SerializeDatesAsLocalTime)]
        public DateSerializationMode DateMembersSerializationMode
		{
			get { return this.dateMembersSerializationMode; }
			// Like AllPropertiesMemberSerializationMode, this setter raises no notification and
			// dirties nothing.
			set { this.dateMembersSerializationMode = value; }
		}
		#endregion //DateMembersSerializationMode

		#region Reset
		/// <summary>
		/// Resets the AppointmentsDataBinding properties.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public override void Reset()
		{
			// Members are cleared through their public setters. Each one that actually changes
			// rebuilds the property descriptors, dirties that property on every appointment and
			// raises its own notification. base.Reset runs after all of them.
			this.AllPropertiesMember = string.Empty;
			this.AllPropertiesMemberSerializationMode = DateSerializationMode.SerializeDatesAsUniversalTime;
			this.DataKeyMember = string.Empty;
			this.DateMembersSerializationMode = DateSerializationMode.SerializeDatesAsLocalTime;
			this.DateTimeFormatInfo = null;
			this.DateTimeFormatString = null;
			this.DescriptionMember = string.Empty;
			this.EndDateTimeMember = string.Empty;
			this.OriginalStartDateTimeMember = string.Empty;
			this.OwnerKeyMember = string.Empty;
			this.RecurrenceIdMember = string.Empty;
			this.RecurrenceMember = string.Empty;
			this.ReminderEnabledMember = string.Empty;
			this.ReminderIntervalMember = string.Empty;
			this.ReminderUnitsMember = string.Empty;
			this.StartDateTimeMember = string.Empty;
			this.SubjectMember = string.Empty;
			base.Reset();
		}
		#endregion // Reset
	}

	#endregion // AppointmentsDataBinding
}
