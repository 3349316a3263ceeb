/*
 * Exercises the two dialogs from the tray. Each test builds a Tray over projects of its own, sets
 * an answer that fills the dialog's controls and clicks OK, and then clicks the tray menu item
 * that opens the dialog. It then checks the saved XML and, for a new project, the combo box and
 * the menu.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace TimeTraker.Tests
{
	public class DialogTests
	{
		/// <summary>
		/// Finds a control by name anywhere in the dialog's control tree. Single fails the test
		/// when the name is missing or found twice.
		/// </summary>
		static T Control<T>(Form dialog, string name) where T : Control
		{
			return (T)dialog.Controls.Find(name, true).Single();
		}

		[Fact]
		public void ANewProjectGetsTheNextIdInTheFileTheComboBoxAndTheTrayMenu()
		{
			Tray.Run(() =>
			{
				using (Tray tray = new Tray(Tray.Project(1) + Tray.Project(2)))
				{
					// The answer is set before the menu click, because the dialog it fills opens
					// during that click.
					Tray.Answer(dialog =>
					{
						Control<TextBox>(dialog, "txtName").Text = "Gamma";
						Control<TextBox>(dialog, "txtProjectCode").Text = "G1";
						Control<TextBox>(dialog, "txtProjectDesc").Text = "Gamma desc";
						Control<TextBox>(dialog, "txtTaskCode").Text = "GT";
						Control<TextBox>(dialog, "txtTaskDesc").Text = "Gamma task";
						Control<TextBox>(dialog, "txtTypeDesc").Text = "Dev";
						Control<Button>(dialog, "btnOK").PerformClick();
					});
					tray.Item("Add Projects").PerformClick();

					// PROJECT[3] is the third project node in document order, which must carry id
					// 3 after projects 1 and 2.
					var project = tray.Data.SelectSingleNode("//PROJECT[3]");
					Assert.Equal(new[] { "3", "Gamma", "G1", "Gamma desc", "GT", "Gamma task", "Dev" },
						new[] { "id", "name", "project_code", "project_desc", "task_code", "task_desc", "type_desc" }.Select(name => project.Attributes[name].Value));
					ComboBox projects = tray.Field<ComboBox>("cmbProjects");
					Assert.Equal(3, projects.Items.Count);
					Assert.Equal("Gamma", ((Project)projects.Items[2]).ProjectName);
					Assert.Equal("Gamma", tray.Menu.MenuItems[2].Text);
				}
			});
		}

		[Fact]
		public void AddedTimeLandsInTheDaysRecordAndAddingAgainSums()
		{
			Tray.Run(() =>
			{
				// Three days back, so the booking cannot merge with project 2's record for today.
				DateTime day = DateTime.Now.AddDays(-3);
				Action<Form> book(int hours, int minutes)
				{
					return dialog =>
					{
						// Index 1 is the second project, which has id 2.
						Control<ComboBox>(dialog, "cmbProjects").SelectedIndex = 1;
						Control<DateTimePicker>(dialog, "dtEntryDate").Value = day;
						Control<NumericUpDown>(dialog, "numHours").Value = hours;
						Control<NumericUpDown>(dialog, "numMinutes").Value = minutes;
						Control<Button>(dialog, "btnOK").PerformClick();
					};
				}
				using (Tray tray = new Tray(Tray.Project(1) + Tray.Project(2, Tray.Time(DateTime.Now, "00:10:00"))))
				{
					// 1:30 and then 0:45 on the same day must sum to 02:15:00 in one record.
					Tray.Answer(book(1, 30));
					tray.Item("Add Time").PerformClick();
					Tray.Answer(book(0, 45));
					tray.Item("Add Time").PerformClick();

					var time = tray.Data.SelectNodes("//PROJECT[@id='2']/TIME[@entry_date='" + Tray.Day(day) + "']").Cast<System.Xml.XmlNode>().Single();
					Assert.Equal("02:15:00", time.Attributes["time_spent"].Value);
					Assert.NotEmpty(time.Attributes["initial_start_datetime"].Value);
					Assert.NotEmpty(time.Attributes["last_datetime"].Value);
					// Two records in all: today's existing one and the booked day's.
					Assert.Equal(2, tray.Data.SelectNodes("//TIME").Count);
				}
			});
		}
	}
}
