using System;
using System.Collections.Concurrent;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using System.Xml;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace TimeTraker.Tests
{
	/// <summary>
	/// Runs Form1 as the program does, in a fresh working directory that holds the given data file
	/// and a Backups folder, and answers the dialogs that it opens.
	/// </summary>
	public class Tray : IDisposable
	{
		public const string NoOptions = "auto_stop_time='' auto_stop='' auto_remind='' auto_backup=''";
		const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
		public readonly Form1 Form;

		public Tray(string projects, string options = NoOptions)
		{
			string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
			Directory.CreateDirectory(Path.Combine(dir, "Backups"));
			Directory.SetCurrentDirectory(dir);
			File.WriteAllText("TimeTracker.xml", "<TIME_TRACKER " + options + ">" + projects + "</TIME_TRACKER>");
			Form = new Form1();
			// The user opens the tray menu first.
			typeof(ContextMenu).GetMethod("OnPopup", Members).Invoke(Menu, new object[] { EventArgs.Empty });
		}

		static readonly BlockingCollection<Action> Tests = new BlockingCollection<Action>();

		static Tray()
		{
			Thread program = new Thread(() =>
			{
				foreach (Action test in Tests.GetConsumingEnumerable())
					test();
			});
			program.IsBackground = true;
			program.Start();
		}

		/// <summary>
		/// Runs a test on the one thread that holds every window, as the program has one thread.
		/// </summary>
		public static void Run(Action test)
		{
			ExceptionDispatchInfo failure = null;
			using (ManualResetEventSlim done = new ManualResetEventSlim())
			{
				Tests.Add(() =>
				{
					try
					{
						test();
					}
					catch (Exception e)
					{
						failure = ExceptionDispatchInfo.Capture(e);
					}
					done.Set();
				});
				done.Wait();
			}
			if (failure != null)
				failure.Throw();
		}

		public static string Project(int id, string times = "")
		{
			return "<PROJECT id='" + id + "' name='P" + id + "' project_code='PC" + id + "' project_desc='PD" + id
				+ "' task_code='TC" + id + "' task_desc='TD" + id + "' type_desc='TT" + id + "'>" + times + "</PROJECT>";
		}

		public static string Time(DateTime day, string spent)
		{
			return "<TIME time_spent='" + spent + "' initial_start_datetime='' last_datetime='' entry_date='" + Day(day) + "' />";
		}

		public static string Day(DateTime day)
		{
			return day.ToString("d", DateTimeFormatInfo.InvariantInfo);
		}

		public T Field<T>(string name)
		{
			return (T)typeof(Form1).GetField(name, Members).GetValue(Form);
		}

		public ContextMenu Menu { get { return Field<ContextMenu>("contextMenu"); } }

		public MenuItem Item(string text)
		{
			return Menu.MenuItems.Cast<MenuItem>().First(item => item.Text == text);
		}

		public object Call(string method, params object[] args)
		{
			return typeof(Form1).GetMethod(method, Members).Invoke(Form, args);
		}

		public XmlDocument Data { get { return Load("TimeTracker.xml"); } }

		public static XmlDocument Load(string file)
		{
			XmlDocument data = new XmlDocument();
			data.Load(file);
			return data;
		}

		/// <summary>
		/// Hands the next modal dialog to answer once it is shown; the count of dialogs answered so
		/// far is in Answered.
		/// </summary>
		public static int Answered;

		public static void Answer(Action<Form> answer)
		{
			System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
			timer.Interval = 50;
			timer.Tick += delegate
			{
				Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(form => form.Modal && form.Visible);
				if (dialog != null)
				{
					timer.Dispose();
					Answered++;
					answer(dialog);
				}
			};
			timer.Start();
		}

		public static void Answer(DialogResult result)
		{
			Answer(dialog => dialog.DialogResult = result);
		}

		public void Dispose()
		{
			Form.Dispose();
			// Balloon tips stay open until a later message loop closes them.
			foreach (Form balloon in Application.OpenForms.Cast<Form>().ToArray())
				balloon.Dispose();
		}
	}
}
