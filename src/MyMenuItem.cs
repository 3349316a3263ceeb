/*
 * A menu entry tied to one project id that drives the parent form's timer on click: with nothing
 * running (id "0") it starts this project, with another project running it stops that one and
 * starts this one, and with this project already running it stops it.
 */
using System;
using System.Windows.Forms;

namespace TimeTraker
{
    public class MyMenuItem : MenuItem
    {
        private int MyProjectID;
        private Form1 ParentForm;

        public MyMenuItem(string projectname, int projectId, Form1 parentForm)
        {
            this.Text = projectname;
            this.MyProjectID = projectId;
            this.ParentForm = parentForm;
            this.Click += new EventHandler(this.MenuClick);
        }

        private void MenuClick(object sender, EventArgs e)
        {
            Form1 p = this.ParentForm;
            if (p.CurrentProjectIdRunning == "0")
            {
                p.StartTimer(this.MyProjectID.ToString(), this.Text);
            }
            else if (p.CurrentProjectIdRunning != "0")
            {
                // Ids are compared as strings, so project 7 matches a running id of "7".
                if (p.CurrentProjectIdRunning != this.MyProjectID.ToString())
                {
                    // The running project is stopped before this one starts.
                    p.StopTimer(p.CurrentProjectIdRunning);
                    p.StartTimer(this.MyProjectID.ToString(), this.Text);
                }
                else
                {
                    p.StopTimer(p.CurrentProjectIdRunning);
                }
            }
        }
    }
}
