/*
 * Tracks working time per project in an XML data file and drives it from a window that hides
 * instead of closing and from a tray icon with a context menu. Nothing is read until the tray menu
 * first opens empty, which runs LoadForm and LoadMenu; from then on every handler works on the
 * shared xmlDoc. Starting a project records StartTime and sets CurrentProjectIdRunning, where "0"
 * means nothing is running. Stopping adds the elapsed time to that project's TIME element for the
 * start date and saves the file. A weekly report writes Saturday to Friday hours per project to a
 * spreadsheet and can then archive and clear all TIME entries.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;
using System.IO;

namespace TimeTraker
{
	/// <summary>
	/// Summary description for Form1.
	/// </summary>
	public class Form1 : System.Windows.Forms.Form
	{
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.ComboBox cmbProjects;
		private System.Windows.Forms.Button btnStop;
		private System.Windows.Forms.Button btnStart;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label lblTaskType;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label lblTaskDesc;
		private System.Windows.Forms.Label lblTaskCode;
		private System.Windows.Forms.Label lblProjectDesc;
		private System.Windows.Forms.Label lblProjectCode;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Label lblCurrentDate;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Button btnNewProject;
		private System.Windows.Forms.NotifyIcon notifyIcon1;
		private System.Windows.Forms.ContextMenu contextMenu1;
		private System.Windows.Forms.ContextMenu contextMenu;
		/// <summary>
		/// The single in-memory copy of the data file; every read and write in the form goes
		/// through it, and changes reach disk only when xmlDoc.Save is called.
		/// </summary>
		private XmlDocument xmlDoc = new XmlDocument();	
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label lblCurrentProject;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.Button btnExport;
		private System.Windows.Forms.DateTimePicker dtEndDate;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label lblTimeSpent;
		private System.Windows.Forms.Button btnAddTime;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.DateTimePicker dtAutoStopTime;
		private System.Windows.Forms.CheckBox chkAutoStop;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.CheckBox chkAutoNotify;
		private System.Windows.Forms.Timer Timer;
		private System.Windows.Forms.CheckBox chkResetTime;
		private System.Windows.Forms.Button btnResetTime;
		/// <summary>
		/// Id of the running project as a string, or "0" when none runs; the start, stop, exit,
		/// reset and timer logic all branch on this sentinel.
		/// </summary>
		public string CurrentProjectIdRunning = "0";
		/// <summary>
		/// Relative path, so the file is read and written in the process's current directory.
		/// </summary>
		internal const string DATA_FILE = "TimeTracker.xml";

		/// <summary>
		/// Set by StartTimer and read by StopTimer and the tray summary to measure the unsaved
		/// running time.
		/// </summary>
		public DateTime StartTime;
		public DateTime EndTime;
		/// <summary>
		/// Saturday that begins the last reported week; BackupTime uses it and ExportEndDate to
		/// name the archive file.
		/// </summary>
		public DateTime ExportStartDate;
		public DateTime ExportEndDate;
		/// <summary>
		/// Rebuilt by LoadProjects and bound to cmbProjects; it is also passed to the AddTime
		/// dialog.
		/// </summary>
		public ArrayList Projects;



		private System.ComponentModel.IContainer components = null;

		public Form1()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}	

		#region Form Functions

		private void Form1_Load(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// The window's close box only hides it, so the application keeps running in the tray;
		/// mnuExit_onClick unhooks this handler before it calls Close.
		/// </summary>
		private void Form1_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			e.Cancel=true;
			this.Hide();
		}

		private void LoadForm()
		{
			// The invariant "d" format (MM/dd/yyyy) is the same key format used for TIME
			// entry_date values.
			lblCurrentDate.Text = System.DateTime.Now.ToString("d",System.Globalization.DateTimeFormatInfo.InvariantInfo );											

			bool projectCheck = LoadProjects();
			if (!projectCheck)
			{
				MessageBox.Show("No Projects are found. Please add a project.");
			}

			// The handler is attached before the index is reset to -1, and it ignores -1, so no
			// project's details load until the user picks one.
			cmbProjects.SelectedValueChanged += new EventHandler(cmbProjects_SelectedValueChanged);
			cmbProjects.SelectedIndex = -1;

			// TIME_TRACKER must carry all four option attributes, because each is read without a
			// null check; an empty value keeps the control's designer default.
			XmlNode timeTracker = xmlDoc.SelectSingleNode("//TIME_TRACKER");
			string dbAutoStopTime = timeTracker.Attributes["auto_stop_time"].Value;
			string dbAutoStop = timeTracker.Attributes["auto_stop"].Value;
			string dbAutoRemind = timeTracker.Attributes["auto_remind"].Value;
			string dbAutoBackup = timeTracker.Attributes["auto_backup"].Value;
			DateTime autoStopTime = System.DateTime.Now;
			
			// auto_stop_time is saved by mnuExit_onClick in the invariant "T" format, so parsing
			// it back with the invariant culture gives the same time of day on today's date.
			if(dbAutoStopTime != string.Empty)
				autoStopTime= Convert.ToDateTime(dbAutoStopTime, System.Globalization.DateTimeFormatInfo.InvariantInfo);

			dtAutoStopTime.Value = autoStopTime;
			
			if(dbAutoStop != string.Empty)
				chkAutoStop.Checked = Convert.ToBoolean(dbAutoStop);
			
			if(dbAutoRemind != string.Empty)
				chkAutoNotify.Checked = Convert.ToBoolean(dbAutoRemind);

			if(dbAutoBackup != string.Empty)
				chkResetTime.Checked = Convert.ToBoolean(dbAutoBackup);

		}

		private void LoadXml()
		{

			// On first run the sample file is copied into place, so a data file always exists
			// before Load is called.
			if (!File.Exists(DATA_FILE))
				File.Copy("SampleTimeTracker.xml", DATA_FILE, true);	

			xmlDoc.Load(DATA_FILE);
		}

		private bool LoadProjects()
		{	
			LoadXml();
			// Projects come out in document order, which is also the order of the combo box and
			// the tray menu.
			XmlNodeList projectNodes = xmlDoc.SelectNodes("//PROJECT");

			// When there are no PROJECT nodes, the method returns false and leaves the previous
			// Projects list and combo binding unchanged.
			if(projectNodes.Count > 0)
			{
				Projects = new System.Collections.ArrayList();

				foreach(XmlNode projectNode in projectNodes)
				{
					Projects.Add(new Project(projectNode.Attributes["name"].Value , Convert.ToInt32(projectNode.Attributes["id"].Value)));
				}
				
				cmbProjects.DataSource = Projects;
				cmbProjects.DisplayMember = "ProjectName";
				cmbProjects.ValueMember = "ProjectId";
			}
			else
				return false;

			return true;
		}

		private void cmbProjects_SelectedValueChanged(object sender, System.EventArgs e)
		{
			if(cmbProjects.SelectedIndex != -1)
			{
				// Reset first, so a project with no entry for today shows zero instead of the last
				// project's time.
				lblTimeSpent.Text = "00:00:00";
				string projectId = cmbProjects.SelectedValue.ToString();
				XmlNode xmlProject = xmlDoc.SelectSingleNode("//PROJECT[@id='" + projectId +  "']");	
					
				if(xmlProject != null)
				{
					lblProjectCode.Text = xmlProject.Attributes["project_code"].Value;
					lblProjectDesc.Text = xmlProject.Attributes["project_desc"].Value;
					lblTaskCode.Text = xmlProject.Attributes["task_code"].Value;
					lblTaskDesc.Text = xmlProject.Attributes["task_desc"].Value;
					lblTaskType.Text = xmlProject.Attributes["type_desc"].Value;
	
					string dateToday = System.DateTime.Now.ToString("d",System.Globalization.DateTimeFormatInfo.InvariantInfo);					
					// Today's entry is found by exact string match on entry_date, so it must have
					// been written with the same invariant short-date format.
					XmlNode xmlTime = xmlDoc.SelectSingleNode("//PROJECT[@id='" + projectId +  "']/TIME[@entry_date='" + dateToday +  "']");
					
					if(xmlTime != null)
						lblTimeSpent.Text = xmlTime.Attributes["time_spent"].Value;
				}
			}
		}


		private string RemoveMilliseconds(TimeSpan _time)
		{
			//Format of TimeSpan has fractions of sec sometimes. - DAYS.HOURS:MIN:SEC
			string timeString = _time.ToString();
			// TimeSpan.ToString gives [d.]hh:mm:ss[.fffffff]. Cutting at a '.' after the seconds drops
			// the fraction, so 01:02:03.4560000 becomes 01:02:03, and 01:02:03 stays as it is.
			if (timeString.LastIndexOf(".") > timeString.IndexOf(":"))
				timeString = timeString.Substring(0, timeString.LastIndexOf("."));
			return timeString;
		}

		public void SetSysTrayTooltip(string _tip)
		{
			// The text is capped at 17 prefix characters plus 40 plus "...", so the tooltip is
			// never longer than 60 characters.
			int tipLength = 40;
			string message = "Running Project: ";
			
			if (_tip.Length > tipLength)
				notifyIcon1.Text = message + _tip.Remove(tipLength) + "...";	
			else
				notifyIcon1.Text = message + _tip;	
		}

		public void StopTimer(string projectID)
		{			
			EndTime = System.DateTime.Now;
			// All elapsed time is filed under the date the session started, even if it ran past
			// midnight.
			TimeSpan timeDifference = EndTime.Subtract(StartTime);
			string entryDate = StartTime.ToString("d",System.Globalization.DateTimeFormatInfo.InvariantInfo);
	
			XmlNode xmlTime = xmlDoc.SelectSingleNode("//PROJECT[@id='" + projectID +  "']/TIME[@entry_date='" + entryDate +  "']");
	
			string timeToSave = string.Empty;

			// time exists update and save
			if (xmlTime != null)
			{
				// Adds this session to the stored total. For example, a stored 01:15:00 plus
				// 00:30:00 elapsed is saved as 01:45:00.
				TimeSpan timeSpent= TimeSpan.Parse(xmlTime.Attributes["time_spent"].Value);
				TimeSpan newTime = timeDifference.Add(timeSpent);
				timeToSave = RemoveMilliseconds(newTime);						
									
				xmlTime = xmlDoc.SelectSingleNode("//PROJECT[@id='" + projectID +  "']/TIME[@entry_date='" + entryDate +  "']");

				xmlTime.Attributes["time_spent"].Value= timeToSave;
				xmlTime.Attributes["last_datetime"].Value = EndTime.ToString();  

					
			}
				// no time exists create record and save
			else
			{
				// A new TIME element gets the session's duration, the start timestamp, and the
				// invariant start date as its entry_date key.
				XmlElement timeNode =xmlDoc.CreateElement("TIME");

				XmlAttribute time_spent = timeNode.SetAttributeNode("time_spent", "");
				time_spent.Value = RemoveMilliseconds(timeDifference);
	
				XmlAttribute initial_start_datetime =timeNode.SetAttributeNode("initial_start_datetime", "");
				initial_start_datetime.Value = StartTime.ToString();

				XmlAttribute last_datetime=timeNode.SetAttributeNode("last_datetime", "");
				last_datetime.Value = StartTime.ToString();  

				XmlAttribute entry_date = timeNode.SetAttributeNode("entry_date", "");
				entry_date.Value = entryDate;  

				XmlNode xmlProject = xmlDoc.SelectSingleNode("//PROJECT[@id='" + projectID +  "']");	
				xmlProject.AppendChild(timeNode);
					
				timeToSave = RemoveMilliseconds(timeDifference);
			}

			xmlDoc.Save(DATA_FILE);


			// The menu item is found at index id minus one, which matches how LoadMenu places
			// project items.
			contextMenu.MenuItems[Convert.ToInt32(CurrentProjectIdRunning)-1].Checked = false;
			CurrentProjectIdRunning = "0";
			lblCurrentProject.Text = "None";
			// The label shows the total that was just saved for the start date.
			lblTimeSpent.Text = timeToSave;
			cmbProjects.Enabled = true;
			
			SetSysTrayTooltip("None");
		}

		public void StartTimer(string projId, string projName )
		{
			StartTime = System.DateTime.Now;
			CurrentProjectIdRunning = projId;

			lblCurrentProject.Text = projName;

			
			SetSysTrayTooltip(projName);

			// Same id-to-index mapping as LoadMenu: the project with id n must be item n-1 in the
			// menu and in the combo box.
			contextMenu.MenuItems[Convert.ToInt32(CurrentProjectIdRunning)-1].Checked = true;
			cmbProjects.SelectedIndex = Convert.ToInt32(projId)-1;
			// The combo box is locked so its selection stays on the running project; the tray
			// summary reads the project from it.
			cmbProjects.Enabled = false;

					
		}
		#endregion

		private void btnStart_Click(object sender, System.EventArgs e)
		{			
			if(CurrentProjectIdRunning =="0")
			{
				if(cmbProjects.SelectedValue != null)
					StartTimer(cmbProjects.SelectedValue.ToString(), cmbProjects.Text);
			}
			else
			{
				MessageBox.Show("Project already running.");
			}
		}

		private void btnStop_Click(object sender, System.EventArgs e)
		{
			if(CurrentProjectIdRunning != "0")
			{			
				// Stop saves the time so far and stops the running project, whichever project
				// is selected.
				StopTimer(CurrentProjectIdRunning);
			}
			else
			{				
				MessageBox.Show("No Project Running.");
			}	
		}


		/// <summary>
		/// After the dialog returns OK, the combo box is unbound first and then rebound, so the new
		/// list is shown, and the tray menu is rebuilt.
		/// </summary>
		public void AddProject()
		{
			NewProject childForm = new NewProject();

			if (childForm.ShowDialog()== DialogResult.OK)
			{
				cmbProjects.DataSource =null;
				LoadProjects();
				LoadMenu();
			}
		}

		public void MakeTime()
		{
			// The dialog receives the current project list, and the form reloads the file and the
			// menu afterward to pick up what it saved.
			AddTime childForm = new AddTime(this.Projects);

			if (childForm.ShowDialog()== DialogResult.OK)
			{
				LoadProjects();
				LoadMenu();
			}
			
		}

		private void btnNewProject_Click(object sender, System.EventArgs e)
		{			
			AddProject();		
		}

		private void btnExport_Click(object sender, System.EventArgs e)
		{					
			PreviewToExcel(dtEndDate.Value);		
		}

		private void contextMenu_Popup(object sender, System.EventArgs e)
		{
			// An empty menu means the form has not been loaded yet, so the first popup reads the
			// data file and then builds the menu.
			if(contextMenu.MenuItems.Count == 0)
			{
				LoadForm();
				LoadMenu();
			}
		}

		private void LoadMenu()
		{
			// The whole menu is rebuilt: project items first, then the fixed commands, which is
			// why project items keep index id minus one.
			contextMenu.MenuItems.Clear();
				
			string projName= string.Empty;
			int projID = 0;

			XmlNodeList xmlProjects = xmlDoc.SelectNodes("//PROJECT");
			if(xmlProjects != null)
			{
				foreach(XmlNode xmlProject in xmlProjects)
				{
					projName= xmlProject.Attributes["name"].Value;
					projID = Convert.ToInt32(xmlProject.Attributes["id"].Value);

					// Inserting at projID-1 only works if ids run 1, 2, 3 and so on in document
					// order; another order or a gap makes the index invalid.
					contextMenu.MenuItems.Add(projID-1,new MyMenuItem(projName, projID, this));

					// After a rebuild, the check mark is put back on the running project.
					if(Convert.ToInt32(CurrentProjectIdRunning) == projID)
						contextMenu.MenuItems[projID-1].Checked = true;

				}
			
			}				
			

			contextMenu.MenuItems.Add("-");
			contextMenu.MenuItems.Add("About", new System.EventHandler(mnuAbout_onClick));
			contextMenu.MenuItems.Add("Help", new System.EventHandler(mnuHelp_onClick));
			contextMenu.MenuItems.Add("-");
			contextMenu.MenuItems.Add("Report Time Sheet", new System.EventHandler(mnuExportToExcel_onClick));
			contextMenu.MenuItems.Add("Oracle Time Sheets", new System.EventHandler(mnuOpenOracle_onClick));
			contextMenu.MenuItems.Add("Add Projects", new System.EventHandler(mnuAddProject_onClick));
			contextMenu.MenuItems.Add("Add Time", new System.EventHandler(mnuAddTime_onClick));
			contextMenu.MenuItems.Add("Properties", new System.EventHandler(mnuProperties_onClick));
			contextMenu.MenuItems.Add("-");
			contextMenu.MenuItems.Add("E&xit", new System.EventHandler(mnuExit_onClick));

		}

		private void mnuAbout_onClick(object sender, System.EventArgs e)
		{
			About childForm = new About();

			if (childForm.ShowDialog()== DialogResult.OK)
			{

			}
		}
		private void mnuHelp_onClick(object sender, System.EventArgs e)
		{
			// Opens the file through the shell's file association, relative to the current
			// directory.
			System.Diagnostics.Process.Start("ReadMe.doc");
		}


		/// <summary>
		/// If a project is running, asks whether to save it; Yes stops it and writes the time, No
		/// leaves it running and unsaved.
		/// </summary>
		private void CheckTimeTracking()
		{
			if(CurrentProjectIdRunning != "0")
			{
				MessageBoxButtons mbb = MessageBoxButtons.YesNo;
				DialogResult dlgR = MessageBox.Show("Are you currently tracking time.\nWould you like to save it before continuing?", "Tracking Time", mbb);

				if (dlgR==DialogResult.Yes)
				{
					StopTimer(CurrentProjectIdRunning);
				}
			}
		}

		private void mnuExit_onClick(object sender, System.EventArgs e)
		{
			CheckTimeTracking();
						
			//Save advanced options
			XmlNode timeTracker = xmlDoc.SelectSingleNode("//TIME_TRACKER");
			timeTracker.Attributes["auto_stop"].Value = chkAutoStop.Checked.ToString();
			// Stored in the invariant "T" format (HH:mm:ss), which LoadForm can parse back.
			timeTracker.Attributes["auto_stop_time"].Value = dtAutoStopTime.Value.ToString("T",System.Globalization.DateTimeFormatInfo.InvariantInfo);
			timeTracker.Attributes["auto_remind"].Value = chkAutoNotify.Checked.ToString();
			timeTracker.Attributes["auto_backup"].Value = chkResetTime.Checked.ToString();

			xmlDoc.Save(DATA_FILE);

			notifyIcon1.Visible = false;
			// Unhooked so this Close call is not cancelled and turned into a hide.
			this.Closing -= new System.ComponentModel.CancelEventHandler(this.Form1_Closing);
			Close();
			Application.Exit();
		}

		private void mnuOpenOracle_onClick(object sender, System.EventArgs e)
		{
			System.Diagnostics.Process.Start("https://timesheets.example/OA_HTML/AppsLocalLogin.jsp");
		}
		private void mnuAddProject_onClick(object sender, System.EventArgs e)
		{
			AddProject();
		}
		private void mnuExportToExcel_onClick(object sender, System.EventArgs e)
		{		
			PreviewToExcel(dtEndDate.Value);
		} 


		private void mnuProperties_onClick(object sender, System.EventArgs e)
		{
			Show();
			this.Focus();

		}

		private void mnuAddTime_onClick(object sender, System.EventArgs e)
		{
			MakeTime();
		}


		/// <summary>
		/// Runs CheckTimeTracking first, so a running session is included in the report only if the
		/// user chooses to save it.
		/// </summary>
		private void PreviewToExcel(DateTime _endDate)
		{
			// check to see if time is running
			CheckTimeTracking();

			ExportEndDate = _endDate.Date;
			// The week runs from the Saturday on or before the chosen date to the chosen date
			// itself.
			ExportStartDate = CalculateStartDate(ExportEndDate);

			try
			{
				//verify that a complete week is selected. 
				//if not give user option to specify end date.
				if( ExportEndDate.DayOfWeek != DayOfWeek.Friday )
				{
					MessageBoxButtons mbb = MessageBoxButtons.YesNo;
					DialogResult dlgR = MessageBox.Show("The time sheet you want to preview has a week ending date of " + ExportEndDate.ToLongDateString() 
						+ ".\nThis is only a partial week. Are you sure?"
						, "Preview Time Sheet", mbb);
			
					if (dlgR==DialogResult.No)
						return;
				}
			
				// do export
				CreateExcelDoc excelApp = new CreateExcelDoc(true);
		
				// Builds month-day-year_to_month-day-year with no zero padding; BackupTime uses
				// the same pattern for the archive file name.
				string exportFileName = ExportStartDate.Month + "-" + ExportStartDate.Day + "-"	+ ExportStartDate.Year
					+ "_to_" + ExportEndDate.Month + "-" + ExportEndDate.Day + "-" + ExportEndDate.Year;
				
				//Headers
				excelApp.addData(1,1, "Time Sheet Report for: " + exportFileName);

				excelApp.addData(3,1,"Project");
				excelApp.addData(3,2,"Task");			
				excelApp.addData(3,3,"Type");			
				excelApp.addData(3,4,"Sat");
				excelApp.addData(3,5,"Sun");
				excelApp.addData(3,6,"Mon");
				excelApp.addData(3,7,"Tue");
				excelApp.addData(3,8,"Wed");
				excelApp.addData(3,9,"Thur");
				excelApp.addData(3,10,"Fri");

				// Only projects that have at least one TIME child get a row.
				XmlNodeList xmlProjects = xmlDoc.SelectNodes("//PROJECT[TIME]");
			
				// Headers are in row 3 and project rows start at row 4, so the column letters D to
				// J below line up with columns 4 to 10.
				int startRow = 4;
				int currentRow = startRow;

				if(xmlProjects != null)
				{
					foreach(XmlNode xmlProject in xmlProjects)
					{
						string projectCode = xmlProject.Attributes["name"].Value + "[" + xmlProject.Attributes["project_code"].Value + "]";
						string taskCode =  xmlProject.Attributes["task_desc"].Value + "[" + xmlProject.Attributes["task_code"].Value + "]";
						string taskType = xmlProject.Attributes["type_desc"].Value;

						excelApp.addData(currentRow,1,projectCode);
						excelApp.addData(currentRow,2,taskCode);
						excelApp.addData(currentRow,3, taskType);

						excelApp.addData(currentRow,4,GetTimeByDayName(xmlProject, ExportStartDate, ExportEndDate, DayOfWeek.Saturday));
						excelApp.addData(currentRow,5,GetTimeByDayName(xmlProject, ExportStartDate, ExportEndDate, DayOfWeek.Sunday));
						excelApp.addData(currentRow,6,GetTimeByDayName(xmlProject, ExportStartDate, ExportEndDate, DayOfWeek.Monday));
						excelApp.addData(currentRow,7,GetTimeByDayName(xmlProject, ExportStartDate, ExportEndDate, DayOfWeek.Tuesday));
						excelApp.addData(currentRow,8,GetTimeByDayName(xmlProject, ExportStartDate, ExportEndDate, DayOfWeek.Wednesday));
						excelApp.addData(currentRow,9,GetTimeByDayName(xmlProject, ExportStartDate, ExportEndDate, DayOfWeek.Thursday));
						excelApp.addData(currentRow,10,GetTimeByDayName(xmlProject, ExportStartDate, ExportEndDate, DayOfWeek.Friday));

						currentRow++;
					}

					//Total Line
					excelApp.addData(currentRow+1,1,"Totals");
					// Totals go one row below a blank row. With three projects, rows 4 to 6 are
					// filled, currentRow is 7, and row 8 holds =SUM(D4:D6).
					excelApp.addData(currentRow+1,4,"=SUM(D"+startRow+":D"+(currentRow-1) + ")");
					excelApp.addData(currentRow+1,5,"=SUM(E"+startRow+":E"+(currentRow-1) + ")");
					excelApp.addData(currentRow+1,6,"=SUM(F"+startRow+":F"+(currentRow-1) + ")");
					excelApp.addData(currentRow+1,7,"=SUM(G"+startRow+":G"+(currentRow-1) + ")");
					excelApp.addData(currentRow+1,8,"=SUM(H"+startRow+":H"+(currentRow-1) + ")");
					excelApp.addData(currentRow+1,9,"=SUM(I"+startRow+":I"+(currentRow-1) + ")");
					excelApp.addData(currentRow+1,10,"=SUM(J"+startRow+":J"+(currentRow-1) + ")");
					// Column 12 (L) of the totals row adds the seven day totals D to J into a
					// weekly grand total.
					excelApp.addData(currentRow+1,12,"=SUM(D"+(currentRow+1)+":J"+(currentRow+1) + ")");
					// Clears time after reporting only when "Clear Time after Reporting" is
					// checked; a failure here is also caught and shows the report error.
					ResetTime(false);
		

				}


			}	
			catch
			{
				// Any exception in the block above, from the spreadsheet or from the backup, ends
				// up in this one message.
				MessageBox.Show("Failed to create time sheet report to Excel.\nVerify Microsoft Excel 2000 or greater is installed correctly.");
			}
		}

		/// <summary>
		/// Returns the hours, as a decimal string, that the project logged on the given weekday
		/// inside the inclusive date range, or "0" when nothing matches.
		/// </summary>
		private string GetTimeByDayName(XmlNode _xmlProject, DateTime _startDate, DateTime _endDate, DayOfWeek _dayName)
		{
			string timeString ="0";
			string weekDayTime = "0";

			XmlNodeList xmlTimes = _xmlProject.SelectNodes("TIME");

			if(xmlTimes != null)
			{
				foreach(XmlNode xmlTime in xmlTimes)
				{
					// entry_date is parsed with the invariant culture, which matches the
					// MM/dd/yyyy keys written by StopTimer.
					DateTime entryDate = Convert.ToDateTime(xmlTime.Attributes["entry_date"].Value, System.Globalization.DateTimeFormatInfo.InvariantInfo);

					//check to see if the date time is in the interval
					if(!(DateTime.Compare(entryDate, _startDate)<0 || DateTime.Compare(entryDate, _endDate) > 0))
					{
						// If more than one entry matches, the last one in document order wins;
						// values are not added together.
						if (entryDate.DayOfWeek == _dayName)
							weekDayTime = xmlTime.Attributes["time_spent"].Value;
					}
				}
				 
			}

			// format for excel
			TimeSpan time = TimeSpan.Parse(weekDayTime);

			//if greater then 0 secound but time is less then 1 minute then round up to min
			if((time.Hours==0 && time.Minutes == 0)  && time.Seconds>0)
				time = new TimeSpan(0,1,0);

			// Converts to decimal hours with two places. For example, 01:30:00 gives 1.5, and
			// 00:00:20 is first raised to 00:01:00, which gives 0.02.
			double roundTime = Math.Round(time.TotalHours,2,MidpointRounding.AwayFromZero);
			
			timeString = roundTime.ToString();
						

			return timeString;

		}

		/// <summary>
		/// Steps back to the Saturday that starts the week. For example, a Wednesday goes back 4
		/// days and a Friday goes back 6; all seven days are covered, so the 2000-01-01 placeholder
		/// is never returned.
		/// </summary>
		private DateTime CalculateStartDate(DateTime _endDate)
		{

			DateTime startDate= new DateTime(2000,1,1);

				switch(_endDate.DayOfWeek)
				{
					case  DayOfWeek.Sunday:
						startDate = _endDate.AddDays(-1);
						break;
					case DayOfWeek.Monday:
						startDate = _endDate.AddDays(-2);
						break;
					case DayOfWeek.Tuesday:
						startDate = _endDate.AddDays(-3);
						break;
					case DayOfWeek.Wednesday:
						startDate = _endDate.AddDays(-4);
						break;
					case DayOfWeek.Thursday:
						startDate = _endDate.AddDays(-5);
						break;
					case DayOfWeek.Friday:
						startDate = _endDate.AddDays(-6);
						break;
					case DayOfWeek.Saturday:
						startDate = _endDate;
						break;
				}
							
				return startDate;
		}


		/// <summary>
		/// true asks the user before clearing (the button path); false clears silently, and only if
		/// the clear-after-reporting option is checked (the report path).
		/// </summary>
		private void ResetTime(bool _ignoreAdvancedOptions)
		{

			if(_ignoreAdvancedOptions)
			{
				MessageBoxButtons mbb = MessageBoxButtons.YesNo;
				DialogResult dlgR = MessageBox.Show("Are you sure you want to clear your time sheet?", "Clear after Reporting Time", mbb);

				if(dlgR == DialogResult.Yes)
				{
					//do a backup
					BackupTime();
				}
			}
			else
			{
				if(chkResetTime.Checked)
				{
					BackupTime();					
				}
			}
			
		}

		/// <summary>
		/// Archives the current file before removing every project's child nodes. It uses the last
		/// export range for the name, so if no report has been made yet both dates are default
		/// values and the name is 1-1-1_to_1-1-1.xml.
		/// </summary>
		private void BackupTime()
		{
			//Backup File First Before Deletion
			string backupTimeSheetName = ExportStartDate.Month + "-" + ExportStartDate.Day + "-"	+ ExportStartDate.Year
				+ "_to_" + ExportEndDate.Month + "-" + ExportEndDate.Day + "-" + ExportEndDate.Year + ".xml";
			
			// The Backups directory must already exist, because File.Copy does not create it; an
			// existing archive with the same name is overwritten.
			File.Copy(DATA_FILE, "Backups/" + backupTimeSheetName, true);					
			
			//Reset Time
			XmlNodeList projectNodes = xmlDoc.SelectNodes("//PROJECT");

			foreach(XmlNode projectNode in projectNodes)
			{
				// Each pass removes a TIME child until the project element has no children left.
				while (projectNode.HasChildNodes)
				{
					projectNode.RemoveChild(projectNode.SelectSingleNode("TIME"));
				}
			} 
			xmlDoc.Save(DATA_FILE);

		}


		#region "Form Buttons"
		private void btnClose_Click(object sender, System.EventArgs e)
		{
			this.Hide();
		}
		private void btnAddTime_Click(object sender, System.EventArgs e)
		{
			MakeTime();
		}
		#endregion
		/// <summary>
		/// Checking the box enables the time picker; unchecking it leaves the picker's Enabled
		/// state unchanged.
		/// </summary>
		private void chkAutoStop_CheckedChanged(object sender, System.EventArgs e)
		{
			if(chkAutoStop.Checked)
			{
				dtAutoStopTime.Enabled = true;
			}
		}

		private void chkAutoNotify_CheckedChanged(object sender, System.EventArgs e)
		{
			
		}

		/// <summary>
		/// Runs once a minute (Interval 60000 in the designer). It shows a reminder whenever
		/// nothing is running, and it stops the running project when a tick falls within the chosen
		/// auto-stop minute.
		/// </summary>
		private void Timer_Tick(object sender, System.EventArgs e)
		{
			if(chkAutoNotify.Checked)
			{	
				if(CurrentProjectIdRunning == "0")
				{
					notifyIcon1.BalloonTipIcon = ToolTipIcon.Warning  ;
					notifyIcon1.BalloonTipTitle = "Warning";
					notifyIcon1.BalloonTipText = "You're not tracking time for any project.";
					notifyIcon1.ShowBalloonTip(10);
				}
			}


			
			if(chkAutoStop.Checked)
			{	
				if(CurrentProjectIdRunning != "0")
				{
					// Only hour and minute are compared, so the stop happens on the tick that
					// lands in that minute.
					TimeSpan autoStopTime = new TimeSpan(dtAutoStopTime.Value.Hour,dtAutoStopTime.Value.Minute,0);
					TimeSpan currentTime =  new TimeSpan(DateTime.Now.Hour, DateTime.Now.Minute,0);
				
					if( autoStopTime == currentTime)
					{
						notifyIcon1.BalloonTipIcon = ToolTipIcon.Info  ;
						notifyIcon1.BalloonTipTitle = "Notification";
						notifyIcon1.BalloonTipText = "You have AutoStop enabled.\nIt is now " +  autoStopTime.ToString()+ ". Your project has been stopped.";
						notifyIcon1.ShowBalloonTip(10);

						StopTimer(CurrentProjectIdRunning);

					}
						
				}
			}
		}

		private void notifyIcon1_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if(CurrentProjectIdRunning != "0")
			{
				// Reads the project from the combo box, which StartTimer locked on the running
				// project.
				string projectId = cmbProjects.SelectedValue.ToString();
				XmlNode xmlProject = xmlDoc.SelectSingleNode("//PROJECT[@id='" + projectId +  "']");	
			
				if(xmlProject != null)
				{
					string projectName = cmbProjects.Text;
					string projectDesc = xmlProject.Attributes["project_desc"].Value;
					string projectCode = xmlProject.Attributes["project_code"].Value;
					string taskCode = xmlProject.Attributes["task_code"].Value;
					string taskDesc = xmlProject.Attributes["task_desc"].Value;
					string taskType = xmlProject.Attributes["type_desc"].Value;

					string timeSpentToday = "00:00:00";
					string timeSpentAllProjectToday = "00:00:00";

					// Unsaved time since Start is added to the stored totals. For example, a
					// stored 02:00:00 today plus 00:15:00 running is shown as 02:15:00.
					TimeSpan timeDifference = System.DateTime.Now.Subtract(StartTime);
					string dateToday = System.DateTime.Now.ToString("d",System.Globalization.DateTimeFormatInfo.InvariantInfo);		
					XmlNode xmlTime = xmlDoc.SelectSingleNode("//PROJECT[@id='" + projectId +  "']/TIME[@entry_date='" + dateToday +  "']");

					//Calc time project time today
					if(xmlTime != null)
					{

						TimeSpan timeSpent = TimeSpan.Parse(xmlTime.Attributes["time_spent"].Value);
						timeSpentToday = RemoveMilliseconds(timeSpent.Add(timeDifference));
					}
					else
					{
						timeSpentToday = RemoveMilliseconds(timeDifference);
					}

					//calc all projects time
					timeSpentAllProjectToday = RemoveMilliseconds(TotalTimeToday(System.DateTime.Now).Add(timeDifference));



					string message = "Running Project: " + projectName +
						"\nProject Description: " + projectDesc +
						"\nProject Code: " + projectCode +
						"\nTask Code: " + taskCode +
						"\nTask Description: " + taskDesc +
						"\nTask Type: " + taskType + 
						"\nProject Time Spent Today: " + timeSpentToday + 
						"\nAll Project Time Spent Today: " + timeSpentAllProjectToday;

					// Check to see if length is greater than 255	(max length) and shorted the message
					if (message.Length >= 255)
					{
						// Over 255 characters, the message is rebuilt without the two description
						// fields.
						message = "Running Project: " + projectName +
							"\nProject Code: " + projectCode +
							"\nTask Code: " + taskCode +
							"\nTask Type: " + taskType + 
							"\nProject Time Spent Today: " + timeSpentToday + 
							"\nAll Project Time Spent Today: " + timeSpentAllProjectToday;
					}


					notifyIcon1.BalloonTipIcon = ToolTipIcon.Info  ;
					notifyIcon1.BalloonTipTitle = "Summary";
					notifyIcon1.BalloonTipText = message;
					notifyIcon1.ShowBalloonTip(10);

				}
			}		
		}

		/// <summary>
		/// Adds time_spent across every project's TIME entry whose entry_date equals the given day
		/// in invariant short-date form; returns zero when there are none.
		/// </summary>
		private TimeSpan TotalTimeToday(DateTime _date)
		{
			TimeSpan totalTime = new TimeSpan(0,0,0);
			TimeSpan timeSpent;

			string dateToday = _date.ToString("d",System.Globalization.DateTimeFormatInfo.InvariantInfo);						
			XmlNodeList xmlTimes = xmlDoc.SelectNodes("//TIME[@entry_date='" + dateToday +  "']");

			foreach(XmlNode xmlTime in xmlTimes)
			{
				timeSpent = TimeSpan.Parse(xmlTime.Attributes["time_spent"].Value);
				totalTime = totalTime.Add(timeSpent);
			}

			return totalTime;
		}

		private void notifyIcon1_Click(object sender, System.EventArgs e)
		{
		
		}

		private void btnResetTime_Click(object sender, System.EventArgs e)
		{
			// Clearing is refused while a project runs, so the running session cannot be lost when
			// TIME entries are removed.
			if(CurrentProjectIdRunning == "0")
			{							
				ResetTime(true);		
			}
			else
			{
				MessageBox.Show("A project is running. Please stop any projects before archiving your time.");
			}

		}



		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only the managed components container (tray icon and timer) is disposed here, and
			// only on an explicit Dispose.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.lblTaskType = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.lblTaskDesc = new System.Windows.Forms.Label();
			this.lblTaskCode = new System.Windows.Forms.Label();
			this.lblProjectDesc = new System.Windows.Forms.Label();
			this.lblProjectCode = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.cmbProjects = new System.Windows.Forms.ComboBox();
			this.btnStop = new System.Windows.Forms.Button();
			this.btnStart = new System.Windows.Forms.Button();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.lblTimeSpent = new System.Windows.Forms.Label();
			this.lblCurrentProject = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.lblCurrentDate = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.btnNewProject = new System.Windows.Forms.Button();
			this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
			this.contextMenu = new System.Windows.Forms.ContextMenu();
			this.btnClose = new System.Windows.Forms.Button();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.label10 = new System.Windows.Forms.Label();
			this.dtEndDate = new System.Windows.Forms.DateTimePicker();
			this.btnExport = new System.Windows.Forms.Button();
			this.btnAddTime = new System.Windows.Forms.Button();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.chkResetTime = new System.Windows.Forms.CheckBox();
			this.chkAutoNotify = new System.Windows.Forms.CheckBox();
			this.dtAutoStopTime = new System.Windows.Forms.DateTimePicker();
			this.chkAutoStop = new System.Windows.Forms.CheckBox();
			this.label12 = new System.Windows.Forms.Label();
			this.Timer = new System.Windows.Forms.Timer(this.components);
			this.btnResetTime = new System.Windows.Forms.Button();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.groupBox4.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.lblTaskType);
			this.groupBox1.Controls.Add(this.label8);
			this.groupBox1.Controls.Add(this.lblTaskDesc);
			this.groupBox1.Controls.Add(this.lblTaskCode);
			this.groupBox1.Controls.Add(this.lblProjectDesc);
			this.groupBox1.Controls.Add(this.lblProjectCode);
			this.groupBox1.Controls.Add(this.label7);
			this.groupBox1.Controls.Add(this.label6);
			this.groupBox1.Controls.Add(this.label5);
			this.groupBox1.Controls.Add(this.label4);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.cmbProjects);
			this.groupBox1.Controls.Add(this.btnStop);
			this.groupBox1.Controls.Add(this.btnStart);
			this.groupBox1.Location = new System.Drawing.Point(12, 12);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(404, 186);
			this.groupBox1.TabIndex = 10;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Project";
			// 
			// lblTaskType
			// 
			this.lblTaskType.AutoSize = true;
			this.lblTaskType.Location = new System.Drawing.Point(143, 160);
			this.lblTaskType.Name = "lblTaskType";
			this.lblTaskType.Size = new System.Drawing.Size(16, 13);
			this.lblTaskType.TabIndex = 19;
			this.lblTaskType.Text = "...";
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(16, 160);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(61, 13);
			this.label8.TabIndex = 18;
			this.label8.Text = "Task Type:";
			// 
			// lblTaskDesc
			// 
			this.lblTaskDesc.AutoSize = true;
			this.lblTaskDesc.Location = new System.Drawing.Point(143, 131);
			this.lblTaskDesc.Name = "lblTaskDesc";
			this.lblTaskDesc.Size = new System.Drawing.Size(16, 13);
			this.lblTaskDesc.TabIndex = 17;
			this.lblTaskDesc.Text = "...";
			// 
			// lblTaskCode
			// 
			this.lblTaskCode.AutoSize = true;
			this.lblTaskCode.Location = new System.Drawing.Point(143, 106);
			this.lblTaskCode.Name = "lblTaskCode";
			this.lblTaskCode.Size = new System.Drawing.Size(16, 13);
			this.lblTaskCode.TabIndex = 16;
			this.lblTaskCode.Text = "...";
			// 
			// lblProjectDesc
			// 
			this.lblProjectDesc.AutoSize = true;
			this.lblProjectDesc.Location = new System.Drawing.Point(143, 81);
			this.lblProjectDesc.Name = "lblProjectDesc";
			this.lblProjectDesc.Size = new System.Drawing.Size(16, 13);
			this.lblProjectDesc.TabIndex = 15;
			this.lblProjectDesc.Text = "...";
			// 
			// lblProjectCode
			// 
			this.lblProjectCode.AutoSize = true;
			this.lblProjectCode.Location = new System.Drawing.Point(143, 57);
			this.lblProjectCode.Name = "lblProjectCode";
			this.lblProjectCode.Size = new System.Drawing.Size(16, 13);
			this.lblProjectCode.TabIndex = 14;
			this.lblProjectCode.Text = "...";
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(16, 131);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(90, 13);
			this.label7.TabIndex = 13;
			this.label7.Text = "Task Description:";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(16, 106);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(62, 13);
			this.label6.TabIndex = 12;
			this.label6.Text = "Task Code:";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(16, 81);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(99, 13);
			this.label5.TabIndex = 11;
			this.label5.Text = "Project Description:";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(16, 57);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(71, 13);
			this.label4.TabIndex = 10;
			this.label4.Text = "Project Code:";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(16, 22);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(43, 13);
			this.label2.TabIndex = 9;
			this.label2.Text = "Project:";
			// 
			// cmbProjects
			// 
			this.cmbProjects.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbProjects.FormattingEnabled = true;
			this.cmbProjects.Location = new System.Drawing.Point(62, 19);
			this.cmbProjects.Name = "cmbProjects";
			this.cmbProjects.Size = new System.Drawing.Size(220, 21);
			this.cmbProjects.TabIndex = 8;
			// 
			// btnStop
			// 
			this.btnStop.Location = new System.Drawing.Point(346, 19);
			this.btnStop.Name = "btnStop";
			this.btnStop.Size = new System.Drawing.Size(52, 22);
			this.btnStop.TabIndex = 7;
			this.btnStop.Text = "Stop";
			this.btnStop.UseVisualStyleBackColor = true;
			this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
			// 
			// btnStart
			// 
			this.btnStart.Location = new System.Drawing.Point(288, 19);
			this.btnStart.Name = "btnStart";
			this.btnStart.Size = new System.Drawing.Size(52, 22);
			this.btnStart.TabIndex = 6;
			this.btnStart.Text = "Start";
			this.btnStart.UseVisualStyleBackColor = true;
			this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.lblTimeSpent);
			this.groupBox2.Controls.Add(this.lblCurrentProject);
			this.groupBox2.Controls.Add(this.label9);
			this.groupBox2.Controls.Add(this.lblCurrentDate);
			this.groupBox2.Controls.Add(this.label1);
			this.groupBox2.Controls.Add(this.label3);
			this.groupBox2.Location = new System.Drawing.Point(12, 204);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(404, 110);
			this.groupBox2.TabIndex = 11;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Time Logged";
			// 
			// lblTimeSpent
			// 
			this.lblTimeSpent.AutoSize = true;
			this.lblTimeSpent.Location = new System.Drawing.Point(152, 52);
			this.lblTimeSpent.Name = "lblTimeSpent";
			this.lblTimeSpent.Size = new System.Drawing.Size(49, 13);
			this.lblTimeSpent.TabIndex = 17;
			this.lblTimeSpent.Text = "00:00:00";
			// 
			// lblCurrentProject
			// 
			this.lblCurrentProject.AutoSize = true;
			this.lblCurrentProject.Location = new System.Drawing.Point(152, 26);
			this.lblCurrentProject.Name = "lblCurrentProject";
			this.lblCurrentProject.Size = new System.Drawing.Size(33, 13);
			this.lblCurrentProject.TabIndex = 16;
			this.lblCurrentProject.Text = "None";
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(16, 26);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(130, 13);
			this.label9.TabIndex = 15;
			this.label9.Text = "Currently Running Project:";
			// 
			// lblCurrentDate
			// 
			this.lblCurrentDate.AutoSize = true;
			this.lblCurrentDate.Location = new System.Drawing.Point(152, 82);
			this.lblCurrentDate.Name = "lblCurrentDate";
			this.lblCurrentDate.Size = new System.Drawing.Size(16, 13);
			this.lblCurrentDate.TabIndex = 14;
			this.lblCurrentDate.Text = "...";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(16, 82);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(33, 13);
			this.label1.TabIndex = 13;
			this.label1.Text = "Date:";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(16, 52);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(97, 13);
			this.label3.TabIndex = 11;
			this.label3.Text = "Time Spent Today:";
			// 
			// btnNewProject
			// 
			this.btnNewProject.Location = new System.Drawing.Point(233, 501);
			this.btnNewProject.Name = "btnNewProject";
			this.btnNewProject.Size = new System.Drawing.Size(102, 23);
			this.btnNewProject.TabIndex = 12;
			this.btnNewProject.Text = "Add New Project";
			this.btnNewProject.UseVisualStyleBackColor = true;
			this.btnNewProject.Click += new System.EventHandler(this.btnNewProject_Click);
			// 
			// notifyIcon1
			// 
			this.notifyIcon1.ContextMenu = this.contextMenu;
			this.notifyIcon1.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon1.Icon")));
			this.notifyIcon1.Text = "Personal Time Tracker";
			this.notifyIcon1.Visible = true;
			this.notifyIcon1.Click += new System.EventHandler(this.notifyIcon1_Click);
			this.notifyIcon1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.notifyIcon1_MouseDoubleClick);
			// 
			// contextMenu
			// 
			this.contextMenu.Popup += new System.EventHandler(this.contextMenu_Popup);
			// 
			// btnClose
			// 
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnClose.Location = new System.Drawing.Point(341, 501);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(75, 23);
			this.btnClose.TabIndex = 14;
			this.btnClose.Text = "Close";
			this.btnClose.UseVisualStyleBackColor = true;
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.label10);
			this.groupBox3.Controls.Add(this.dtEndDate);
			this.groupBox3.Controls.Add(this.btnExport);
			this.groupBox3.Location = new System.Drawing.Point(12, 320);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(404, 87);
			this.groupBox3.TabIndex = 15;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Export Options";
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(16, 16);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(345, 26);
			this.label10.TabIndex = 16;
			this.label10.Text = "Exports the selected week to Excel. Weeks range Saturday to Friday.\r\nTo export th" +
				"e entire week, select Friday of the week you want to export.\r\n";
			// 
			// dtEndDate
			// 
			this.dtEndDate.Location = new System.Drawing.Point(86, 58);
			this.dtEndDate.MaxDate = new System.DateTime(2050, 12, 31, 0, 0, 0, 0);
			this.dtEndDate.MinDate = new System.DateTime(2001, 3, 15, 0, 0, 0, 0);
			this.dtEndDate.Name = "dtEndDate";
			this.dtEndDate.Size = new System.Drawing.Size(189, 20);
			this.dtEndDate.TabIndex = 15;
			// 
			// btnExport
			// 
			this.btnExport.Location = new System.Drawing.Point(281, 57);
			this.btnExport.Name = "btnExport";
			this.btnExport.Size = new System.Drawing.Size(117, 23);
			this.btnExport.TabIndex = 14;
			this.btnExport.Text = "Report Time Sheet";
			this.btnExport.UseVisualStyleBackColor = true;
			this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
			// 
			// btnAddTime
			// 
			this.btnAddTime.Location = new System.Drawing.Point(141, 501);
			this.btnAddTime.Name = "btnAddTime";
			this.btnAddTime.Size = new System.Drawing.Size(86, 23);
			this.btnAddTime.TabIndex = 16;
			this.btnAddTime.Text = "Add Time";
			this.btnAddTime.UseVisualStyleBackColor = true;
			this.btnAddTime.Click += new System.EventHandler(this.btnAddTime_Click);
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.Add(this.chkResetTime);
			this.groupBox4.Controls.Add(this.chkAutoNotify);
			this.groupBox4.Controls.Add(this.dtAutoStopTime);
			this.groupBox4.Controls.Add(this.chkAutoStop);
			this.groupBox4.Controls.Add(this.label12);
			this.groupBox4.Location = new System.Drawing.Point(12, 413);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(404, 82);
			this.groupBox4.TabIndex = 17;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = "Advanced Options";
			// 
			// chkResetTime
			// 
			this.chkResetTime.AutoSize = true;
			this.chkResetTime.Location = new System.Drawing.Point(221, 46);
			this.chkResetTime.Name = "chkResetTime";
			this.chkResetTime.Size = new System.Drawing.Size(152, 17);
			this.chkResetTime.TabIndex = 5;
			this.chkResetTime.Text = "Clear Time after Reporting ";
			this.chkResetTime.UseVisualStyleBackColor = true;
			// 
			// chkAutoNotify
			// 
			this.chkAutoNotify.AutoSize = true;
			this.chkAutoNotify.Checked = true;
			this.chkAutoNotify.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkAutoNotify.Location = new System.Drawing.Point(221, 23);
			this.chkAutoNotify.Name = "chkAutoNotify";
			this.chkAutoNotify.Size = new System.Drawing.Size(120, 17);
			this.chkAutoNotify.TabIndex = 4;
			this.chkAutoNotify.Text = "Enable Notifications";
			this.chkAutoNotify.UseVisualStyleBackColor = true;
			this.chkAutoNotify.CheckedChanged += new System.EventHandler(this.chkAutoNotify_CheckedChanged);
			// 
			// dtAutoStopTime
			// 
			this.dtAutoStopTime.Format = System.Windows.Forms.DateTimePickerFormat.Time;
			this.dtAutoStopTime.Location = new System.Drawing.Point(103, 46);
			this.dtAutoStopTime.Name = "dtAutoStopTime";
			this.dtAutoStopTime.ShowUpDown = true;
			this.dtAutoStopTime.Size = new System.Drawing.Size(96, 20);
			this.dtAutoStopTime.TabIndex = 3;
			// 
			// chkAutoStop
			// 
			this.chkAutoStop.AutoSize = true;
			this.chkAutoStop.Location = new System.Drawing.Point(17, 23);
			this.chkAutoStop.Name = "chkAutoStop";
			this.chkAutoStop.Size = new System.Drawing.Size(109, 17);
			this.chkAutoStop.TabIndex = 2;
			this.chkAutoStop.Text = "Enable Auto Stop";
			this.chkAutoStop.UseVisualStyleBackColor = true;
			this.chkAutoStop.CheckedChanged += new System.EventHandler(this.chkAutoStop_CheckedChanged);
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.Location = new System.Drawing.Point(14, 50);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(83, 13);
			this.label12.TabIndex = 1;
			this.label12.Text = "Auto Stop Time:";
			// 
			// Timer
			// 
			this.Timer.Enabled = true;
			this.Timer.Interval = 60000;
			this.Timer.Tick += new System.EventHandler(this.Timer_Tick);
			// 
			// btnResetTime
			// 
			this.btnResetTime.Location = new System.Drawing.Point(12, 501);
			this.btnResetTime.Name = "btnResetTime";
			this.btnResetTime.Size = new System.Drawing.Size(123, 23);
			this.btnResetTime.TabIndex = 18;
			this.btnResetTime.Text = "Clear Time Sheet";
			this.btnResetTime.UseVisualStyleBackColor = true;
			this.btnResetTime.Click += new System.EventHandler(this.btnResetTime_Click);
			// 
			// Form1
			// 
			this.AcceptButton = this.btnAddTime;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoSize = true;
			this.CancelButton = this.btnClose;
			this.ClientSize = new System.Drawing.Size(424, 533);
			this.Controls.Add(this.btnResetTime);
			this.Controls.Add(this.groupBox4);
			this.Controls.Add(this.btnAddTime);
			this.Controls.Add(this.groupBox3);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.btnNewProject);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Form1";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Personal Time Tracker [Shareware]";
			this.Load += new System.EventHandler(this.Form1_Load);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.Form1_Closing);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			this.groupBox4.ResumeLayout(false);
			this.groupBox4.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
