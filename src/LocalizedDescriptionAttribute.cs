using System;
using System.ComponentModel;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// Description attribute whose text comes from the library's resources.
	/// </summary>
	[AttributeUsage(AttributeTargets.All)]
	internal sealed class LocalizedDescriptionAttribute : DescriptionAttribute
	{
		public LocalizedDescriptionAttribute(string description) : base(description)
		{
		}

		public override string Description
		{
			get { return SR.GetString(this.DescriptionValue); }
		}
	}
}
