using System;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// An object created for one row of a data source.
	/// </summary>
	internal interface IDataBoundItem
	{
		/// <summary>
		/// Re-reads every bound value from the row and returns whether the row makes a valid item.
		/// </summary>
		/// <param name="notify">True to announce the change of the item.</param>
		bool DirtyItem(bool notify);
	}
}
