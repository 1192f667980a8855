/*
 * Tests the binding of appointments to a DataTable through an UltraCalendarInfo's
 * DataBindingsForAppointments. Setting DataSource builds an Appointment for each row that has both
 * dates, and the tests check how members find columns, how dates are parsed, converted and written
 * back, how row edits flow into the Appointments collection, and how Reset unbinds. Each test
 * builds its own table and calendar info. The assembly attribute turns off parallel runs, so tests
 * that depend on the current culture or local time zone never overlap.
 */
using System;
using System.Data;
using System.Globalization;
using System.Xml;
using Infragistics.Win.UltraWinSchedule;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class AppointmentsDataBindingTests
{
	/// <summary>
	/// Names ending in "DateTime" get DateTime columns and all other names get string columns. For
	/// example, Table("Subject", "StartDateTime") gives one string column and one DateTime column.
	/// </summary>
	internal static DataTable Table(params string[] columns)
	{
		DataTable table = new DataTable();
		foreach (string column in columns)
			table.Columns.Add(column, column.EndsWith("DateTime") ? typeof(DateTime) : typeof(string));
		return table;
	}

	[Fact]
	public void BindsAppointmentsAndWritesChangesBackToTheRow()
	{
		// These columns are untyped, so both dates are stored as text and have to be parsed with
		// the format set below.
		DataTable table = new DataTable();
		table.Columns.Add("Subject");
		table.Columns.Add("StartDateTime");
		table.Columns.Add("EndDateTime");
		table.Rows.Add("Planning", "10.03.2026 09:00", "10.03.2026 10:30");
		UltraCalendarInfo info = new UltraCalendarInfo();
		AppointmentsDataBinding binding = info.DataBindingsForAppointments;
		// The format string and the German format info are set before DataSource, so the first
		// read already parses "09:00" and "10:30" as day.month.year times.
		binding.DateTimeFormatString = "dd.MM.yyyy HH:mm";
		binding.DateTimeFormatInfo = CultureInfo.GetCultureInfo("de-DE").DateTimeFormat;
		binding.DataSource = table;

		Appointment appointment = info.Appointments[0];
		Assert.Equal(1, info.Appointments.Count);
		Assert.Equal("Planning", appointment.Subject);
		Assert.Equal(new DateTime(2026, 3, 10, 9, 0, 0), appointment.StartDateTime);
		Assert.Equal(new DateTime(2026, 3, 10, 10, 30, 0), appointment.EndDateTime);

		// Each setter writes straight back to the row, and a date going into a string column is
		// formatted with the same format string, which gives "… 08:15".
		appointment.Subject = "Review";
		appointment.StartDateTime = new DateTime(2026, 3, 10, 8, 15, 0);
		Assert.Equal("Review", table.Rows[0]["Subject"]);
		Assert.Equal("10.03.2026 08:15", table.Rows[0]["StartDateTime"]);
	}

	[Fact]
	public void FindsFieldsByMemberNamesSetBeforeOrAfterBinding()
	{
		// The column names differ from the property names, so each member has to be set for its
		// field to be found.
		DataTable table = Table("Title", "Notes", "FromDateTime", "ToDateTime");
		table.Rows.Add("title", "notes", new DateTime(2026, 3, 10, 9, 0, 0), new DateTime(2026, 3, 10, 10, 0, 0));
		UltraCalendarInfo info = new UltraCalendarInfo();
		AppointmentsDataBinding binding = info.DataBindingsForAppointments;
		binding.SubjectMember = "Title";
		// Only the field after the last dot counts, and the lower-case "todatetime" is expected to
		// find the ToDateTime column.
		binding.StartDateTimeMember = "Appointments.FromDateTime";
		binding.EndDateTimeMember = "todatetime";
		binding.DataSource = table;
		Assert.Equal("title", info.Appointments[0].Subject);
		Assert.Equal(new DateTime(2026, 3, 10, 9, 0, 0), info.Appointments[0].StartDateTime);

		// Changing a member after binding re-reads the rows, so Subject now comes from the Notes
		// column.
		binding.SubjectMember = "Notes";
		Assert.Equal("notes", info.Appointments[0].Subject);
	}

	[Fact]
	public void ReadsUniversalTimeFieldsAsLocalTimes()
	{
		DataTable table = Table("StartDateTime", "EndDateTime");
		DateTime utc = new DateTime(2026, 3, 10, 9, 0, 0, DateTimeKind.Utc);
		table.Rows.Add(utc, utc.AddHours(1));
		UltraCalendarInfo info = new UltraCalendarInfo();
		// In this mode a stored UTC value is read back as local time with Kind Local.
		info.DataBindingsForAppointments.DateMembersSerializationMode = DateSerializationMode.SerializeDatesAsUniversalTime;
		info.DataBindingsForAppointments.DataSource = table;

		Assert.Equal(utc.ToLocalTime(), info.Appointments[0].StartDateTime);
		Assert.Equal(DateTimeKind.Local, info.Appointments[0].StartDateTime.Kind);
	}

	[Fact]
	public void ReadsAndWritesPropertiesWithoutAFieldInTheSerializedValue()
	{
		DataTable table = Table("Subject", "AllProperties");
		// The AllProperties column holds the appointment as XML. A "Z" time in it is read as UTC
		// and turned into local time.
		table.Rows.Add("own field", "<Appointment><Subject>serialized</Subject><StartDateTime>2026-03-10T09:00:00Z</StartDateTime>" +
			"<EndDateTime>2026-03-10T10:00:00Z</EndDateTime><AllDayEvent>true</AllDayEvent><ReminderUnits>Hours</ReminderUnits></Appointment>");
		UltraCalendarInfo info = new UltraCalendarInfo();
		info.DataBindingsForAppointments.DataSource = table;

		Appointment appointment = info.Appointments[0];
		// A property with its own column takes that column's value over the serialized one.
		// AllDayEvent and ReminderUnits have no column, so they come from the XML.
		Assert.Equal("own field", appointment.Subject);
		Assert.Equal(new DateTime(2026, 3, 10, 9, 0, 0, DateTimeKind.Utc).ToLocalTime(), appointment.StartDateTime);
		Assert.True(appointment.AllDayEvent);
		Assert.Equal(ReminderUnits.Hours, appointment.ReminderUnits);

		// Changes to properties without a column are written back into the XML, and EndDateTime is
		// written as UTC text with a "Z".
		appointment.Description = "more";
		appointment.EndDateTime = new DateTime(2026, 3, 10, 11, 0, 0, DateTimeKind.Utc).ToLocalTime();
		XmlDocument document = new XmlDocument();
		document.LoadXml((string)table.Rows[0]["AllProperties"]);
		Assert.Equal("more", document.DocumentElement["Description"].InnerText);
		Assert.Equal("2026-03-10T11:00:00Z", document.DocumentElement["EndDateTime"].InnerText);
	}

	[Fact]
	public void FollowsRowsAddedEditedAndDeletedAndSkipsRowsWithoutDates()
	{
		DataTable table = Table("Subject", "StartDateTime", "EndDateTime");
		DateTime start = new DateTime(2026, 3, 10, 9, 0, 0);
		table.Rows.Add("first", start, start.AddHours(1));
		UltraCalendarInfo info = new UltraCalendarInfo();
		info.DataBindingsForAppointments.DataSource = table;

		// A row without an end date gives no appointment, so from here on row indexes and
		// Appointments indexes differ: row 2 is Appointments[1].
		table.Rows.Add("no end", start, null);
		table.Rows.Add("second", start, start.AddHours(2));
		Assert.Equal(new[] { "first", "second" }, new[] { info.Appointments[0].Subject, info.Appointments[1].Subject });

		Appointment second = info.Appointments[1];
		table.Rows[2]["Subject"] = "edited";
		// Editing a bound row updates the existing Appointment instead of replacing it.
		Assert.Same(second, info.Appointments[1]);
		Assert.Equal("edited", second.Subject);

		// Once the row gets an end date, its appointment appears in row order, between "first" and
		// "edited". Clearing the end date removes it again.
		table.Rows[1]["EndDateTime"] = start.AddHours(3);
		Assert.Equal(new[] { "first", "no end", "edited" }, new[] { info.Appointments[0].Subject, info.Appointments[1].Subject, info.Appointments[2].Subject });
		table.Rows[1]["EndDateTime"] = DBNull.Value;
		Assert.Equal(2, info.Appointments.Count);

		// Deleting a row removes its appointment, and the remaining one moves to index 0.
		table.Rows[0].Delete();
		Assert.Equal(1, info.Appointments.Count);
		Assert.Equal("edited", info.Appointments[0].Subject);
	}

	[Fact]
	public void RefusesASingleObjectAndResetUnbinds()
	{
		UltraCalendarInfo info = new UltraCalendarInfo();
		AppointmentsDataBinding binding = info.DataBindingsForAppointments;
		// An object that isn't a list is refused with an Exception whose message holds this text,
		// and the binding stays unset.
		Exception error = Assert.Throws<Exception>(() => binding.DataSource = new Version(1, 0));
		Assert.Contains("cannot be bound individually", error.Message);
		Assert.False(binding.ShouldSerialize());

		DataTable table = Table("Title", "StartDateTime", "EndDateTime");
		table.Rows.Add("title", DateTime.Today, DateTime.Today);
		// Setting a member and a DataSource makes the binding worth serializing. Reset clears both
		// and empties Appointments.
		binding.SubjectMember = "Title";
		binding.DataSource = table;
		Assert.True(binding.ShouldSerialize());

		binding.Reset();
		Assert.False(binding.ShouldSerialize());
		Assert.Equal(0, info.Appointments.Count);
	}
}
