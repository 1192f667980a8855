namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// Identifies the properties of an OwnersDataBinding.
	/// </summary>
	public enum OwnersDataBindingPropertyId
	{
		/// <summary>The KeyMember property.</summary>
		KeyMember,

		/// <summary>The NameMember property.</summary>
		NameMember,

		/// <summary>The EmailAddressMember property.</summary>
		EmailAddressMember,

		/// <summary>The VisibleMember property.</summary>
		VisibleMember,

		/// <summary>The AllPropertiesMember property.</summary>
		AllPropertiesMember
	}
}
