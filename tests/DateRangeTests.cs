/*
 * Tests date selection through SelectedDateRanges.Add. The time is cut from both bounds, and
 * reversed bounds are swapped. The range's Day objects are the same ones GetDay returns and are
 * marked Selected, and days outside MinDate–MaxDate are dropped, also when those limits change
 * after the range exists.
 */
using System;
using System.Linq;
using Infragistics.Win.UltraWinSchedule;
using Xunit;

public class DateRangeTests
{
	/// <summary>
	/// Returns the day-of-month numbers of the range's days in order, for example {9, 10, 11}.
	/// </summary>
	private static int[] DaysOf(DateRange range)
	{
		return range.Days.Cast<Day>().Select(day => day.Date.Day).ToArray();
	}

	[Fact]
	public void SelectsARangeOfDays()
	{
		UltraCalendarInfo info = new UltraCalendarInfo();
		// No Day exists before the selection. Adding the range creates them, so GetDay with create
		// false finds one afterwards.
		Assert.Null(info.GetDay(new DateTime(2026, 3, 9), false));
		DateRange range = info.SelectedDateRanges.Add(new DateTime(2026, 3, 9, 8, 0, 0), new DateTime(2026, 3, 11, 18, 0, 0));

		Assert.Equal(new DateTime(2026, 3, 9), range.StartDate);
		Assert.Equal(new DateTime(2026, 3, 11), range.EndDate);
		Assert.Same(range.FirstDay, info.GetDay(new DateTime(2026, 3, 9, 12, 0, 0), false));
		Assert.Same(range.LastDay, info.GetDay(new DateTime(2026, 3, 11), true));
		Assert.Equal(new[] { 9, 10, 11 }, DaysOf(range));
		Assert.True(info.GetDay(new DateTime(2026, 3, 10), true).Selected);
		Assert.False(info.GetDay(new DateTime(2026, 3, 12), true).Selected);
	}

	[Fact]
	public void SwapsAnEndBeforeTheStart()
	{
		DateRange range = new UltraCalendarInfo().SelectedDateRanges.Add(new DateTime(2026, 3, 11, 8, 0, 0), new DateTime(2026, 3, 9, 18, 0, 0));
		Assert.Equal(new DateTime(2026, 3, 9), range.StartDate);
		Assert.Equal(new DateTime(2026, 3, 11), range.EndDate);
	}

	[Fact]
	public void KeepsTheDaysBetweenMinDateAndMaxDate()
	{
		UltraCalendarInfo info = new UltraCalendarInfo();
		info.MinDate = new DateTime(2026, 3, 10);
		DateRange range = info.SelectedDateRanges.Add(new DateTime(2026, 3, 9), new DateTime(2026, 3, 12));
		Assert.Equal(new[] { 10, 11, 12 }, DaysOf(range));

		// 23:00 is cut away, leaving day 11 as MaxDate. The range's cached days are cleared, so
		// the next read drops day 12.
		info.MaxDate = new DateTime(2026, 3, 11, 23, 0, 0);
		Assert.Equal(new[] { 10, 11 }, DaysOf(range));
	}
}
