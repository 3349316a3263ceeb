/*
 * Books a typed amount of time to one project on one day in the XML data file. The combo box lists
 * the projects passed in. OK reloads the file and either adds the amount to that project's record
 * for that day or appends a new record, then saves. The button's OK dialog result closes the form
 * after the handler has run.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Xml;

namespace TimeTraker
{
	/// <summary>
	/// Books time by hand for a project and a day, into the same TIME record that StopTimer keeps
	/// for that day.
	/// </summary>
	public class AddTime : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox cmbProjects;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.DateTimePicker dtEntryDate;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.NumericUpDown numHours;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.NumericUpDown numMinutes;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;

		/// <summary>
		/// Each item in projects must expose ProjectName and ProjectId properties. The selected
		/// item's ProjectId is the id the OK handler writes under.
		/// </summary>
		public AddTime(ArrayList projects)
		{
			InitializeComponent();

			cmbProjects.DataSource = projects;
			cmbProjects.DisplayMember = "ProjectName";
			cmbProjects.ValueMember = "ProjectId";
		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			// With an empty list nothing is selected, so nothing is written, though the dialog
			// still closes with OK.
			if (cmbProjects.SelectedValue == null)
				return;

			XmlDocument xmlDoc = new XmlDocument();
			xmlDoc.Load(Form1.DATA_FILE);

			string projectId = cmbProjects.SelectedValue.ToString();
			// The invariant short date, such as 12/17/2026, is the key that entry_date is matched
			// on, so the match does not depend on the user's region.
			string entryDate = dtEntryDate.Value.ToString("d",System.Globalization.DateTimeFormatInfo.InvariantInfo);
			// The designer caps hours at 24 and minutes at 59. For example, 1 h and 30 min give
			// 01:30:00.
			TimeSpan timeAdded = new TimeSpan((int)numHours.Value, (int)numMinutes.Value, 0);
			XmlNode xmlTime = xmlDoc.SelectSingleNode("//PROJECT[@id='" + projectId +  "']/TIME[@entry_date='" + entryDate +  "']");

			if (xmlTime != null)
			{
				// The stored value is parsed back to a TimeSpan and summed: 01:30:00 plus 00:45:00
				// gives 02:15:00. last_datetime moves to now.
				xmlTime.Attributes["time_spent"].Value = TimeSpan.Parse(xmlTime.Attributes["time_spent"].Value).Add(timeAdded).ToString();
				xmlTime.Attributes["last_datetime"].Value = DateTime.Now.ToString();
			}
			else
			{
				// A new record takes the picked date and time as both its start and its last time,
				// in the current culture's format, while entry_date keeps the invariant key.
				XmlElement timeNode = xmlDoc.CreateElement("TIME");
				timeNode.SetAttribute("time_spent", timeAdded.ToString());
				timeNode.SetAttribute("initial_start_datetime", dtEntryDate.Value.ToString());
				timeNode.SetAttribute("last_datetime", dtEntryDate.Value.ToString());
				timeNode.SetAttribute("entry_date", entryDate);
				xmlDoc.SelectSingleNode("//PROJECT[@id='" + projectId +  "']").AppendChild(timeNode);
			}
			xmlDoc.Save(Form1.DATA_FILE);
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.cmbProjects = new System.Windows.Forms.ComboBox();
			this.label2 = new System.Windows.Forms.Label();
			this.dtEntryDate = new System.Windows.Forms.DateTimePicker();
			this.label3 = new System.Windows.Forms.Label();
			this.numHours = new System.Windows.Forms.NumericUpDown();
			this.label4 = new System.Windows.Forms.Label();
			this.numMinutes = new System.Windows.Forms.NumericUpDown();
			this.label5 = new System.Windows.Forms.Label();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.numHours)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numMinutes)).BeginInit();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(16, 19);
			this.label1.Name = "label1";
			this.label1.Text = "Project:";
			// 
			// cmbProjects
			// 
			this.cmbProjects.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbProjects.Location = new System.Drawing.Point(100, 16);
			this.cmbProjects.Name = "cmbProjects";
			this.cmbProjects.Size = new System.Drawing.Size(220, 21);
			this.cmbProjects.TabIndex = 0;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(16, 47);
			this.label2.Name = "label2";
			this.label2.Text = "Date:";
			// 
			// dtEntryDate
			// 
			this.dtEntryDate.Location = new System.Drawing.Point(100, 44);
			this.dtEntryDate.Name = "dtEntryDate";
			this.dtEntryDate.Size = new System.Drawing.Size(220, 20);
			this.dtEntryDate.TabIndex = 1;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(16, 75);
			this.label3.Name = "label3";
			this.label3.Text = "Time Spent:";
			// 
			// numHours
			// 
			this.numHours.Location = new System.Drawing.Point(100, 72);
			this.numHours.Maximum = new decimal(new int[] {24, 0, 0, 0});
			this.numHours.Name = "numHours";
			this.numHours.Size = new System.Drawing.Size(50, 20);
			this.numHours.TabIndex = 2;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(152, 75);
			this.label4.Name = "label4";
			this.label4.Text = "h";
			// 
			// numMinutes
			// 
			this.numMinutes.Location = new System.Drawing.Point(180, 72);
			this.numMinutes.Maximum = new decimal(new int[] {59, 0, 0, 0});
			this.numMinutes.Name = "numMinutes";
			this.numMinutes.Size = new System.Drawing.Size(50, 20);
			this.numMinutes.TabIndex = 3;
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(232, 75);
			this.label5.Name = "label5";
			this.label5.Text = "min";
			// 
			// btnOK
			// 
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(164, 108);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 4;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(245, 108);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 5;
			this.btnCancel.Text = "Cancel";
			// 
			// AddTime
			// 
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(336, 143);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.cmbProjects);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.dtEntryDate);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.numHours);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.numMinutes);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AddTime";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Add Time";
			((System.ComponentModel.ISupportInitialize)(this.numHours)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numMinutes)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
