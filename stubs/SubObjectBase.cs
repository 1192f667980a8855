// Stand-in for the maker's shared assembly (Infragistics.Shared): the base of the library's sub-objects,
// which announces a change of one of their properties to whoever listens.
using System;

namespace Infragistics.Shared
{
	/// <summary>
	/// Delegate of the <see cref="SubObjectBase.SubObjectPropChanged"/> event.
	/// </summary>
	public delegate void SubObjectPropChangeEventHandler(SubObjectBase sender, Enum propId);

	/// <summary>
	/// Base class of the objects which announce changes of their properties.
	/// </summary>
	public abstract class SubObjectBase
	{
		/// <summary>
		/// Occurs when a property of the object has changed.
		/// </summary>
		public event SubObjectPropChangeEventHandler SubObjectPropChanged;

		/// <summary>
		/// Raises <see cref="SubObjectPropChanged"/> for the property identified by <paramref name="propId"/>.
		/// </summary>
		public void NotifyPropChange(Enum propId)
		{
			if (this.SubObjectPropChanged != null)
				this.SubObjectPropChanged(this, propId);
		}
	}
}
