using System;
using System.Collections;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// The appointments of an <see cref="UltraCalendarInfo"/>.
	/// </summary>
	public class AppointmentsCollection : SubObjectBase, IEnumerable
	{
		#region Private members

		private ArrayList	appointments	= new ArrayList();
		private int			versionNumber	= 0;

		#endregion // Private members

		#region Public members

		/// <summary>
		/// Returns the number of appointments.
		/// </summary>
		public int Count
		{
			get { return this.appointments.Count; }
		}

		/// <summary>
		/// Returns the appointment at <paramref name="index"/>.
		/// </summary>
		public Appointment this[int index]
		{
			get { return (Appointment)this.appointments[index]; }
		}

		/// <summary>
		/// Returns an enumerator over the appointments.
		/// </summary>
		public IEnumerator GetEnumerator()
		{
			return this.appointments.GetEnumerator();
		}

		#endregion // Public members

		#region Internal members

		private void Notify(bool notify)
		{
			if (notify)
				this.NotifyPropChange(PropertyIds.Appointment);
		}

		internal int AddAppointmentHelper(Appointment appointment, bool notify)
		{
			int index = this.appointments.Add(appointment);
			this.Notify(notify);
			return index;
		}

		internal void RemoveHelper(Appointment appointment, bool notify)
		{
			this.appointments.Remove(appointment);
			this.Notify(notify);
		}

		internal void ClearHelper(bool notify)
		{
			this.appointments.Clear();
			this.Notify(notify);
		}

		internal void BumpVersionNumber()
		{
			this.versionNumber++;
		}

		/// <summary>
		/// Re-reads every appointment from its row, which also drops its cached owner.
		/// </summary>
		internal void DirtyAllAppointments(bool notify)
		{
			foreach (IDataBoundItem appointment in this.appointments)
				appointment.DirtyItem(false);

			this.Notify(notify);
		}

		/// <summary>
		/// Drops the cached owner of the appointments of <paramref name="owner"/>, of all when it is null.
		/// </summary>
		internal void RemoveAllAppointmentsForOwnerInternal(Owner owner)
		{
			foreach (Appointment appointment in this.appointments)
				appointment.ClearCachedOwner(owner);
		}

		#endregion // Internal members
	}
}
