/*
 * Tests that binding a DataTable as the owners source creates owners, fills their fields, and
 * links appointments and notes to owners by owner key. Each test builds its table with the table
 * helper from the appointment tests and binds it. Some tests then edit the table or an owner and
 * check that the links and the source row follow the change.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Infragistics.Win.UltraWinSchedule;
using Xunit;

public class OwnersDataBindingTests
{
	/// <summary>
	/// Binds one appointment and adds one note, both carrying the given owner key, before any
	/// owners exist, so a test can check the linking once owners are bound.
	/// </summary>
	private static UltraCalendarInfo BindAppointmentOf(string ownerKey)
	{
		DataTable appointments = AppointmentsDataBindingTests.Table("OwnerKey", "StartDateTime", "EndDateTime");
		appointments.Rows.Add(ownerKey, DateTime.Today, DateTime.Today);
		UltraCalendarInfo info = new UltraCalendarInfo();
		info.DataBindingsForAppointments.DataSource = appointments;
		info.Notes.Add(DateTime.Today, "note", ownerKey);
		return info;
	}

	[Fact]
	public void BindsOwnersAndLinksAppointmentsAndNotes()
	{
		DataTable owners = AppointmentsDataBindingTests.Table("Key", "Name", "EmailAddress");
		owners.Rows.Add("ann", "Ann", "ann@example.com");
		// This row has an empty key, and the count check below expects only the row for ann to
		// become an owner.
		owners.Rows.Add("", "Nobody", null);
		UltraCalendarInfo info = BindAppointmentOf("ann");
		info.DataBindingsForOwners.DataSource = owners;

		Assert.Equal(1, info.Owners.Count);
		Owner ann = info.Owners["ann"];
		Assert.Equal("Ann", ann.Name);
		Assert.Equal("ann@example.com", ann.EmailAddress);
		Assert.Same(ann, info.Appointments[0].Owner);
		Assert.Same(ann, info.Notes[0].Owner);
	}

	[Fact]
	public void ReadsOwnerFieldsByMemberNameAndFromTheSerializedValue()
	{
		DataTable owners = AppointmentsDataBindingTests.Table("Id", "Data");
		owners.Rows.Add("ann", "<Owner><Name>Ann</Name><Visible>false</Visible></Owner>");
		owners.Rows.Add("bob", "<Owner><Name>Bob</Name></Owner>");
		UltraCalendarInfo info = new UltraCalendarInfo();
		// The key is read from the "Id" column, and the other owner fields come from the
		// serialized text in "Data".
		info.DataBindingsForOwners.KeyMember = "Id";
		info.DataBindingsForOwners.AllPropertiesMember = "Data";
		info.DataBindingsForOwners.DataSource = owners;

		Assert.Equal("Ann", info.Owners["ann"].Name);
		Assert.False(info.Owners["ann"].Visible);
		// The text for bob sets no Visible element, so bob is expected to stay visible.
		Assert.True(info.Owners["bob"].Visible);
	}

	[Fact]
	public void LinksAgainWhenTheOwnersTableChanges()
	{
		DataTable owners = AppointmentsDataBindingTests.Table("Key", "Name");
		owners.Rows.Add("ann", "Ann");
		UltraCalendarInfo info = BindAppointmentOf("bob");
		info.DataBindingsForOwners.DataSource = owners;
		Assert.Null(info.Appointments[0].Owner);

		owners.Rows.Add("bob", "Bob");
		Assert.Equal("Bob", info.Appointments[0].Owner.Name);
		Assert.Equal("Bob", info.Notes[0].Owner.Name);

		// Renaming bob to rob first and then ann to bob leaves the key "bob" on Ann's row, so both
		// the appointment and the note should now link to Ann.
		owners.Rows[1]["Key"] = "rob";
		owners.Rows[0]["Key"] = "bob";
		Assert.Equal("Ann", info.Appointments[0].Owner.Name);
		Assert.Equal("Ann", info.Notes[0].Owner.Name);
	}

	[Fact]
	public void AnnouncesAChangedOwnerThroughTheOwnersCollection()
	{
		DataTable owners = AppointmentsDataBindingTests.Table("Key", "Name");
		owners.Rows.Add("ann", "Ann");
		UltraCalendarInfo info = new UltraCalendarInfo();
		info.DataBindingsForOwners.DataSource = owners;
		List<Enum> changes = new List<Enum>();
		info.Owners.SubObjectPropChanged += (sender, propId) => changes.Add(propId);

		// Setting the name on the bound owner is expected to write back to its row and to raise
		// the collection event with PropertyIds.Owner.
		info.Owners[0].Name = "Annie";
		Assert.Equal("Annie", owners.Rows[0]["Name"]);
		Assert.Contains(PropertyIds.Owner, changes);
	}
}
