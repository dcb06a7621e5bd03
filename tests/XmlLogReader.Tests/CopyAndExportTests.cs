/*
 * Drives MainForm's copy and export menu items through reflection over one day of three records,
 * two in the 08:30 ten-minute block and one at 08:59:30. Each test compares the clipboard or the
 * CSV file for the listed block and for all records. Copy all and export all run on background
 * workers, so Click pumps messages until the named worker is idle before anything is read. Dialogs
 * answers the save dialogs and collects the message boxes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace XmlLogReader.Tests {
	public class CopyAndExportTests : FormTest {
		public CopyAndExportTests() {
			// WriteLog derives each value from the record's index: record 0 gives 3.01, 3.02,
			// 20.5, 48.00 and -0.5, and record 1 gives 3.11, 3.12, 21.5, 48.10 and -1.5, which
			// match the expected rows.
			WriteLog(logDir, "2026-12-13", "08:37:15", "08:38:02", "08:59:30");
		}

		/// <summary>Queries 08 时 and picks the 08:30 block: two records listed of three found.</summary>
		static MainForm QueryAndPickFirstBlock() {
			MainForm form = ShowMainForm();
			Query(form, new DateTime(2026, 12, 13), new DateTime(2026, 12, 13), false, "08", "不限");
			// Choosing block 0 is what fills mainRecordListBox_RecordList; before that the main
			// list is empty.
			Field<ListBox>(form, "secondRecordListBox").SelectedIndex = 0;
			Assert.Equal(2, Field<List<XmlRecord>>(form, "mainRecordListBox_RecordList").Count);
			return form;
		}

		static void Click(MainForm form, string menuItem, string worker = null) {
			Field<ToolStripMenuItem>(form, menuItem).PerformClick();
			if(worker != null)
				Pump(() => !Field<BackgroundWorker>(form, worker).IsBusy);
		}

		static string[] Lines(string text) {
			// CRLF becomes LF and trailing newlines are dropped, so "a\r\nb\r\n" splits into
			// exactly a and b.
			return text.Replace("\r", "").TrimEnd('\n').Split('\n');
		}

		[Fact]
		public void CopyListedAndAllPlainAndInTableForm() {
			OnUiThread(() => {
				MainForm form = QueryAndPickFirstBlock();
				List<XmlRecord> listed = Field<List<XmlRecord>>(form, "mainRecordListBox_RecordList");
				List<XmlRecord> all = Field<List<XmlRecord>>(form, "recordList");

				Click(form, "copySelectedAsStringToolStripMenuItem");
				// Plain copy is each record's ToString joined with no separator.
				Assert.Equal(string.Concat(listed.Select(r => r.ToString())), Clipboard.GetText());
				Click(form, "copyAllAsStringToolStripMenuItem", "copyAllBackgroundWorker");
				Assert.Equal(string.Concat(all.Select(r => r.ToString())), Clipboard.GetText());

				Click(form, "copySelectedAsTabFormatStringToolStripMenuItem");
				// The table form has one header row, in which each group name is followed by its
				// channel numbers, then one row per record with an empty cell under each group
				// name.
				Assert.Equal(new[] { "\t单体电压\t1\t2\t温度\t1\t总电压\t1\t总电流\t1\t", "2026-12-13 08:37:15\t\t3.01\t3.02\t\t20.5\t\t48.00\t\t-0.5\t", "2026-12-13 08:38:02\t\t3.11\t3.12\t\t21.5\t\t48.10\t\t-1.5\t" },
					Lines(Clipboard.GetText()));
				Click(form, "copyAllAsTabFormatStringToolStripMenuItem", "copyAllBackgroundWorker");
				string[] table = Lines(Clipboard.GetText());
				Assert.Equal(4, table.Length);
				// Three records give one header plus three rows, so the header is not repeated per
				// block.
				Assert.Equal(1, table.Count(l => l.Contains("单体电压")));
				// The 08:59:30 row lies outside the picked block, which shows that copy all used
				// recordList rather than the listed records.
				Assert.StartsWith("2026-12-13 08:59:30\t", table[3]);
				Assert.Equal("复制...", Field<Button>(form, "copyAsButton").Text);
			});
		}

		[Fact]
		public void ExportListedAndAllWriteCsvIntoNewFolder() {
			string listedCsv = Path.Combine(root, "export", "listed.csv");
			string allCsv = Path.Combine(root, "export all", "all.csv");
			OnUiThread(() => {
				MainForm form = QueryAndPickFirstBlock();
				using(Dialogs dialogs = new Dialogs(listedCsv)) {
					Click(form, "exportSelectedAsCsvToolStripMenuItem");
					// Shown counts only message boxes, so an empty list means the export raised no
					// notice.
					Assert.Empty(dialogs.Shown);
				}
				using(Dialogs dialogs = new Dialogs(allCsv)) {
					Click(form, "exportAllAsCsvToolStripMenuItem", "exportAllBackgroundWorker");
					Assert.Empty(dialogs.Shown);
				}
				Assert.Equal("导出...", Field<Button>(form, "exportAsButton").Text);
			});
			// The CSV header uses English group names and commas where the clipboard table uses
			// tabs.
			const string header = ",Single Voltage,1,2,Temperature,1,Voltage,1,Current,1,";
			Assert.Equal(new[] { header, "2026-12-13 08:37:15,,3.01,3.02,,20.5,,48.00,,-0.5,", "2026-12-13 08:38:02,,3.11,3.12,,21.5,,48.10,,-1.5," },
				Lines(File.ReadAllText(listedCsv)));
			string[] all = Lines(File.ReadAllText(allCsv));
			Assert.Equal(4, all.Length);
			Assert.Equal(header, all[0]);
			Assert.Equal(1, all.Count(l => l == header));
			Assert.StartsWith("2026-12-13 08:59:30,,3.21,", all[3]);
		}

		[Fact]
		public void CopyAllAndExportAllStartedAgainFromCtrlMenuRunWhenTheFirstEnds() {
			string csv = Path.Combine(root, "export", "again.csv");
			OnUiThread(() => {
				MainForm form = QueryAndPickFirstBlock();
				// This click starts the worker and returns at once. The Ctrl-menu click arrives
				// while the worker is busy, and the four-line table proves that the second request
				// ran after the first ended.
				Click(form, "copyAllAsStringToolStripMenuItem");
				Click(form, "allCopyAllAsTabFormatStringToolStripMenuItem", "copyAllBackgroundWorker");
				Assert.Equal(4, Lines(Clipboard.GetText()).Length);
				Assert.Equal("复制...", Field<Button>(form, "copyAsButton").Text);

				using(new Dialogs(csv)) {
					Click(form, "exportAllAsCsvToolStripMenuItem");
					Click(form, "allExportAllAsCsvToolStripMenuItem", "exportAllBackgroundWorker");
				}
				Assert.Equal("导出...", Field<Button>(form, "exportAsButton").Text);
			});
			Assert.Equal(4, Lines(File.ReadAllText(csv)).Length);
		}

		[Fact]
		public void WithNoRecordsCopyAndExportSayNoRecordsAndLeaveClipboardAndDisk() {
			string csv = Path.Combine(root, "export", "none.csv");
			OnUiThread(() => {
				MainForm form = ShowMainForm();
				// Seeds the clipboard so that an untouched clipboard can be told apart from a
				// cleared one.
				Clipboard.SetText("before");
				using(Dialogs dialogs = new Dialogs(csv)) {
					Click(form, "copySelectedAsStringToolStripMenuItem");
					// Copy all's worker method runs on the UI thread: under Mono its message box, shown from the worker
					// thread, would paint beside the UI thread and corrupt the X connection.
					Call(form, "CopyAllBackgroundWorker_RunWorkerCompleted", null,
						new RunWorkerCompletedEventArgs(Call(form, "CopyAllBackgroundWorker_DoWork_Task", true), null, false));
					Click(form, "exportSelectedAsCsvToolStripMenuItem");
					Click(form, "exportAllAsCsvToolStripMenuItem", "exportAllBackgroundWorker");
					// Copy selected, copy all, export selected and export all each refuse with the
					// same notice.
					Assert.Equal(Enumerable.Repeat("无任何记录。", 4), dialogs.Shown);
				}
				Assert.Equal("before", Clipboard.GetText());
			});
			// Neither export created the target folder.
			Assert.False(Directory.Exists(Path.GetDirectoryName(csv)));
		}
	}
}
