/*
 * Drives Form1 through its tray menu, its property form's controls and two private handlers, each
 * test over its own Tray data, and checks the saved XML and the controls' state. The tests cover
 * loading projects and options, showing a project's codes and today's time, and starting and
 * stopping from buttons and tray items. They also cover clearing times with a backup, stopping on
 * a timer tick, the double-click summary, refused actions answered by message boxes, and exit as
 * against close.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace TimeTraker.Tests
{
	public class Form1Tests
	{
		/// <summary>
		/// The date these tests treat as today when they build records.
		/// </summary>
		static readonly DateTime Today = DateTime.Now;

		[Fact]
		public void OpeningTheTrayMenuLoadsProjectsAndOptions()
		{
			Tray.Run(() =>
			{
				// The second string sets root attributes, which the asserts map as follows:
				// auto_stop_time to the picker's time of day, auto_stop to chkAutoStop,
				// auto_remind to chkAutoNotify, and auto_backup to chkResetTime.
				using (Tray tray = new Tray(Tray.Project(1) + Tray.Project(2), "auto_stop_time='17:30:00' auto_stop='True' auto_remind='False' auto_backup='True'"))
				{
					Assert.Equal(2, tray.Field<ComboBox>("cmbProjects").Items.Count);
					// Project items come first, in node order, then the fixed items with "-"
					// separators. The ampersand in E&xit marks its access key.
					Assert.Equal(new[] { "P1", "P2", "-", "About", "Help", "-", "Report Time Sheet", "Oracle Time Sheets", "Add Projects", "Add Time", "Properties", "-", "E&xit" },
						tray.Menu.MenuItems.Cast<MenuItem>().Select(item => item.Text));
					DateTime stop = tray.Field<DateTimePicker>("dtAutoStopTime").Value;
					Assert.Equal(new TimeSpan(17, 30, 0), stop.TimeOfDay);
					Assert.True(tray.Field<CheckBox>("chkAutoStop").Checked);
					Assert.False(tray.Field<CheckBox>("chkAutoNotify").Checked);
					Assert.True(tray.Field<CheckBox>("chkResetTime").Checked);
				}
			});
		}

		[Fact]
		public void SelectingAProjectShowsItsCodesAndTodaysTime()
		{
			Tray.Run(() =>
			{
				// Only today's 02:15:00 may show; yesterday's 05:00:00 must not be counted.
				using (Tray tray = new Tray(Tray.Project(1) + Tray.Project(2, Tray.Time(Today.AddDays(-1), "05:00:00") + Tray.Time(Today, "02:15:00"))))
				{
					tray.Field<ComboBox>("cmbProjects").SelectedIndex = 1;

					Assert.Equal("PC2", tray.Field<Label>("lblProjectCode").Text);
					Assert.Equal("PD2", tray.Field<Label>("lblProjectDesc").Text);
					Assert.Equal("TC2", tray.Field<Label>("lblTaskCode").Text);
					Assert.Equal("TD2", tray.Field<Label>("lblTaskDesc").Text);
					Assert.Equal("TT2", tray.Field<Label>("lblTaskType").Text);
					Assert.Equal("02:15:00", tray.Field<Label>("lblTimeSpent").Text);
				}
			});
		}

		[Fact]
		public void StartThenStopWritesTodaysTimeAndASecondRunAddsToIt()
		{
			Tray.Run(() =>
			{
				using (Tray tray = new Tray(Tray.Project(1) + Tray.Project(2)))
				{
					// Properties shows the form, since PerformClick does nothing on a button that
					// cannot be selected.
					tray.Item("Properties").PerformClick();
					tray.Field<ComboBox>("cmbProjects").SelectedIndex = 1;
					tray.Field<Button>("btnStart").PerformClick();
					Assert.Equal("2", tray.Form.CurrentProjectIdRunning);

					// Moving StartTime back 30 minutes makes the stop book 30 minutes at once.
					tray.Form.StartTime = DateTime.Now.AddMinutes(-30);
					tray.Field<Button>("btnStop").PerformClick();
					Assert.Equal("0", tray.Form.CurrentProjectIdRunning);
					// A second run of 15 minutes on the same day adds to the first: 30 plus 15
					// gives one record of 00:45:00.
					tray.Field<Button>("btnStart").PerformClick();
					tray.Form.StartTime = DateTime.Now.AddMinutes(-15);
					tray.Field<Button>("btnStop").PerformClick();
					Assert.Equal("0", tray.Form.CurrentProjectIdRunning);

					var times = tray.Data.SelectNodes("//PROJECT[@id='2']/TIME");
					Assert.Equal(1, times.Count);
					Assert.Equal(Tray.Day(Today), times[0].Attributes["entry_date"].Value);
					Assert.Equal("00:45:00", times[0].Attributes["time_spent"].Value);
					Assert.Equal("00:45:00", tray.Field<Label>("lblTimeSpent").Text);
					Assert.Empty(tray.Data.SelectNodes("//PROJECT[@id='1']/TIME"));
					// A time that has no fraction of a second is kept whole.
					Assert.Equal("1.02:03:04", tray.Call("RemoveMilliseconds", new TimeSpan(1, 2, 3, 4)));
				}
			});
		}

		[Fact]
		public void ATrayProjectItemStartsSwitchesAndStopsTimers()
		{
			Tray.Run(() =>
			{
				using (Tray tray = new Tray(Tray.Project(1) + Tray.Project(2)))
				{
					// Clicking a project item starts and checks it. Clicking another item stops
					// the first, booking its TIME, and starts the second. Clicking the checked
					// item again stops it.
					tray.Item("P1").PerformClick();
					Assert.Equal("1", tray.Form.CurrentProjectIdRunning);
					Assert.True(tray.Item("P1").Checked);

					tray.Item("P2").PerformClick();
					Assert.Equal("2", tray.Form.CurrentProjectIdRunning);
					Assert.False(tray.Item("P1").Checked);
					Assert.True(tray.Item("P2").Checked);
					Assert.Equal(1, tray.Data.SelectNodes("//PROJECT[@id='1']/TIME").Count);

					tray.Item("P2").PerformClick();
					Assert.Equal("0", tray.Form.CurrentProjectIdRunning);
					Assert.False(tray.Item("P2").Checked);
					Assert.Equal(1, tray.Data.SelectNodes("//PROJECT[@id='2']/TIME").Count);
				}
			});
		}

		[Fact]
		public void ClearTimeSheetBacksTheDataFileUpAndRemovesTimes()
		{
			Tray.Run(() =>
			{
				using (Tray tray = new Tray(Tray.Project(1, Tray.Time(Today, "01:00:00")) + Tray.Project(2, Tray.Time(Today, "02:00:00"))))
				{
					tray.Item("Properties").PerformClick();
					// Yes answers the confirmation that the clear asks for.
					Tray.Answer(DialogResult.Yes);
					tray.Field<Button>("btnResetTime").PerformClick();

					Assert.Empty(tray.Data.SelectNodes("//TIME"));
					Assert.Equal(2, tray.Data.SelectNodes("//PROJECT").Count);
					// The one backup file still holds both records that the clear removed.
					string backup = Directory.GetFiles("Backups").Single();
					Assert.Equal(2, Tray.Load(backup).SelectNodes("//TIME").Count);
				}
			});
		}

		[Fact]
		public void TheTimerTickStopsARunningProjectAtTheAutoStopMinuteOnly()
		{
			Tray.Run(() =>
			{
				// Empty auto_stop_time and auto_backup values must load without error.
				using (Tray tray = new Tray(Tray.Project(1), "auto_stop_time='' auto_stop='True' auto_remind='False' auto_backup=''"))
				{
					tray.Item("P1").PerformClick();
					// Five minutes ahead is not the stop minute, so the tick leaves P1 running.
					// Once the picker is set to now, the next tick stops P1 and books its time.
					tray.Field<DateTimePicker>("dtAutoStopTime").Value = DateTime.Now.AddMinutes(5);
					tray.Call("Timer_Tick", null, EventArgs.Empty);
					Assert.Equal("1", tray.Form.CurrentProjectIdRunning);

					tray.Field<DateTimePicker>("dtAutoStopTime").Value = DateTime.Now;
					tray.Call("Timer_Tick", null, EventArgs.Empty);
					Assert.Equal("0", tray.Form.CurrentProjectIdRunning);
					Assert.Equal(1, tray.Data.SelectNodes("//PROJECT[@id='1']/TIME").Count);
				}
			});
		}

		[Fact]
		public void TheTrayDoubleClickSummaryGivesTheRunningProjectsTimeToday()
		{
			Tray.Run(() =>
			{
				using (Tray tray = new Tray(Tray.Project(1, Tray.Time(Today, "01:00:00")) + Tray.Project(2, Tray.Time(Today, "00:30:00"))))
				{
					tray.Item("P1").PerformClick();
					// The handler is called directly, with the arguments of a left double-click.
					tray.Call("notifyIcon1_MouseDoubleClick", null, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0));

					string summary = tray.Field<NotifyIcon>("notifyIcon1").BalloonTipText;
					// The running project's time today is its 01:00:00 record, and all projects
					// sum to 01:00 plus 00:30, which is 01:30:00.
					Assert.Contains("Running Project: P1", summary);
					Assert.Contains("Project Time Spent Today: 01:00:00", summary);
					Assert.Contains("All Project Time Spent Today: 01:30:00", summary);
				}
			});
		}

		[Fact]
		public void StartStopAndClearRefuseWhatTheRunningStateForbids()
		{
			Tray.Run(() =>
			{
				using (Tray tray = new Tray(Tray.Project(1, Tray.Time(Today, "01:00:00")) + Tray.Project(2)))
				{
					tray.Item("Properties").PerformClick();
					// Notes how many answers have been used so far, so that the end can check that
					// exactly three message boxes came up.
					int answered = Tray.Answered;

					// No project is selected yet.
					tray.Field<Button>("btnStart").PerformClick();
					Assert.Equal("0", tray.Form.CurrentProjectIdRunning);

					// Stopping with nothing running shows a message and writes nothing.
					Tray.Answer(DialogResult.OK);
					tray.Field<Button>("btnStop").PerformClick();
					Assert.Equal(1, tray.Data.SelectNodes("//TIME").Count);

					tray.Item("P1").PerformClick();
					tray.Field<ComboBox>("cmbProjects").SelectedIndex = 1;
					// Starting another project while P1 runs is refused with a message, and P1
					// keeps running.
					Tray.Answer(DialogResult.OK);
					tray.Field<Button>("btnStart").PerformClick();
					Assert.Equal("1", tray.Form.CurrentProjectIdRunning);

					// Clearing while a project runs is refused: no record is removed and no backup
					// is written.
					Tray.Answer(DialogResult.OK);
					tray.Field<Button>("btnResetTime").PerformClick();
					Assert.Equal(1, tray.Data.SelectNodes("//TIME").Count);
					Assert.Empty(Directory.GetFiles("Backups"));
					Assert.Equal(answered + 3, Tray.Answered);
				}
			});
		}

		[Fact]
		public void ExitSavesTheRunningTimeAndOptionsAndEndsWhileClosingOnlyHides()
		{
			Tray.Run(() =>
			{
				using (Tray tray = new Tray(Tray.Project(1)))
				{
					tray.Item("Properties").PerformClick();
					// Closing the form only hides it and does not dispose it.
					tray.Form.Close();
					Assert.False(tray.Form.Visible);
					Assert.False(tray.Form.IsDisposed);

					tray.Item("P1").PerformClick();
					tray.Form.StartTime = DateTime.Now.AddMinutes(-10);
					tray.Field<CheckBox>("chkAutoStop").Checked = true;
					// Yes confirms the exit.
					Tray.Answer(DialogResult.Yes);
					tray.Item("E&xit").PerformClick();
					// Takes the quit message that Application.Exit left for the next tests.
					Application.DoEvents();

					// Exit must dispose the form, hide the tray icon, book P1's 10 minutes and
					// write the options to the root.
					Assert.True(tray.Form.IsDisposed);
					Assert.False(tray.Field<NotifyIcon>("notifyIcon1").Visible);
					Assert.Equal("00:10:00", tray.Data.SelectSingleNode("//PROJECT[@id='1']/TIME/@time_spent").Value);
					Assert.Equal("True", tray.Data.DocumentElement.Attributes["auto_stop"].Value);
					Assert.Equal("True", tray.Data.DocumentElement.Attributes["auto_remind"].Value);
				}
			});
		}
	}
}
