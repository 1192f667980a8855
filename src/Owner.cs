using System;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinSchedule
{
	#region Owner

	/// <summary>
	/// An owner of appointments and notes, created by the <see cref="OwnersDataBinding"/> for one row of its data source.
	/// </summary>
	public class Owner : SubObjectBase, IDataBoundItem
	{
		#region Private members

		private static Type[] propertyTypes = new Type[]
		{
			typeof(string), typeof(string), typeof(string), typeof(bool)
		};

		private UltraCalendarInfo	calendarInfo	= null;
		private object				listObject		= null;
		private object[]			values			= new object[propertyTypes.Length];

		#endregion // Private members

		#region Constructor

		internal Owner(UltraCalendarInfo calendarInfo, int listIndex, object listObject)
		{
			this.calendarInfo = calendarInfo;
			this.listObject = listObject;
		}

		#endregion // Constructor

		#region Properties

		/// <summary>
		/// Gets or sets the key which appointments and notes use to name their owner.
		/// </summary>
		public string Key
		{
			get { return this.values[(int)OwnersDataBindingPropertyId.KeyMember] as string; }
			set { this.SetValue(OwnersDataBindingPropertyId.KeyMember, value); }
		}

		/// <summary>
		/// Gets or sets the name.
		/// </summary>
		public string Name
		{
			get { return this.values[(int)OwnersDataBindingPropertyId.NameMember] as string; }
			set { this.SetValue(OwnersDataBindingPropertyId.NameMember, value); }
		}

		/// <summary>
		/// Gets or sets the email address.
		/// </summary>
		public string EmailAddress
		{
			get { return this.values[(int)OwnersDataBindingPropertyId.EmailAddressMember] as string; }
			set { this.SetValue(OwnersDataBindingPropertyId.EmailAddressMember, value); }
		}

		/// <summary>
		/// Gets or sets whether the owner is visible; true when the data source has no value.
		/// </summary>
		public bool Visible
		{
			get
			{
				object value = this.values[(int)OwnersDataBindingPropertyId.VisibleMember];
				return value is bool ? (bool)value : true;
			}
			set { this.SetValue(OwnersDataBindingPropertyId.VisibleMember, value); }
		}

		#endregion // Properties

		#region Bound values

		private void SetValue(OwnersDataBindingPropertyId propertyId, object value)
		{
			this.SetCachedValue(propertyId, value);
			this.calendarInfo.DataBindingsForOwners.SetBoundValue(this, this.listObject, propertyId, value, null, null);
			this.NotifyPropChange(PropertyIds.Owner);
		}

		private void SetCachedValue(OwnersDataBindingPropertyId propertyId, object value)
		{
			// appointments and notes linked to the old key link again by their OwnerKey; a new owner has no links yet
			if (propertyId == OwnersDataBindingPropertyId.KeyMember && this.Key != null && !object.Equals(value, this.Key))
			{
				this.calendarInfo.Appointments.RemoveAllAppointmentsForOwnerInternal(this);
				this.calendarInfo.Notes.RemoveAllNotesForOwnerInternal(this);
			}

			this.values[(int)propertyId] = value;
		}

		/// <summary>
		/// Re-reads the value of one property from the row; all of them for the AllPropertiesMember.
		/// </summary>
		internal void DirtyBoundPropertyValue(OwnersDataBindingPropertyId propertyId)
		{
			if (propertyId == OwnersDataBindingPropertyId.AllPropertiesMember)
				((IDataBoundItem)this).DirtyItem(false);
			else
				this.SetCachedValue(propertyId, this.calendarInfo.DataBindingsForOwners.GetBoundValue(this.listObject, propertyId, propertyTypes[(int)propertyId]));
		}

		bool IDataBoundItem.DirtyItem(bool notify)
		{
			for (int i = 0; i < this.values.Length; i++)
				this.DirtyBoundPropertyValue((OwnersDataBindingPropertyId)i);

			if (notify)
				this.NotifyPropChange(PropertyIds.Owner);

			return this.Key != null && this.Key.Length > 0;
		}

		/// <summary>
		/// Passes a change of the owner on to the owners collection.
		/// </summary>
		internal void OnThisObjectChanged(SubObjectBase sender, Enum propId)
		{
			this.calendarInfo.Owners.NotifyPropChange(PropertyIds.Owner);
		}

		#endregion // Bound values
	}

	#endregion // Owner
}
