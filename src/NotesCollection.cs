using System;
using System.Collections;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// The notes of an <see cref="UltraCalendarInfo"/>.
	/// </summary>
	public class NotesCollection : SubObjectBase, IEnumerable
	{
		private UltraCalendarInfo	calendarInfo;
		private ArrayList			notes			= new ArrayList();

		internal NotesCollection(UltraCalendarInfo calendarInfo)
		{
			this.calendarInfo = calendarInfo;
		}

		/// <summary>
		/// Adds a note of the owner whose key is <paramref name="ownerKey"/> and returns it.
		/// </summary>
		public Note Add(DateTime date, string description, string ownerKey)
		{
			Note note = new Note(this.calendarInfo, date, description, ownerKey);
			this.notes.Add(note);
			return note;
		}

		/// <summary>
		/// Returns the number of notes.
		/// </summary>
		public int Count
		{
			get { return this.notes.Count; }
		}

		/// <summary>
		/// Returns the note at <paramref name="index"/>.
		/// </summary>
		public Note this[int index]
		{
			get { return (Note)this.notes[index]; }
		}

		/// <summary>
		/// Returns an enumerator over the notes.
		/// </summary>
		public IEnumerator GetEnumerator()
		{
			return this.notes.GetEnumerator();
		}

		/// <summary>
		/// Drops the cached owner of the notes of <paramref name="owner"/>, of all when it is null.
		/// </summary>
		internal void RemoveAllNotesForOwnerInternal(Owner owner)
		{
			foreach (Note note in this.notes)
				note.ClearCachedOwner(owner);
		}
	}
}
