using System;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// A note of an owner on a date.
	/// </summary>
	public class Note
	{
		#region Private members

		private UltraCalendarInfo	calendarInfo	= null;
		private DateTime			date;
		private string				description		= null;
		private string				ownerKey		= null;
		private Owner				owner			= null;

		#endregion // Private members

		internal Note(UltraCalendarInfo calendarInfo, DateTime date, string description, string ownerKey)
		{
			this.calendarInfo = calendarInfo;
			this.date = date;
			this.description = description;
			this.ownerKey = ownerKey;
		}

		/// <summary>
		/// Returns the date of the note.
		/// </summary>
		public DateTime Date
		{
			get { return this.date; }
		}

		/// <summary>
		/// Returns the text of the note.
		/// </summary>
		public string Description
		{
			get { return this.description; }
		}

		/// <summary>
		/// Returns the key of the note's owner.
		/// </summary>
		public string OwnerKey
		{
			get { return this.ownerKey; }
		}

		/// <summary>
		/// Returns the owner whose Key is the <see cref="OwnerKey"/>, or null.
		/// </summary>
		public Owner Owner
		{
			get
			{
				if (this.owner == null)
					this.owner = this.calendarInfo.Owners[this.ownerKey];

				return this.owner;
			}
		}

		internal void ClearCachedOwner(Owner owner)
		{
			if (owner == null || owner == this.owner)
				this.owner = null;
		}
	}
}
