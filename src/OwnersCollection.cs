using System;
using System.Collections;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// The owners of an <see cref="UltraCalendarInfo"/>.
	/// </summary>
	public class OwnersCollection : SubObjectBase, IEnumerable
	{
		#region Private members

		private ArrayList	owners		= new ArrayList();
		private int			version		= 0;

		#endregion // Private members

		#region Public members

		/// <summary>
		/// Returns the number of owners.
		/// </summary>
		public int Count
		{
			get { return this.owners.Count; }
		}

		/// <summary>
		/// Returns the owner at <paramref name="index"/>.
		/// </summary>
		public Owner this[int index]
		{
			get { return (Owner)this.owners[index]; }
		}

		/// <summary>
		/// Returns the owner whose <see cref="Owner.Key"/> is <paramref name="key"/>, or null.
		/// </summary>
		public Owner this[string key]
		{
			get
			{
				foreach (Owner owner in this.owners)
				{
					if (key != null && key == owner.Key)
						return owner;
				}

				return null;
			}
		}

		/// <summary>
		/// Returns an enumerator over the owners.
		/// </summary>
		public IEnumerator GetEnumerator()
		{
			return this.owners.GetEnumerator();
		}

		#endregion // Public members

		#region Internal members

		internal int AddOwnerHelper(Owner owner)
		{
			return this.owners.Add(owner);
		}

		internal void RemoveHelper(Owner owner)
		{
			this.owners.Remove(owner);
		}

		internal void ClearHelper(bool notify)
		{
			this.owners.Clear();

			if (notify)
				this.NotifyPropChange(PropertyIds.Owner);
		}

		internal void BumpVersion()
		{
			this.version++;
		}

		/// <summary>
		/// Re-reads every owner from its row.
		/// </summary>
		internal void DirtyAllOwners()
		{
			foreach (IDataBoundItem owner in this.owners)
				owner.DirtyItem(false);
		}

		#endregion // Internal members
	}
}
