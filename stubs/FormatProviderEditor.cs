// Stand-in for the maker's shared assembly (Infragistics.Win): a plain type editor, the value is
// edited as text through FormatProviderTypeConverter.
using System.Drawing.Design;

namespace Infragistics.Win
{
	/// <summary>
	/// Type editor of an IFormatProvider property.
	/// </summary>
	public class FormatProviderEditor : UITypeEditor
	{
	}
}
