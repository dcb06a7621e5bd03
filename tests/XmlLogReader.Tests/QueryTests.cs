/*
 * Exercises MainForm's query path against three consecutive day files: the day before holds
 * 07:59:59 and 23:58:00, the test day holds five records, and the day after holds 00:00:10,
 * 08:00:00, 08:00:59 and 08:01:00. Most tests set the calendar, the span box and the hour and
 * minute combos, click run, and read recordList by reflection. Refused and broken queries instead
 * call the worker's task and its completion handler directly on the UI thread with the packed
 * inputs. Together the tests pin down hour, minute and span filtering, ten-minute blocks,
 * cancel-and-rerun, file errors and the single-record window.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace XmlLogReader.Tests {
	public class QueryTests : FormTest {
		static readonly DateTime Day = new DateTime(2026, 12, 13);
		/// <summary>
		/// The expected result for any whole-day query of the test day: all five records in file
		/// order.
		/// </summary>
		static readonly string[] WholeDay = { "2026-12-13 08:37:15", "2026-12-13 08:38:02", "2026-12-13 08:59:30", "2026-12-13 09:01:00", "2026-12-13 22:10:00" };

		public QueryTests() {
			WriteLog(logDir, "2026-12-12", "07:59:59", "23:58:00");
			WriteLog(logDir, "2026-12-13", "08:37:15", "08:38:02", "08:59:30", "09:01:00", "22:10:00");
			// These times sit just around 08:00 so that span boundaries on the outer days can be
			// checked to the second.
			WriteLog(logDir, "2026-12-14", "00:00:10", "08:00:00", "08:00:59", "08:01:00");
		}

		[Fact]
		public void OneDayWithoutHourFindsEveryRecordInFileOrder() {
			OnUiThread(() => {
				MainForm form = ShowMainForm();
				Query(form, Day, Day, false, "不限", "不限");
				Assert.Equal(WholeDay, Times(Field<List<XmlRecord>>(form, "recordList")));
			});
		}

		[Fact]
		public void HourAndMinuteFindOnlyTheirRecords() {
			OnUiThread(() => {
				MainForm form = ShowMainForm();
				// With hour 08 and minute 不限, all three 08 records come back and 09:01:00 does
				// not.
				Query(form, Day, Day, false, "08", "不限");
				Assert.Equal(new[] { "2026-12-13 08:37:15", "2026-12-13 08:38:02", "2026-12-13 08:59:30" }, Times(Field<List<XmlRecord>>(form, "recordList")));

				// With minute 37 only 08:37:15 remains, so a picked minute matches any second
				// within it.
				Query(form, Day, Day, false, "08", "37");
				Assert.Equal(new[] { "2026-12-13 08:37:15" }, Times(Field<List<XmlRecord>>(form, "recordList")));
			});
		}

		[Fact]
		public void SpanOverDaysTakesFirstDayFromStartLastDayToEndAndDaysBetweenWhole() {
			OnUiThread(() => {
				MainForm form = ShowMainForm();
				// A span from 08:00 to 08:00 over three days works like this: the first day keeps
				// records from 08:00 on (23:58:00 but not 07:59:59), the middle day keeps all
				// five, and the last day keeps records through 08:00:59 but drops 08:01:00, so the
				// end minute includes its seconds.
				Query(form, Day.AddDays(-1), Day.AddDays(1), true, "08", "00", "08", "00");
				Assert.Equal(new[] {
					"2026-12-12 23:58:00",
					"2026-12-13 08:37:15", "2026-12-13 08:38:02", "2026-12-13 08:59:30", "2026-12-13 09:01:00", "2026-12-13 22:10:00",
					"2026-12-14 00:00:10", "2026-12-14 08:00:00", "2026-12-14 08:00:59"
				}, Times(Field<List<XmlRecord>>(form, "recordList")));
			});
		}

		[Fact]
		public void LeavingSpanModeKeepsOnlyFirstPickedDayForTheNextQuery() {
			OnUiThread(() => {
				MainForm form = ShowMainForm();
				MonthCalendar calendar = Field<MonthCalendar>(form, "datePickMonthCalendar");
				Field<CheckBox>(form, "timeSpanCheckBox").Checked = true;
				calendar.SetSelectionRange(Day, Day.AddDays(2));
				// Turning span mode off shrinks a three-day selection to its first day and resets
				// the start hour to 不限, so the rerun below queries that whole day.
				Field<CheckBox>(form, "timeSpanCheckBox").Checked = false;
				Assert.Equal(Day, calendar.SelectionStart);
				Assert.Equal(Day, calendar.SelectionEnd);
				Assert.Equal("不限", Field<ComboBox>(form, "startHourComboBox").Text);

				Run(form);
				Assert.Equal(WholeDay, Times(Field<List<XmlRecord>>(form, "recordList")));
			});
		}

		[Fact]
		public void QueryClickedAgainAtOnceAfterCancelRunsWhenTheCancelledOneEnds() {
			OnUiThread(() => {
				MainForm form = ShowMainForm();
				SetQuery(form, Day, Day, false, "不限", "不限", "", "");
				Button run = Field<Button>(form, "runButton");
				run.PerformClick();
				// The second click comes while the worker runs and cancels it, and the button
				// shows its run caption again at once. Run then clicks a third time, and that
				// query completes with the full day after the cancelled job ends.
				run.PerformClick();
				Assert.Equal("查询(&S)", run.Text);
				Run(form);
				Assert.Equal(WholeDay, Times(Field<List<XmlRecord>>(form, "recordList")));
			});
		}

		[Fact]
		public void LockedLogFileEndsTheQueryWithItsError() {
			OnUiThread(() => {
				MainForm form = ShowMainForm();
				SetQuery(form, Day, Day, false, "不限", "不限", "", "");
				// An exclusive handle on the day file makes reading it fail, so the query ends
				// with a single error message and an idle run button.
				using(File.Open(Path.Combine(logDir, "Log-2026-12-13.xml"), FileMode.Open, FileAccess.ReadWrite, FileShare.None))
				using(Dialogs dialogs = new Dialogs()) {
					Run(form);
					Assert.StartsWith("查询出错。", Assert.Single(dialogs.Shown));
				}
				Assert.Equal("查询(&S)", Field<Button>(form, "runButton").Text);
			});
		}

		[Fact]
		public void SpanOverCutOffDayFileNamesItAndClosesEveryDayFile() {
			string cutOff = Path.Combine(logDir, "Log-2026-12-14.xml");
			// Removing the closing root tag leaves the last day's file without its end, so parsing
			// it fails.
			File.WriteAllText(cutOff, File.ReadAllText(cutOff).Replace("</records>", ""));
			OnUiThread(() => {
				MainForm form = ShowMainForm();
				SetQuery(form, Day, Day.AddDays(1), true, "08", "00", "08", "00");
				// On the UI thread, as in RefusedQueryEndsWithNoRecordsAndItsMessage: the worker shows a message box.
				object[] inputs = { Field<MonthCalendar>(form, "datePickMonthCalendar").SelectionRange, true, "08", "00", "08", "00" };
				using(Dialogs dialogs = new Dialogs()) {
					// The inputs travel as the Argument of an inner DoWorkEventArgs, which is
					// itself the argument of the outer one. A parse error yields an empty list and
					// one message that starts with the XML error text and ends with the broken
					// file's name.
					Assert.Empty((List<XmlRecord>)Call(form, "RunBackgroundWorker_DoWork_Task", new DoWorkEventArgs(new DoWorkEventArgs(inputs))));
					string message = Assert.Single(dialogs.Shown);
					Assert.StartsWith("XML文件错误。", message);
					Assert.EndsWith("Log-2026-12-14.xml", message);
				}
			});
			// Exclusive opens of both day files fail if either reader was left open after the
			// error.
			foreach(string day in new[] { "13", "14" })
				File.Open(Path.Combine(logDir, "Log-2026-12-" + day + ".xml"), FileMode.Open, FileAccess.ReadWrite, FileShare.None).Close();
		}

		[Theory]
		[InlineData(true, 13, "08", "", "09", "00", "时间输入不能为空")]
		[InlineData(true, 13, "09", "30", "09", "15", "开始时间大于结束时间")]
		[InlineData(false, 15, "不限", "不限", "", "", "找不到文件")]
		public void RefusedQueryEndsWithNoRecordsAndItsMessage(bool span, int day, string startHour, string startMin, string endHour, string endMin, string message) {
			OnUiThread(() => {
				MainForm form = ShowMainForm();
				SetQuery(form, new DateTime(2026, 12, day), new DateTime(2026, 12, day), span, startHour, startMin, endHour, endMin);
				// The worker's methods run here, on the UI thread, with the inputs RunButton_Click packs: under Mono a
				// message box that the worker thread shows paints beside the UI thread, which corrupts the X connection.
				object[] inputs = {
					Field<MonthCalendar>(form, "datePickMonthCalendar").SelectionRange, Field<CheckBox>(form, "timeSpanCheckBox").Checked,
					startHour, startMin, endHour, endMin
				};
				using(Dialogs dialogs = new Dialogs()) {
					object result = Call(form, "RunBackgroundWorker_DoWork_Task", new DoWorkEventArgs(new DoWorkEventArgs(inputs)));
					// The task's result reaches the completion handler as a normal completion,
					// with no error and no cancel, as the worker would deliver it.
					Call(form, "RunBackgroundWorker_RunWorkerCompleted", null, new RunWorkerCompletedEventArgs(result, null, false));
					Assert.Contains(message, Assert.Single(dialogs.Shown));
				}
				// A refusal leaves the record list and both list boxes empty.
				Assert.Empty(Field<List<XmlRecord>>(form, "recordList"));
				Assert.Empty(Field<ListBox>(form, "mainRecordListBox").Items);
				Assert.Empty(Field<ListBox>(form, "secondRecordListBox").Items);
			});
		}

		[Fact]
		public void TenMinuteBlocksFillMainListWithTheirRecordsOnly() {
			OnUiThread(() => {
				MainForm form = ShowMainForm();
				ListBox blocks = Field<ListBox>(form, "secondRecordListBox");
				ListBox main = Field<ListBox>(form, "mainRecordListBox");

				Query(form, Day, Day, false, "08", "不限");
				Assert.True(blocks.Visible);
				// The 08 records fall into two ten-minute blocks, labelled 08:30 and 08:50. No
				// 08:40 block is listed because it holds no record, and the main list stays empty
				// until a block is chosen.
				Assert.Equal(new[] { "2026-12-13  08:30", "2026-12-13  08:50" }, Items(blocks));
				Assert.Empty(main.Items);
				blocks.SelectedIndex = 0;
				Assert.Equal(new[] { "2026-12-13  08:37:15", "2026-12-13  08:38:02" }, Items(main));
				Assert.Equal(Items(main), Field<List<XmlRecord>>(form, "mainRecordListBox_RecordList").Select(r => r.Date + "  " + r.Time));

				Query(form, Day, Day, true, "08", "30", "08", "39");
				// The span 08:30 to 08:39 hides the block list and puts its two records straight
				// into the main list.
				Assert.False(blocks.Visible);
				Assert.Equal(new[] { "2026-12-13  08:37:15", "2026-12-13  08:38:02" }, Items(main));
			});
		}

		[Fact]
		public void PickedRecordOpensItsWindowThatCopiesIt() {
			OnUiThread(() => {
				MainForm form = ShowMainForm();
				Query(form, Day, Day, false, "08", "37");
				XmlRecord record = Field<List<XmlRecord>>(form, "recordList")[0];
				Field<ListBox>(form, "mainRecordListBox").SelectedIndex = 0;
				// Selecting a record in the main list opens exactly one SingleRecordForm for it.
				SingleRecordForm window = Application.OpenForms.OfType<SingleRecordForm>().Single();

				Func<string, string> pane = name => Field<TextBox>(window, name).Text.Replace("\r", "").Trim('\n');
				// Each pane line is the channel number, a tab, and the value with its unit.
				Assert.Equal("1\t3.01 V\n2\t3.02 V", pane("batteryTextBox"));
				Assert.Equal("1\t20.5 ℃", pane("temperatureTextBox"));
				Assert.Equal("1\t48.00 V", pane("voltageTextBox"));
				Assert.Equal("1\t-0.5 A", pane("currentTextBox"));

				Field<Button>(window, "copyButton").PerformClick();
				Assert.Equal(record.ToString(), Clipboard.GetText());
				// With tabFromatCheckBox checked, copy gives the same header-plus-row table as the
				// main form's table copy, ending in a newline.
				Field<CheckBox>(window, "tabFromatCheckBox").Checked = true;
				Field<Button>(window, "copyButton").PerformClick();
				Assert.Equal("\t单体电压\t1\t2\t温度\t1\t总电压\t1\t总电流\t1\t\n2026-12-13 08:37:15\t\t3.01\t3.02\t\t20.5\t\t48.00\t\t-0.5\t\n", Clipboard.GetText().Replace("\r", ""));
			});
		}
	}
}
