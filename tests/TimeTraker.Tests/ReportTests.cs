/*
 * Runs the weekly time sheet report from the tray over a fixed week of records and compares the
 * cells it writes, read from standard output, with the expected sheet. It also checks clearing
 * after the report, and that stored dates read the same under a culture that puts the day first.
 */
using System;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace TimeTraker.Tests
{
	public class ReportTests
	{
		// The week of Saturday 12/12/2026, reported on Thursday 12/17 in the afternoon.
		static readonly DateTime Saturday = new DateTime(2026, 12, 12);
		/// <summary>
		/// Project 1 has times on Saturday and Wednesday inside the week, plus the Friday before
		/// and the Friday after, which fall outside it. Project 2 has no time and gets no row.
		/// Project 3 has Sunday.
		/// </summary>
		static readonly string Times = Tray.Project(1, Tray.Time(Saturday, "01:30:00") + Tray.Time(Saturday.AddDays(4), "00:00:30")
			+ Tray.Time(Saturday.AddDays(-1), "02:00:00") + Tray.Time(Saturday.AddDays(6), "03:00:00"))
			+ Tray.Project(2) + Tray.Project(3, Tray.Time(Saturday.AddDays(1), "04:15:00"));

		/// <summary>
		/// Sets the end date and the clear option, then sends Console.Out to a string writer during
		/// the click. The finally block restores Console.Out even when the report fails.
		/// </summary>
		static string Report(Tray tray, bool clearAfter, DateTime end)
		{
			tray.Field<DateTimePicker>("dtEndDate").Value = end;
			tray.Field<CheckBox>("chkResetTime").Checked = clearAfter;
			TextWriter console = Console.Out;
			StringWriter cells = new StringWriter();
			Console.SetOut(cells);
			try
			{
				// The end date is not a Friday: the partial week is confirmed.
				Tray.Answer(DialogResult.Yes);
				tray.Item("Report Time Sheet").PerformClick();
			}
			finally
			{
				Console.SetOut(console);
			}
			return cells.ToString();
		}

		[Fact]
		public void EachDaysHoursLandInItsColumnAndTheTotalsRowSumsThem()
		{
			Tray.Run(() =>
			{
				using (Tray tray = new Tray(Times))
				{
					// The end is Thursday at 15:00, so the week runs Saturday to Thursday and both
					// Fridays drop out. Hours are decimal, so 01:30:00 gives 1.5 and 04:15:00
					// gives 4.25. Row 6 stays blank before the totals, and L7 sums D7:J7.
					string[] cells = Report(tray, false, Saturday.AddDays(5).AddHours(15)).Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);

					Assert.Equal(new[]
					{
						"A1\tTime Sheet Report for: 12-12-2026_to_12-17-2026",
						"A3\tProject", "B3\tTask", "C3\tType", "D3\tSat", "E3\tSun", "F3\tMon", "G3\tTue", "H3\tWed", "I3\tThur", "J3\tFri",
						"A4\tP1[PC1]", "B4\tTD1[TC1]", "C4\tTT1", "D4\t1.5", "E4\t0", "F4\t0", "G4\t0", "H4\t0.02", "I4\t0", "J4\t0",
						"A5\tP3[PC3]", "B5\tTD3[TC3]", "C5\tTT3", "D5\t0", "E5\t4.25", "F5\t0", "G5\t0", "H5\t0", "I5\t0", "J5\t0",
						"A7\tTotals", "D7\t=SUM(D4:D5)", "E7\t=SUM(E4:E5)", "F7\t=SUM(F4:F5)", "G7\t=SUM(G4:G5)", "H7\t=SUM(H4:H5)",
						"I7\t=SUM(I4:I5)", "J7\t=SUM(J4:J5)", "L7\t=SUM(D7:J7)",
					}, cells);
					// Without the clear option all five records stay and no backup is written.
					Assert.Equal(5, tray.Data.SelectNodes("//TIME").Count);
					Assert.Empty(Directory.GetFiles("Backups"));
				}
			});
		}

		[Fact]
		public void ClearTimeAfterReportingBacksUpTheWeekAndClearsTimes()
		{
			Tray.Run(() =>
			{
				using (Tray tray = new Tray(Times))
				{
					Report(tray, true, Saturday.AddDays(5).AddHours(15));

					Assert.Empty(tray.Data.SelectNodes("//TIME"));
					// The backup is named after the report's date range and keeps all five
					// records.
					Assert.Equal(5, Tray.Load("Backups/12-12-2026_to_12-17-2026.xml").SelectNodes("//TIME").Count);
				}
			});
		}

		[Fact]
		public void StoredDatesAreReadTheSameWayInADayMonthRegion()
		{
			Tray.Run(() =>
			{
				CultureInfo region = Thread.CurrentThread.CurrentCulture;
				// en-GB reads dates day first. The old culture is restored in finally so that
				// other tests keep theirs.
				Thread.CurrentThread.CurrentCulture = new CultureInfo("en-GB");
				// Monday 01/04/2027, which the region alone would read as the 1st of April.
				DateTime monday = new DateTime(2027, 1, 4);
				try
				{
					// Monday is column F, so the 2 hours land there only when the stored date is
					// read month first.
					using (Tray tray = new Tray(Tray.Project(1, Tray.Time(monday, "02:00:00"))))
						Assert.Contains("F4\t2" + Environment.NewLine, Report(tray, false, monday.AddDays(3)));
				}
				finally
				{
					Thread.CurrentThread.CurrentCulture = region;
				}
			});
		}
	}
}
