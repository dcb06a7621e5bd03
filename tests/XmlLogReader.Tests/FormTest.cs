using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace XmlLogReader.Tests {
	/// <summary>
	/// Each test gets its own config folder (XDG_CONFIG_HOME, where Mono puts ApplicationData) holding a
	/// config.ini that names its own log folder, and runs its forms on the UI thread that all tests share.
	/// </summary>
	public abstract class FormTest : IDisposable {
		protected readonly string root = Path.Combine(Path.GetTempPath(), "XmlLogReaderTests-" + Guid.NewGuid().ToString("N"));
		protected readonly string logDir;
		protected readonly string configPath;

		protected FormTest() {
			logDir = Path.Combine(root, "logs");
			configPath = Path.Combine(root, "config", "TELMEVIA", "XmlLogReader", "config.ini");
			Directory.CreateDirectory(logDir);
			Directory.CreateDirectory(Path.GetDirectoryName(configPath));
			Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(root, "config"));
			File.WriteAllText(configPath, "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<config>\n  <filedir>" + logDir + "</filedir>\n</config>\n");
		}

		public void Dispose() {
			Directory.Delete(root, true);
		}

		/// <summary>
		/// Writes Log-DATE.xml into dir, one record per time, one element a line as the battery monitor does.
		/// </summary>
		protected static void WriteLog(string dir, string date, params string[] times) {
			StringBuilder xml = new StringBuilder("<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<records>\n");
			for(int i = 0; i < times.Length; ++i)
				xml.Append("  <record Date=\"" + date + "\" Time=\"" + times[i] + "\">\n"
					+ "    <battery>\n      <battery1 Num=\"1\">3." + i + "1</battery1>\n      <battery2 Num=\"2\">3." + i + "2</battery2>\n    </battery>\n"
					+ "    <temperature>\n      <temperature1 Num=\"1\">2" + i + ".5</temperature1>\n    </temperature>\n"
					+ "    <voltage>\n      <voltage1 Num=\"1\">48." + i + "0</voltage1>\n    </voltage>\n"
					+ "    <current>\n      <current1 Num=\"1\">-" + i + ".5</current1>\n    </current>\n  </record>\n");
			File.WriteAllText(Path.Combine(dir, "Log-" + date + ".xml"), xml.Append("</records>\n").ToString());
		}

		/// <summary>
		/// One UI thread for all tests: Mono's WindowsFormsSynchronizationContext posts through one control,
		/// made on the thread that first uses it, so every form and worker must belong to that thread.
		/// </summary>
		static readonly BlockingCollection<Action> uiWork = new BlockingCollection<Action>();

		static FormTest() {
			Thread ui = new Thread(() => {
				SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
				foreach(Action work in uiWork.GetConsumingEnumerable())
					work();
			}) { IsBackground = true };
			ui.SetApartmentState(ApartmentState.STA);
			ui.Start();
		}

		protected static void OnUiThread(Action body) {
			Exception error = null;
			using(ManualResetEventSlim done = new ManualResetEventSlim()) {
				uiWork.Add(() => {
					try {
						body();
					} catch(Exception e) {
						error = e;
					} finally {
						foreach(Form f in Application.OpenForms.Cast<Form>().ToArray())
							f.Dispose();
						done.Set();
					}
				});
				Assert.True(done.Wait(TimeSpan.FromMinutes(2)), "UI thread timed out");
			}
			if(error != null)
				ExceptionDispatchInfo.Capture(error).Throw();
		}

		protected static void Pump(Func<bool> done) {
			DateTime end = DateTime.Now.AddSeconds(30);
			while(!done()) {
				Assert.True(DateTime.Now < end, "timed out");
				Application.DoEvents();
				Thread.Sleep(10);
			}
		}

		protected static T Field<T>(object o, string name) {
			for(Type t = o.GetType(); ; t = t.BaseType) {
				FieldInfo field = t.GetField(name, BindingFlags.NonPublic | BindingFlags.Instance);
				if(field != null)
					return (T)field.GetValue(o);
			}
		}

		/// <summary>MainForm as Program.Main shows it, once MainForm_Shown has read config.ini.</summary>
		protected static MainForm ShowMainForm() {
			MainForm form = new MainForm();
			form.Show();
			Pump(() => Field<string>(form, "logFileDir") != null);
			return form;
		}

		protected static object Call(object o, string name, params object[] args) {
			return o.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, args);
		}

		/// <summary>Sets the query controls as a user does, clicks 查询(&amp;S) and waits for the worker.</summary>
		protected static void Query(MainForm form, DateTime start, DateTime end, bool span, string startHour, string startMin, string endHour = "", string endMin = "") {
			SetQuery(form, start, end, span, startHour, startMin, endHour, endMin);
			Run(form);
		}

		protected static void Run(MainForm form) {
			Field<Button>(form, "runButton").PerformClick();
			Pump(() => !Field<BackgroundWorker>(form, "runBackgroundWorker").IsBusy);
		}

		protected static void SetQuery(MainForm form, DateTime start, DateTime end, bool span, string startHour, string startMin, string endHour, string endMin) {
			Field<CheckBox>(form, "timeSpanCheckBox").Checked = span;
			Field<MonthCalendar>(form, "datePickMonthCalendar").SetSelectionRange(start, end);
			Field<ComboBox>(form, "startHourComboBox").Text = startHour;
			Field<ComboBox>(form, "startMinComboBox").Text = startMin;
			Field<ComboBox>(form, "endHourComboBox").Text = endHour;
			Field<ComboBox>(form, "endMinComboBox").Text = endMin;
		}

		protected static List<string> Times(List<XmlRecord> records) {
			return records.Select(r => r.Date + " " + r.Time).ToList();
		}

		protected static List<string> Items(ListBox list) {
			return list.Items.Cast<object>().Select(i => i.ToString()).ToList();
		}

		/// <summary>
		/// Answers, from a thread of its own, the modal windows a job opens: a message box is closed and its
		/// text kept, a folder dialog is answered with chosenPath, a save dialog with chosenPath typed
		/// into its file name box and its save button clicked; any other new window goes to onOtherWindow
		/// on its own thread.
		/// </summary>
		protected sealed class Dialogs : IDisposable {
			readonly List<string> messages = new List<string>();
			readonly string chosenPath;
			readonly Action<Form> onOtherWindow;
			readonly HashSet<Form> seen = new HashSet<Form>();
			readonly Thread thread;
			volatile bool stop;

			public Dialogs(string chosenPath = null, Action<Form> onOtherWindow = null) {
				this.chosenPath = chosenPath;
				this.onOtherWindow = onOtherWindow;
				thread = new Thread(Watch) { IsBackground = true };
				thread.Start();
			}

			public List<string> Shown {
				get {
					lock(messages)
						return messages.ToList();
				}
			}

			void Watch() {
				while(!stop) {
					Form[] open;
					try {
						open = Application.OpenForms.Cast<Form>().ToArray();
					} catch(InvalidOperationException) {
						continue;
					}
					foreach(Form f in open) {
						if(seen.Contains(f) || f is MainForm || !f.IsHandleCreated || !f.Visible)
							continue;
						seen.Add(f);
						string type = f.GetType().Name;
						if(type == "MessageBoxForm") {
							lock(messages)
								messages.Add(Field<string>(f, "msgbox_text"));
							f.BeginInvoke((Action)(() => f.DialogResult = DialogResult.OK));
						} else if(type == "DialogForm") {
							object owner = Field<object>(f, "owner");
							f.BeginInvoke((Action)(() => {
								if(owner is FolderBrowserDialog) {
									((FolderBrowserDialog)owner).SelectedPath = chosenPath;
									f.DialogResult = DialogResult.OK;
								} else {
									Field<ComboBox>(owner, "fileNameComboBox").Text = chosenPath;
									Field<Button>(owner, "openSaveButton").PerformClick();
								}
							}));
						} else if(onOtherWindow != null) {
							f.BeginInvoke(onOtherWindow, f);
						}
					}
					Thread.Sleep(50);
				}
			}

			public void Dispose() {
				stop = true;
				thread.Join();
			}
		}
	}
}
