/*
 * Checks how the log folder is obtained. Starting MainForm through Application.Run reads the
 * folder named in the test's config.ini by the time Shown fires. A config.ini without a filedir
 * element makes Config show one error message, rewrite the file with a default folder and return
 * that folder.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace XmlLogReader.Tests {
	public class StartAndConfigTests : FormTest {
		[Fact]
		public void StartReadsLogFolderFromConfigIni() {
			string read = null;
			OnUiThread(() => {
				MainForm form = new MainForm();
				form.Shown += (s, e) => {
					read = Field<string>(form, "logFileDir");
					form.Close();
				};
				Application.Run(form);
			});
			Assert.Equal(logDir, read);
		}

		[Fact]
		public void DamagedConfigIsRewrittenWithDefaultAndReadAgain() {
			File.WriteAllText(configPath, "<config><wrong>x</wrong></config>");
			string read = null;
			OnUiThread(() => {
				using(Dialogs dialogs = new Dialogs()) {
					read = (new Config()).LogFileDir;
					Assert.Contains("错误，将自动重新创建", Assert.Single(dialogs.Shown));
				}
			});
			// The expected default joins the Personal folder and BatLogs with a literal backslash.
			string defaultDir = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\BatLogs";
			Assert.Equal(defaultDir, read);
			Assert.Contains("<filedir>" + defaultDir + "</filedir>", File.ReadAllText(configPath));
		}
	}
}
