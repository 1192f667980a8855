/*
 * Drives the design-time editors and converters the way a property grid does. A fake editor
 * service hands the editor's drop-down control to a test callback, which plays the user, and the
 * edited value is then read back. The tests cover the LogicalDayDuration drop-down, the UTC offset
 * picker and its text form, the DateTimeFormatInfo converter, and the category and description of
 * a binding property.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Drawing.Design;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using Infragistics.Win.UltraWinSchedule;
using Xunit;

public class DesignerTests
{
	// The drop-down of a property grid: the user acts on the editor's control.
	private class EditorService : IServiceProvider, IWindowsFormsEditorService
	{
		private Action<Control> user;

		public EditorService(Action<Control> user)
		{
			this.user = user;
		}

		public object GetService(Type serviceType)
		{
			return this;
		}

		public void DropDownControl(Control control)
		{
			this.user(control);
		}

		public void CloseDropDown()
		{
		}

		public DialogResult ShowDialog(Form dialog)
		{
			return DialogResult.None;
		}
	}

	/// <summary>
	/// Formats a duration as the editor's text box shows it, with the current culture's time
	/// separator. For example, Time(1, 30) gives "01:30" where the separator is ':'.
	/// </summary>
	private static string Time(int hours, int minutes)
	{
		return hours.ToString("00") + CultureInfo.CurrentCulture.DateTimeFormat.TimeSeparator + minutes.ToString("00");
	}

	/// <summary>
	/// Finds the editor through the property's Editor attribute and expects a drop-down with
	/// exactly one TrackBar and one TextBox. The returned value is then stored through the property
	/// descriptor.
	/// </summary>
	private static TimeSpan EditLogicalDayDuration(Action<TrackBar, TextBox> user)
	{
		UltraCalendarInfo info = new UltraCalendarInfo();
		PropertyDescriptor property = TypeDescriptor.GetProperties(info)["LogicalDayDuration"];
		UITypeEditor editor = (UITypeEditor)property.GetEditor(typeof(UITypeEditor));
		Assert.Equal(UITypeEditorEditStyle.DropDown, editor.GetEditStyle(null));

		EditorService service = new EditorService(control =>
			user(control.Controls.OfType<TrackBar>().Single(), control.Controls.OfType<TextBox>().Single()));
		property.SetValue(info, editor.EditValue(null, service, property.GetValue(info)));
		return info.LogicalDayDuration;
	}

	[Fact]
	public void EditsTheLogicalDayDurationWithTheTrackBar()
	{
		TimeSpan value = EditLogicalDayDuration((trackBar, box) =>
		{
			// The track bar counts minutes from 1 to 1440, that is 24 hours. Moving it to 90 shows
			// "01:30" and yields 90 minutes.
			Assert.Equal(1, trackBar.Minimum);
			Assert.Equal(1440, trackBar.Maximum);
			Assert.Equal(Time(24, 0), box.Text);
			trackBar.Value = 90;
			Assert.Equal(Time(1, 30), box.Text);
		});
		Assert.Equal(TimeSpan.FromMinutes(90), value);
	}

	[Fact]
	public void TakesATypedTimeAndRestoresTheBoxWhenItIsNoTime()
	{
		// OnLeave is protected, so it is invoked by reflection to imitate focus leaving the box.
		MethodInfo onLeave = typeof(Control).GetMethod("OnLeave", BindingFlags.Instance | BindingFlags.NonPublic);
		TimeSpan value = EditLogicalDayDuration((trackBar, box) =>
		{
			box.Text = Time(2, 30);
			// "later" is not a time, so leaving the box restores the last valid text, 02:30, which
			// gives 150 minutes.
			box.Text = "later";
			onLeave.Invoke(box, new object[] { EventArgs.Empty });
			Assert.Equal(Time(2, 30), box.Text);
		});
		Assert.Equal(TimeSpan.FromMinutes(150), value);
	}

	[Fact]
	public void PicksAUtcOffsetFromTheTimeZones()
	{
		System.TimeZoneInfo[] zones = System.TimeZoneInfo.GetSystemTimeZones().ToArray();
		// Picks a zone with a base offset of +1 hour. Selecting it yields a bias of −1 hour,
		// because TimeZoneInfo negates the base offset, and the item reads "(GMT+01:00) " followed
		// by the zone id.
		int index = Array.FindIndex(zones, zone => zone.BaseUtcOffset == TimeSpan.FromHours(1));
		string text = null;
		TimeZoneUtcOffsetTypeEditor editor = new TimeZoneUtcOffsetTypeEditor();
		object value = editor.EditValue(null, new EditorService(control =>
		{
			ListBox list = (ListBox)control;
			Assert.Equal(zones.Length, list.Items.Count);
			list.SelectedIndex = index;
			text = list.Text;
		}), TimeSpan.Zero);

		Assert.Equal(TimeSpan.FromHours(-1), value);
		Assert.Equal("(GMT+01:00) " + zones[index].Id, text);
		// When the callback selects nothing, the value passed in comes back unchanged.
		Assert.Equal(TimeSpan.FromHours(2), editor.EditValue(null, new EditorService(control => { }), TimeSpan.FromHours(2)));
	}

	[Fact]
	public void WritesTheUtcOffsetAsText()
	{
		TypeConverter converter = new TimeZoneUtcOffsetTypeConverter();
		// The text shows the bias with its sign flipped: zero is "(GMT)", −1 hour is "(GMT+01:00)"
		// and +5:30 is "(GMT-05:30)". The InstanceDescriptor rebuilds the same TimeSpan for code
		// serialization.
		Assert.Equal("(GMT)", converter.ConvertToString(TimeSpan.Zero));
		Assert.Equal("(GMT+01:00)", converter.ConvertToString(TimeSpan.FromHours(-1)));
		Assert.Equal("(GMT-05:30)", converter.ConvertToString(new TimeSpan(5, 30, 0)));
		InstanceDescriptor descriptor = (InstanceDescriptor)converter.ConvertTo(new TimeSpan(5, 30, 0), typeof(InstanceDescriptor));
		Assert.Equal(new TimeSpan(5, 30, 0), descriptor.Invoke());
	}

	[Fact]
	public void SetsTheDateTimeFormatInfoFromACultureName()
	{
		AppointmentsDataBinding binding = new UltraCalendarInfo().DataBindingsForAppointments;
		PropertyDescriptor property = TypeDescriptor.GetProperties(binding)["DateTimeFormatInfo"];
		// The converter turns a culture name into that culture's DateTimeFormatInfo and back into
		// the name, and empty text sets null.
		property.SetValue(binding, property.Converter.ConvertFromString("de-DE"));
		Assert.Equal(CultureInfo.GetCultureInfo("de-DE").DateTimeFormat.ShortDatePattern, ((DateTimeFormatInfo)binding.DateTimeFormatInfo).ShortDatePattern);
		Assert.Equal("de-DE", property.Converter.ConvertToString(binding.DateTimeFormatInfo));

		property.SetValue(binding, property.Converter.ConvertFromString(""));
		Assert.Null(binding.DateTimeFormatInfo);
	}

	[Fact]
	public void DescribesTheBindingPropertiesFromTheResources()
	{
		// The descriptor is expected to carry the "Data" category and this description text for
		// SubjectMember.
		PropertyDescriptor property = TypeDescriptor.GetProperties(typeof(AppointmentsDataBinding))["SubjectMember"];
		Assert.Equal("Data", property.Category);
		Assert.Equal("The field to which the appointment's Subject is bound.", property.Description);
	}
}
