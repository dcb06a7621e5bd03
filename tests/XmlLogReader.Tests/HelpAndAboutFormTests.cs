/*
 * Checks that the help dialog's settings button retargets MainForm's log folder. The Dialogs
 * handler clicks settings, the folder dialog is answered with a new folder holding one log, and
 * the handler then closes the dialog. The rewritten config.ini and a whole-day query that returns
 * that one record confirm the change.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace XmlLogReader.Tests {
	public class HelpAndAboutFormTests : FormTest {
		[Fact]
		public void SettingsButtonChangesLogFolderThatMainFormThenQueries() {
			string chosen = Path.Combine(root, "other logs");
			Directory.CreateDirectory(chosen);
			WriteLog(chosen, "2026-12-13", "08:37:15");
			OnUiThread(() => {
				MainForm form = ShowMainForm();
				bool opened = false;
				using(new Dialogs(chosen, window => {
					HelpAndAboutForm help = (HelpAndAboutForm)window;
					opened = true;
					Field<Button>(help, "editConfigButton").PerformClick();
					Field<Button>(help, "closeButton").PerformClick();
				}))
					Field<Button>(form, "helpAndAboutButton").PerformClick();

				// Shows that the handler ran before the modal dialog returned.
				Assert.True(opened);
				Assert.Contains("<filedir>" + chosen + "</filedir>", File.ReadAllText(configPath));
				Query(form, new DateTime(2026, 12, 13), new DateTime(2026, 12, 13), false, "不限", "不限");
				Assert.Equal(new[] { "2026-12-13  08:37:15" }, Items(Field<ListBox>(form, "mainRecordListBox")));
			});
		}
	}
}
