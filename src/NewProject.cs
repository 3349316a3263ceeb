/*
 * Adds a project to the XML data file from six text boxes. OK loads the file, builds a PROJECT
 * element with the next id and the typed values, appends it under the root and saves it. The
 * button's OK dialog result then closes the form. No field is checked, so an empty box is stored
 * as an empty attribute.
 */
using System;
using System.Windows.Forms;
using System.Xml;

namespace TimeTraker
{
	/// <summary>
	/// Adds a project to the data file. Its id is the next in the file, so ids run 1..n in node
	/// order, as Form1 needs to map id-1 to the tray menu item and the combo box row.
	/// </summary>
	public class NewProject : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox txtName;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox txtProjectCode;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox txtProjectDesc;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox txtTaskCode;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.TextBox txtTaskDesc;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.TextBox txtTypeDesc;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;

		public NewProject()
		{
			InitializeComponent();
		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			XmlDocument xmlDoc = new XmlDocument();
			xmlDoc.Load(Form1.DATA_FILE);

			XmlElement projectNode = xmlDoc.CreateElement("PROJECT");
			// The id is the number of PROJECT nodes plus one. With two projects in the file, the
			// new one gets id 3.
			projectNode.SetAttribute("id", (xmlDoc.SelectNodes("//PROJECT").Count + 1).ToString());
			projectNode.SetAttribute("name", txtName.Text);
			projectNode.SetAttribute("project_code", txtProjectCode.Text);
			projectNode.SetAttribute("project_desc", txtProjectDesc.Text);
			projectNode.SetAttribute("task_code", txtTaskCode.Text);
			projectNode.SetAttribute("task_desc", txtTaskDesc.Text);
			projectNode.SetAttribute("type_desc", txtTypeDesc.Text);

			// Appending last under the root keeps node order the same as id order for the new
			// project.
			xmlDoc.DocumentElement.AppendChild(projectNode);
			xmlDoc.Save(Form1.DATA_FILE);
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.txtName = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.txtProjectCode = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.txtProjectDesc = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.txtTaskCode = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.txtTaskDesc = new System.Windows.Forms.TextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.txtTypeDesc = new System.Windows.Forms.TextBox();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(16, 19);
			this.label1.Name = "label1";
			this.label1.Text = "Name:";
			// 
			// txtName
			// 
			this.txtName.Location = new System.Drawing.Point(140, 16);
			this.txtName.Name = "txtName";
			this.txtName.Size = new System.Drawing.Size(220, 20);
			this.txtName.TabIndex = 0;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(16, 47);
			this.label2.Name = "label2";
			this.label2.Text = "Project Code:";
			// 
			// txtProjectCode
			// 
			this.txtProjectCode.Location = new System.Drawing.Point(140, 44);
			this.txtProjectCode.Name = "txtProjectCode";
			this.txtProjectCode.Size = new System.Drawing.Size(220, 20);
			this.txtProjectCode.TabIndex = 1;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(16, 75);
			this.label3.Name = "label3";
			this.label3.Text = "Project Description:";
			// 
			// txtProjectDesc
			// 
			this.txtProjectDesc.Location = new System.Drawing.Point(140, 72);
			this.txtProjectDesc.Name = "txtProjectDesc";
			this.txtProjectDesc.Size = new System.Drawing.Size(220, 20);
			this.txtProjectDesc.TabIndex = 2;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(16, 103);
			this.label4.Name = "label4";
			this.label4.Text = "Task Code:";
			// 
			// txtTaskCode
			// 
			this.txtTaskCode.Location = new System.Drawing.Point(140, 100);
			this.txtTaskCode.Name = "txtTaskCode";
			this.txtTaskCode.Size = new System.Drawing.Size(220, 20);
			this.txtTaskCode.TabIndex = 3;
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(16, 131);
			this.label5.Name = "label5";
			this.label5.Text = "Task Description:";
			// 
			// txtTaskDesc
			// 
			this.txtTaskDesc.Location = new System.Drawing.Point(140, 128);
			this.txtTaskDesc.Name = "txtTaskDesc";
			this.txtTaskDesc.Size = new System.Drawing.Size(220, 20);
			this.txtTaskDesc.TabIndex = 4;
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(16, 159);
			this.label6.Name = "label6";
			this.label6.Text = "Task Type:";
			// 
			// txtTypeDesc
			// 
			this.txtTypeDesc.Location = new System.Drawing.Point(140, 156);
			this.txtTypeDesc.Name = "txtTypeDesc";
			this.txtTypeDesc.Size = new System.Drawing.Size(220, 20);
			this.txtTypeDesc.TabIndex = 5;
			// 
			// btnOK
			// 
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(204, 184);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 6;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(285, 184);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 7;
			this.btnCancel.Text = "Cancel";
			// 
			// NewProject
			// 
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(376, 219);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.txtName);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.txtProjectCode);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.txtProjectDesc);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.txtTaskCode);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.txtTaskDesc);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.txtTypeDesc);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "NewProject";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Add New Project";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
