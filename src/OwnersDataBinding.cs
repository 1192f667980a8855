using System;
using System.Collections;
using System.ComponentModel;
using System.Text;
using System.Data;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.Design;

namespace Infragistics.Win.UltraWinSchedule
{
	#region OwnersDataBinding

	/// <summary>
	/// Object used to bind owners to a data source.
	/// </summary>
	/// <remarks>
	/// <p class="body">
	/// This object is used to determine how the schedule owners will be bound to an underlying data source.  The 
	/// object works by attempting to match each property of the object to a field in the underlying data source.
	/// The name of the field that each property should match is specified in one of the "member" properties.
	/// If left blank, the object will simply attempt to match the property to a field with the same name in the 
	/// collection.  For example, the owner 'Name' property will be bound to a field named 'Name' in the collection.
	/// This allows for greater flexibility when binding the owners to a data source that does not allow field names 
	/// to be chosen by the developer.
	/// </p>
	/// <seealso cref="CalendarBase.DataBindings"/>
	/// </remarks>
	[TypeConverter(typeof(ExpandableObjectConverter))]
    public class OwnersDataBinding : DataBindingsBase
	{
		#region Private members
		private OwnersAdapter    ownersAdapter    = null;

		/// <summary>
		/// This table is indexed by the OwnersDataBindingPropertyId cast to int, so its order must
		/// follow that enum.
		/// </summary>
		private static PropertyIds[] notificationMapping = new PropertyIds[]
		{
			PropertyIds.KeyMember,
			PropertyIds.NameMember,
			PropertyIds.EmailAddressMember,
			PropertyIds.VisibleMember,
			PropertyIds.AllPropertiesMember
		};
		#endregion // Private members

		#region Constructor
		/// <summary>
		/// Unlike appointments, owners reserve a name slot for every enum name, so each
		/// OwnersDataBindingPropertyId value is a valid index into PropertyNames.
		/// </summary>
		internal OwnersDataBinding(UltraCalendarInfo ownerCalendarInfo) 
			: base(ownerCalendarInfo, Enum.GetNames(typeof(OwnersDataBindingPropertyId)).Length)
		{
			this.ownersAdapter = new OwnersAdapter(base.OwnerCalendarInfo.Owners);
		}
		#endregion // Constructor

		#region ItemList
		/// <summary>
		/// Returns the adapter that wraps the calendar's Owners collection, so synchronization
		/// edits that collection directly.
		/// </summary>
		internal override DataBoundItemsBase ItemList
		{
			get { return this.ownersAdapter; }
		}
		#endregion // ItemList

		#region ItemPropertyDescriptorCreator
		/// <summary>
		/// Throws an exception
		/// </summary>
		/// <remarks>
		/// <p class="body">Owners cannot be bound individually and therefore this method cannot be called if the owners object tries to call it.</p>
		/// <param name="type">Ignored since owners cannot be bound individually.</param>
		/// <param name="name">Ignored since owners cannot be bound individually.</param>
		/// <seealso cref="DataBindingsBase.ItemPropertyDescriptorCreator"/>
		/// </remarks>
		protected override PropertyDescriptor ItemPropertyDescriptorCreator(Type type, string name)
		{
			// This always throws. Owners are bound only through the list exposed by ItemList.
			throw new Exception(SR.GetString("LE_OwnersDataBinding_CannotBind"));
		}
		#endregion // ItemPropertyDescriptorCreator

		#region FullSynchronization
		/// <summary>
		/// Overridden full synchronization routine which also refreshes the appointments and notes associated with the owners.
		/// </summary>
		protected override void FullSynchronization(IList itemList, IList boundList)
		{
			// The owners are synchronized first, so the owners list is current before appointments
			// and notes are processed against it.
			base.FullSynchronization(itemList, boundList);

			// Both removals are called with a null owner. Every appointment is then dirtied, so
			// each one re-reads its bound values against the refreshed owners.
			this.OwnerCalendarInfo.Appointments.RemoveAllAppointmentsForOwnerInternal(null);
			this.OwnerCalendarInfo.Notes.RemoveAllNotesForOwnerInternal(null);
			this.OwnerCalendarInfo.Appointments.DirtyAllAppointments(true);
		}
		#endregion // FullSynchronization

		#region DataBoundItemCreator
		internal override IDataBoundItem DataBoundItemCreator(int listIndex, object listObject, out bool isValidItem)
		{
			// The owner is returned whether or not DirtyItem(true) reports it as valid. The caller
			// decides from isValidItem whether to keep it.
			Owner owner = new Owner(this.OwnerCalendarInfo, listIndex, listObject);
			isValidItem = ((IDataBoundItem)owner).DirtyItem(true); 
			// The owner handles its own property-change event. The handler is attached after
			// DirtyItem, so it does not see anything raised during that first dirty pass. Each
			// owner built here gets exactly one subscription.
			owner.SubObjectPropChanged += new SubObjectPropChangeEventHandler(owner.OnThisObjectChanged);
			return owner;
		}
		#endregion // DataBoundItemCreator
	
		#region OwnersAdapter

		/// <summary>
		/// Exposes the owners collection through the list operations that DataBindingsBase
		/// synchronizes against.
		/// </summary>
		private class OwnersAdapter : DataBoundItemsBase
		{
			private OwnersCollection owners = null;
			public OwnersAdapter(OwnersCollection owners)
			{
				this.owners = owners;
			}

			/// <summary>
			/// The version bump and the Owner notification run on every call, even when
			/// dirtyEveryItem is false and no owner was dirtied.
			/// </summary>
			public override void DirtyList(bool dirtyEveryItem)
			{
				if (dirtyEveryItem)
					this.owners.DirtyAllOwners();

				this.owners.BumpVersion();
				this.owners.NotifyPropChange(PropertyIds.Owner);
			}

			public override void Clear()
			{
				this.owners.ClearHelper(false);
			}

			public override int Add(object value)
			{
				// A value that is not an Owner becomes null through the 'as' cast, and that null
				// is passed on to the helper.
				return this.owners.AddOwnerHelper(value as Owner);
			}

			public override int Count
			{
				get { return this.owners.Count; }
			}

			public override void RemoveAt(int index)
			{
				// The owner is looked up by index first and then removed by reference. An index
				// out of range fails at the lookup.
				this.owners.RemoveHelper(this.owners[index]);
			}

			public override object this[int index]
			{
				get { return this.owners[index]; }
			}
			public override IEnumerator GetEnumerator()
			{
				return this.owners.GetEnumerator();
			}
		}

		#endregion OwnersAdapter

		#region PropertyNames

		private string GetPropertyName(OwnersDataBindingPropertyId currentPropertyId)
		{
			return this.PropertyNames[(int)currentPropertyId];
		}
		/// <summary>
		/// The name is stripped before it is compared, so two inputs that strip to the same text
		/// count as no change. When nothing changes, descriptors are not rebuilt, owners are not
		/// dirtied and no notification is raised.
		/// </summary>
		private void SetPropertyName(string name, OwnersDataBindingPropertyId currentPropertyId)
		{
			string stripped = DataBindingUtils.StripMember(name);
			if (stripped != this.PropertyNames[(int)currentPropertyId])
			{
				this.PropertyNames[(int)currentPropertyId] = stripped;
				// Descriptors are rebuilt before the owners are dirtied, so re-read values go
				// through the new member name. Only the property tied to this member is dirtied on
				// each owner.
				this.InitializePropertyDescriptors();
                if (this.OwnerCalendarInfo != null)
				{
					OwnersCollection owners = this.OwnerCalendarInfo.Owners;
					for (int i = 0; i < owners.Count; i++)
					{
						Owner owner = owners[i];
						owner.DirtyBoundPropertyValue(currentPropertyId);
					}
				}
				// The notification comes last, after the name, the descriptors and the owners are
				// all updated.
				this.NotifyPropChange(notificationMapping[(int)currentPropertyId]);
			}
		}
		#endregion // PropertyNames

		#region KeyMember
		/// <summary>
		/// Gets or sets the data member or field name to which the <see cref="Owner.Key"/> will be bound.
		/// </summary>
		/// <remarks>The objects in the data source should have a field whose name matches this property value.</remarks>
		[Editor("System.Windows.Forms.Design.DataMemberFieldEditor, System.Design", typeof(System.Drawing.Design.UITypeEditor))]
        [LocalizedCategory("LC_Data")]
        [LocalizedDescription("LD_OwnersDataBinding_P_KeyMember")]
        [DefaultValue(null)]
		public string KeyMember
		{
			get { return this.GetPropertyName(OwnersDataBindingPropertyId.KeyMember); }
			set { this.SetPropertyName(value, OwnersDataBindingPropertyId.KeyMember); }
		}
		#endregion // KeyMember

		#region NameMember
		/// <summary>
		/// Gets or sets the data member or field name to which the <see cref="Owner.Name"/> will be bound.
		/// </summary>
		/// <remarks>The objects in the data source should have a field whose name matches this property value.</remarks>
		[Editor("System.Windows.Forms.Design.DataMemberFieldEditor, System.Design", typeof(System.Drawing.Design.UITypeEditor))]
        [LocalizedCategory("LC_Data")]
        [LocalizedDescription("LD_OwnersDataBinding_P_NameMember")]
        [DefaultValue(null)]
		public string NameMember
		{
			get { return this.GetPropertyName(OwnersDataBindingPropertyId.NameMember); }
			set { this.SetPropertyName(value, OwnersDataBindingPropertyId.NameMember); }
		}
		#endregion // NameMember

		#region EmailAddressMember
		/// <summary>
		/// Gets or sets the data member or field name to which the <see cref="Owner.EmailAddress"/> will be bound.
		/// </summary>
		/// <remarks>The objects in the data source should have a field whose name matches this property value.</remarks>
		[Editor("System.Windows.Forms.Design.DataMemberFieldEditor, System.Design", typeof(System.Drawing.Design.UITypeEditor))]
        [LocalizedCategory("LC_Data")]
        [LocalizedDescription("LD_OwnersDataBinding_P_EmailAddressMember")]
        [DefaultValue(null)]
		public string EmailAddressMember
		{
			get { return this.GetPropertyName(OwnersDataBindingPropertyId.EmailAddressMember); }
			set { this.SetPropertyName(value, OwnersDataBindingPropertyId.EmailAddressMember); }
		}
		#endregion // EmailAddressMember

		#region VisibleMember
		/// <summary>
		/// Gets or sets the data member or field name to which the <see cref="Owner.Visible"/> will be bound.
		/// </summary>
		/// <remarks>The objects in the data source should have a field whose name matches this property value.</remarks>
		[Editor("System.Windows.Forms.Design.DataMemberFieldEditor, System.Design", typeof(System.Drawing.Design.UITypeEditor))]
        [LocalizedCategory("LC_Data")]
        [LocalizedDescription("LD_OwnersDataBinding_P_VisibleMember")]
        [DefaultValue(null)]
		public string VisibleMember
		{
			get { return this.GetPropertyName(OwnersDataBindingPropertyId.VisibleMember); }
			set { this.SetPropertyName(value, OwnersDataBindingPropertyId.VisibleMember); }
		}
		#endregion // VisibleMember

		#region AllPropertiesMember

		/// <summary>
		/// Gets or sets the data member or field name to which all of the <see cref="Owner"/> properties will be bound.
		/// </summary>
		/// <remarks>
		/// <p class="body">The objects in the data source should have a field whose name matches this property value.  The data should be serialized in such a way that
		/// the serialized value has the same form as the values returned by the <see cref="DataObject.SerializePropertyValue(DataObject.PropertyErrorInfo,Infragistics.Win.UltraWinSchedule.DateSerializationMode)"/> method.
		/// When the appointment is passed to the <see cref="CalendarBase.AppointmentSynchronizing"/> event, you can determine the serialized value by using the 
		/// <see cref="AppointmentsDataBindingEventArgs.SerializedPropertyValue"/> property.
		/// </p>
		/// </remarks>
		[Editor("System.Windows.Forms.Design.DataMemberFieldEditor, System.Design", typeof(System.Drawing.Design.UITypeEditor))]
        [LocalizedCategory("LC_Data")]
        [LocalizedDescription("LD_OwnersDataBinding_P_AllPropertiesMember")]
        [DefaultValue(null)]
		public string AllPropertiesMember
		{
			get { return this.GetPropertyName(OwnersDataBindingPropertyId.AllPropertiesMember); }
			set { this.SetPropertyName(value, OwnersDataBindingPropertyId.AllPropertiesMember); }
		}

		#endregion // AllPropertiesMember

		#region ShouldSerialize
		/// <summary>
		/// Determines if any of the properties need to be serialized
		/// </summary>
		/// <returns>bool</returns>
		public bool ShouldSerialize()
		{
			// Any member that is not null, or any state held by the base class, makes the whole
			// object serializable.
			if (
				this.KeyMember != null ||
				this.NameMember != null ||
				this.EmailAddressMember != null ||
				this.VisibleMember != null ||
				this.AllPropertiesMember != null ||
				base.ShouldSerialize()
				)
				return true;
			return false; 
		}
		#endregion // ShouldSerialize

		#region Reset
		/// <summary>
		/// Resets the OwnersDataBinding properties.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public override void Reset()
		{
			// Members are cleared through their public setters, so each member that changes raises
			// its own notification. base.Reset runs after all of them.
			this.AllPropertiesMember = string.Empty;
			this.EmailAddressMember = string.Empty;
			this.KeyMember = string.Empty;
			this.NameMember = string.Empty;
			this.VisibleMember = string.Empty;
			base.Reset();
		}
		#endregion // Reset
	}
	#endregion // OwnersDataBinding
}
