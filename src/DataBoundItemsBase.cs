using System;
using System.Collections;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// The list of the items that a data binding creates, as the binding sees it.
	/// </summary>
	internal abstract class DataBoundItemsBase : IList
	{
		/// <summary>
		/// Announces that the list has changed; re-reads every item when <paramref name="dirtyEveryItem"/> is true.
		/// </summary>
		public abstract void DirtyList(bool dirtyEveryItem);

		public abstract void Clear();

		public abstract int Add(object value);

		public abstract int Count { get; }

		public abstract void RemoveAt(int index);

		public abstract object this[int index] { get; }

		public abstract IEnumerator GetEnumerator();

		#region IList

		object IList.this[int index]
		{
			get { return this[index]; }
			// Items enter only through Add, so setting by index is not supported.
			set { throw new NotSupportedException(); }
		}

		bool IList.IsReadOnly
		{
			get { return false; }
		}

		bool IList.IsFixedSize
		{
			get { return false; }
		}

		bool IList.Contains(object value)
		{
			return ((IList)this).IndexOf(value) >= 0;
		}

		int IList.IndexOf(object value)
		{
			for (int i = 0; i < this.Count; i++)
			{
				// Compares references, not Equals, so Contains finds the exact item instance.
				if (this[i] == value)
					return i;
			}

			return -1;
		}

		void IList.Insert(int index, object value)
		{
			// Order follows the bound list, so items cannot be inserted at a position.
			throw new NotSupportedException();
		}

		void IList.Remove(object value)
		{
			int index = ((IList)this).IndexOf(value);

			if (index >= 0)
				this.RemoveAt(index);
		}

		void ICollection.CopyTo(Array array, int index)
		{
			for (int i = 0; i < this.Count; i++)
				array.SetValue(this[i], index + i);
		}

		bool ICollection.IsSynchronized
		{
			get { return false; }
		}

		object ICollection.SyncRoot
		{
			get { return this; }
		}

		#endregion // IList
	}
}
