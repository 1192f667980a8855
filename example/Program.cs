/*
 * Exercises the schedule component end to end: both tables are bound, each appointment resolves
 * its owner by key, one appointment's edits are written back to its row, and then a selection and
 * an offset are printed.
 */
using System;
using System.Data;
using System.Globalization;
using Infragistics.Win.UltraWinSchedule;

// Binds an owners table and an appointments table whose dates are German-style strings, changes one
// appointment, selects a date range and shows a UTC offset as the designer would.
class Program
{
	static void Main()
	{
		DataTable owners = new DataTable("Owners");
		owners.Columns.Add("Key");
		owners.Columns.Add("Name");
		owners.Rows.Add("ann", "Ann Smith");
		owners.Rows.Add("bob", "Bob Jones");

		DataTable appointments = new DataTable("Appointments");
		appointments.Columns.Add("Subject");
		appointments.Columns.Add("Begins");
		appointments.Columns.Add("Ends");
		appointments.Columns.Add("Who");
		appointments.Rows.Add("Planning", "10.03.2026 09:00", "10.03.2026 10:30", "ann");
		appointments.Rows.Add("Review", "11.03.2026 14:00", "11.03.2026 15:00", "bob");

		UltraCalendarInfo calendarInfo = new UltraCalendarInfo();
		calendarInfo.DataBindingsForOwners.DataSource = owners;

		AppointmentsDataBinding binding = calendarInfo.DataBindingsForAppointments;
		binding.StartDateTimeMember = "Begins";
		binding.EndDateTimeMember = "Ends";
		binding.OwnerKeyMember = "Who";
		binding.DateTimeFormatString = "dd.MM.yyyy HH:mm";
		// Appointment setters pass this format string and format info to SetBoundValue each time
		// they write back to the row.
		binding.DateTimeFormatInfo = CultureInfo.GetCultureInfo("de-DE").DateTimeFormat;
		binding.DataSource = appointments;

		// Owner compares the appointment's OwnerKey with each owner's Key, caches the match, and
		// returns null when none matches.
		foreach (Appointment appointment in calendarInfo.Appointments)
			Console.WriteLine("{0:yyyy-MM-dd HH:mm} to {1:HH:mm}  {2}, with {3}", appointment.StartDateTime, appointment.EndDateTime, appointment.Subject, appointment.Owner.Name);

		Appointment review = calendarInfo.Appointments[1];
		// The setter caches the new value and converts it to UTC before writing only under
		// SerializeDatesAsUniversalTime.
		review.StartDateTime = review.StartDateTime.AddHours(-1);
		review.Subject = "Code review";
		DataRow row = appointments.Rows[1];
		Console.WriteLine("Row written back: {0} | {1} | {2} | {3}", row["Subject"], row["Begins"], row["Ends"], row["Who"]);

		DateRange range = calendarInfo.SelectedDateRanges.Add(new DateTime(2026, 3, 12, 18, 0, 0), new DateTime(2026, 3, 9, 8, 0, 0));
		Console.Write("Selected days:");
		foreach (Day day in range.Days)
			Console.Write(" {0:yyyy-MM-dd}", day.Date);
		Console.WriteLine();

		TimeSpan offset = TimeSpan.FromHours(-1);
		// TimeZoneInfo stores BaseUtcOffset negated (UTC = local + offset), so -01:00 is the bias
		// of a zone one hour ahead of UTC.
		Console.WriteLine("UTC offset {0}: {1}", offset, new TimeZoneUtcOffsetTypeConverter().ConvertToString(offset));
	}
}
