using System;
using System.Resources;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// Gives the strings of the library's resources.
	/// </summary>
	internal sealed class SR
	{
		private static ResourceManager resources = new ResourceManager(typeof(SR));

		private SR()
		{
		}

		/// <summary>
		/// Returns the resource string named <paramref name="name"/>.
		/// </summary>
		public static string GetString(string name)
		{
			return resources.GetString(name);
		}
	}
}
