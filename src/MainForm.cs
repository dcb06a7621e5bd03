/*
 * Searches per-day XML log files for records whose time falls in a chosen minute range, lists the
 * hits, and copies or exports them. A query reads the calendar range and time boxes on the UI
 * thread and runs on runBackgroundWorker. The worker opens one Log-yyyy-MM-dd.xml per day under
 * logFileDir and hands the readers to the ReaderSearchRecords overloads, which all end in the
 * seven-argument per-file search. The completed handler stores the hits in recordList and either
 * lists them directly or, when they span several ten-minute blocks, lists the blocks first. Three
 * BackgroundWorkers share one progress bar, and each button's caption also serves as its state.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Security;
using System.Threading;
using System.Windows.Forms;
using System.Xml;

namespace XmlLogReader {
	public partial class MainForm : Form {
		/// <summary>
		/// Directory holding the daily log files. It stays null until the form is first shown, and
		/// it is read again from Config whenever the help window closes. Each day's file is opened
		/// as this directory plus "\Log-" plus the date as yyyy-MM-dd plus ".xml".
		/// </summary>
		private string logFileDir = null;

		/// <summary>
		/// Full result of the last query. Copy-all and export-all read it, and picking a ten-minute
		/// block filters it into the main list.
		/// </summary>
		List<XmlRecord> recordList = new List<XmlRecord>();
		/// <summary>
		/// Records behind mainRecordListBox, kept in the same order and count as its items so that
		/// SelectedIndex picks the matching record. Every place that changes one list changes the
		/// other.
		/// </summary>
		List<XmlRecord> mainRecordListBox_RecordList = new List<XmlRecord>();

		public MainForm() {
			InitializeComponent();
		}

		private void MainForm_Load(object sender, EventArgs e) {
			//主窗口加载

			TimeComboBox_Init();
			// The block list starts hidden. The completed handler shows it only when results span
			// more than one ten-minute block.
			secondRecordListBox.Hide();
		}

		private void MainForm_Shown(object sender, EventArgs e) {
			//主窗口出现

			logFileDir = (new Config()).LogFileDir;
		}

		/// <summary>
		/// The start boxes get "不限" as item 0, followed by "00".."23" or "00".."59". The end boxes
		/// get no "不限" and stay disabled and blank until span mode is turned on.
		/// </summary>
		private void TimeComboBox_Init() {
			//初始化时间选择框

			startHourComboBox.Items.Add("不限");
			for(int i = 0; i < 24; ++i)
				startHourComboBox.Items.Add(i.ToString("d2"));
			startHourComboBox.Text = "不限";

			startMinComboBox.Items.Add("不限");
			for(int i = 0; i < 60; ++i)
				startMinComboBox.Items.Add(i.ToString("d2"));
			startMinComboBox.Text = "不限";

			for(int i = 0; i < 24; ++i)
				endHourComboBox.Items.Add(i.ToString("d2"));
			endHourComboBox.Text = "";
			endHourComboBox.Enabled = false;

			for(int i = 0; i < 60; ++i)
				endMinComboBox.Items.Add(i.ToString("d2"));
			endMinComboBox.Text = "";
			endMinComboBox.Enabled = false;
		}

		/// <summary>
		/// An open hour forces an open minute and locks the minute box.
		/// RunBackgroundWorker_DoWork_Task relies on this when it tests the hour for "不限" before
		/// the minute.
		/// </summary>
		private void StartHourComboBox_SelectedIndexChanged(object sender, EventArgs e) {
			//选择开始时选项

			if(startHourComboBox.Text == "不限") {
				startMinComboBox.Text = "不限";
				startMinComboBox.Enabled = false;
			} else
				startMinComboBox.Enabled = true;
		}

		private void TimeSpanCheckBox_CheckedChanged(object sender, EventArgs e) {
			//时间段查询选择框改变

			if(timeSpanCheckBox.Checked) {
				// In span mode every bound must be a real number, so "不限" is removed. All four
				// boxes start blank and must be picked before a query; the seven-argument search
				// rejects blanks.
				startHourComboBox.Items.Remove("不限");
				startMinComboBox.Items.Remove("不限");
				startHourComboBox.Text = "";
				startMinComboBox.Text = "";
				// The start texts were just cleared, so this blanks the end boxes too.
				endHourComboBox.Text = startHourComboBox.Text;
				endMinComboBox.Text = startMinComboBox.Text;
				startMinComboBox.Enabled = true;
				endHourComboBox.Enabled = true;
				endMinComboBox.Enabled = true;

				// Span mode allows up to seven days. Outside it the limit is one day, so a
				// multi-day selection can only come from span mode, where the time texts are never
				// "不限".
				datePickMonthCalendar.MaxSelectionCount = 7;
			} else {
				// "不限" goes back in at index 0, and it is selected only where the box is blank, so
				// an hour already picked stays.
				startHourComboBox.Items.Insert(0, "不限");
				startMinComboBox.Items.Insert(0, "不限");
				if(startHourComboBox.Text == "")
					startHourComboBox.Text = "不限";
				if(startMinComboBox.Text == "")
					startMinComboBox.Text = "不限";
				endHourComboBox.Enabled = false;
				endMinComboBox.Enabled = false;

				// Several days may still be selected from span mode; keep only the first, as one day is the most now.
				datePickMonthCalendar.SelectionEnd = datePickMonthCalendar.SelectionStart;
				datePickMonthCalendar.MaxSelectionCount = 1;
			}
		}

		/// <summary>
		/// The button caption is the query state. "查询(&amp;S)" starts a search and "取消(&amp;C)"
		/// requests cancellation. The caption flips right away, and RunWorkerCompleted sets it back
		/// to "查询(&amp;S)" as well.
		/// </summary>
		private void RunButton_Click(object sender, EventArgs e) {
			//点击查询按钮

			if(runButton.Text.Equals("查询(&S)")) {
				//把SelectionRange对象还有startHourComboBox.Text等打包成object[]，调用BackgroundWorker开始执行查询任务

				DoWorkEventArgs e_send = new DoWorkEventArgs(
					new object[] {
						datePickMonthCalendar.SelectionRange, timeSpanCheckBox.Checked,
						startHourComboBox.Text, startMinComboBox.Text, endHourComboBox.Text, endMinComboBox.Text
					}
				);

				// This waits on the UI thread until an earlier run has fully stopped.
				// RunWorkerAsync throws while the worker is busy. The worker is busy until its
				// RunWorkerCompleted has run on this thread, so messages are handled while waiting.
				while(runBackgroundWorker.IsBusy) {
					Application.DoEvents();
					Thread.Sleep(100);
				}
				runBackgroundWorker.RunWorkerAsync(e_send);

				// Set after the start call, so Enter (MainForm_KeyDown) no longer starts a second
				// query while this one runs.
				runButton.Text = "取消(&C)";
			} else if(runButton.Text.Equals("取消(&C)")) {
				//取消查询

				runBackgroundWorker.CancelAsync();

				runButton.Text = "查询(&S)";
			}
		}

		private void RunBackgroundWorker_DoWork(object sender, DoWorkEventArgs e) {
			//查询任务开始

			//重置进度条
			runBackgroundWorker.ReportProgress(0);

			// The list returned here becomes e.Result for the completed handler. Cancellation only
			// makes the search return early and never sets e.Cancel, so a cancelled run still
			// reports a normal result holding whatever had matched so far.
			e.Result = RunBackgroundWorker_DoWork_Task(e);
		}

		/// <summary>
		/// On a missing file, missing folder, denied access or malformed XML, this shows a message
		/// and returns an empty list. A single day goes through one of the per-file overloads;
		/// several days go through the list overload.
		/// </summary>
		private List<XmlRecord> RunBackgroundWorker_DoWork_Task(DoWorkEventArgs e) {
			//查询任务开始，实际执行部分

			//把打包成object[]的数据拆开
			object[] e_send = (object[])((DoWorkEventArgs)e.Argument).Argument;
			SelectionRange datePickMonthCalendar_SelectionRange = (SelectionRange)e_send[0];
			bool timeSpanCheckBox_Checked = (bool)e_send[1];
			string startHourComboBox_Text = (string)e_send[2];
			string startMinComboBox_Text = (string)e_send[3];
			string endHourComboBox_Text = (string)e_send[4];
			string endMinComboBox_Text = (string)e_send[5];






			// Only the date parts are compared, so one selected day takes the single-file path
			// whatever the time of day in the range.
			if(datePickMonthCalendar_SelectionRange.Start.Date == datePickMonthCalendar_SelectionRange.End.Date) {
				//所选日期只有一天，可直接使用单个XmlReader的ReaderSearchRecords重载

				XmlReaderSettings xml_reader_setting = new XmlReaderSettings();
				xml_reader_setting.IgnoreComments = true;//忽略注释

				// The file name is the directory plus "\Log-" plus the date as yyyy-MM-dd plus
				// ".xml".
				string path = logFileDir + @"\Log-" + datePickMonthCalendar.SelectionStart.ToString("yyyy-MM-dd") + ".xml";

				XmlReader reader;
				StreamReader stream;
				try {
					// Two handles are opened on the same file. The XmlReader parses the records,
					// and the StreamReader is used only for a line-by-line pre-count of closing
					// record tags that drives the progress bar.
					reader = XmlReader.Create(
						path,
						xml_reader_setting
					);
					stream = new StreamReader(path);
				} catch(FileNotFoundException) {
					MessageBox.Show("找不到文件。" + Environment.NewLine + path, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
					return new List<XmlRecord>();
				} catch(DirectoryNotFoundException) {
					// Cutting at the last backslash leaves the directory part, which is what the
					// message shows.
					string dir = path.Remove(path.LastIndexOf(@"\"));

					MessageBox.Show("找不到路径。" + Environment.NewLine + dir, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
					return new List<XmlRecord>();
				} catch(SecurityException) {
					MessageBox.Show("访问权限不够。" + Environment.NewLine + path, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);

					return new List<XmlRecord>();
				}

				string date = datePickMonthCalendar_SelectionRange.Start.ToString("yyyy-MM-dd");

				try {
					// Span mode passes all four bounds. Otherwise an open hour means the whole
					// day, an open minute means the whole chosen hour, and both set means that
					// single minute.
					if(timeSpanCheckBox_Checked) {
						//判断是否启用时间段查询

						return ReaderSearchRecords(reader, stream, date, startHourComboBox_Text, startMinComboBox_Text, endHourComboBox_Text, endMinComboBox_Text);
					} else if(startHourComboBox_Text == "不限") {
						//判断小时框是否为不限

						return ReaderSearchRecords(reader, stream, date);
					} else if(startMinComboBox_Text == "不限") {
						//判断分钟框是否为不限

						return ReaderSearchRecords(reader, stream, date, startHourComboBox_Text);
					} else {
						return ReaderSearchRecords(reader, stream, date, startHourComboBox_Text, startMinComboBox_Text);
					}
				} catch(XmlException) {
					MessageBox.Show("XML文件错误。" + Environment.NewLine + path, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
					return new List<XmlRecord>();
				} finally {
					// Both handles are closed whether the search returned, threw or was cut short.
					reader.Close();
					stream.Close();

					GC.Collect();
				}


			} else {
				//所选日期有多天，使用ReaderSearchRecords(List<XmlReader>， List<StreamReader>， SelectionRange， string， string， string， string)重载

				List<XmlReader> reader_list = new List<XmlReader>();
				List<StreamReader> stream_list = new List<StreamReader>();

				// One file per calendar day is opened, from start to end inclusive. The first file
				// that fails to open stops the whole query, and the files already opened are closed.
				for(DateTime day = datePickMonthCalendar_SelectionRange.Start.Date; day <= datePickMonthCalendar_SelectionRange.End.Date; day = day.AddDays(1)) {
					XmlReaderSettings xml_reader_setting = new XmlReaderSettings();
					xml_reader_setting.IgnoreComments = true;//忽略注释

					string path = logFileDir + @"\Log-" + day.ToString("yyyy-MM-dd") + ".xml";
					XmlReader reader;
					StreamReader stream;
					try {
						reader = XmlReader.Create(
							path,
							xml_reader_setting
						);
						// Each reader is added to its list as soon as it opens, so the catch
						// blocks below can close everything opened so far.
						reader_list.Add(reader);
						stream = new StreamReader(path);
						stream_list.Add(stream);
					} catch(FileNotFoundException) {
						MessageBox.Show("找不到文件。" + Environment.NewLine + path, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
						reader_list.ForEach(i => i.Close());
						stream_list.ForEach(i => i.Close());
						return new List<XmlRecord>();
					} catch(DirectoryNotFoundException) {
						string dir = path.Remove(path.LastIndexOf(@"\"));

						MessageBox.Show("找不到路径。" + Environment.NewLine + dir, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
						reader_list.ForEach(i => i.Close());
						stream_list.ForEach(i => i.Close());
						return new List<XmlRecord>();
					} catch(SecurityException) {
						MessageBox.Show("访问权限不够。" + Environment.NewLine + path, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
						reader_list.ForEach(i => i.Close());
						stream_list.ForEach(i => i.Close());

						return new List<XmlRecord>();
					}
				}

				List<XmlRecord> result;
				try {
					// The first day is searched from the start time to 23:59, the last day from
					// 00:00 to the end time, and any day between in full.
					result = ReaderSearchRecords(reader_list, stream_list, datePickMonthCalendar_SelectionRange, startHourComboBox_Text, startMinComboBox_Text, endHourComboBox_Text, endMinComboBox_Text);
				} catch(XmlException ex) {
					// SourceUri names whichever day's file failed to parse.
					MessageBox.Show("XML文件错误。" + Environment.NewLine + ex.SourceUri, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
					result = new List<XmlRecord>();
				} finally {
					foreach(XmlReader i in reader_list)
						i.Close();
					foreach(StreamReader i in stream_list)
						i.Close();
				}

				GC.Collect();

				return result;
			}
		}

		/// <summary>
		/// Progress 0 is sent once when a query starts. It locks the result controls until
		/// RunWorkerCompleted unlocks them; any other value only moves the bar.
		/// </summary>
		private void RunBackgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e) {
			//任务进度改变

			if(e.ProgressPercentage == 0) {
				exportAsButton.Enabled = false;
				copyAsButton.Enabled = false;
				mainRecordListBox.Enabled = false;
				secondRecordListBox.Enabled = false;

				progressBar.Value = 0;
			} else {
				progressBar.Value = e.ProgressPercentage;
			}
		}

		private void RunBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
			//任务完成

			runButton.Text = "查询(&S)";

			exportAsButton.Enabled = true;
			copyAsButton.Enabled = true;
			mainRecordListBox.Enabled = true;
			secondRecordListBox.Enabled = true;

			RunBackgroundWorker_RunWorkerCompleted_Task(e);
		}

		/// <summary>
		/// Replaces the shown results with the worker's list. The records are grouped by the text
		/// up to the tens digit of the minute. For "08:15:30", LastIndexOf(':') is 5, so Remove(4)
		/// keeps "08:1", and adding "0" gives the block label "08:10".
		/// </summary>
		private void RunBackgroundWorker_RunWorkerCompleted_Task(RunWorkerCompletedEventArgs e) {
			//任务完成，实际执行部分

			// A run that threw has no Result; reading it would throw again.
			if(e.Error != null)
				MessageBox.Show("查询出错。" + Environment.NewLine + e.Error.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);

			// An empty result, whether nothing matched, the query failed or it was cancelled
			// before any match, clears both lists and leaves recordList empty.
			if(e.Error == null && ((List<XmlRecord>)e.Result).Count > 0) {
				//把查找到的日志记录看一下是否为空

				recordList = (List<XmlRecord>)e.Result;

				mainRecordListBox.Items.Clear();
				secondRecordListBox.Items.Clear();

				// In block mode the main list stays empty until a block is picked in the block
				// list.
				mainRecordListBox_RecordList = new List<XmlRecord>();
			} else {
				// Nothing was found, so the last query's records are taken off the lists too.
				recordList = new List<XmlRecord>();
				mainRecordListBox_RecordList = recordList;
				mainRecordListBox.Items.Clear();
				secondRecordListBox.Items.Clear();
				return;
			}

			// Each display string is the record's Date, two spaces, then its Time.
			List<string> resultListBox_Items = new List<string>();

			//把日志记录的日期和时间提取出来
			foreach(XmlRecord i in recordList)
				resultListBox_Items.Add(i.Date + "  " + i.Time);

			//把resultListBox_Items里的时间精确到十分钟，判断开始和结尾时间是否在同一个十分钟内
			//不一样则代表有多段时间的记录，要显示分段的时间记录框
			if(resultListBox_Items[0].Remove(resultListBox_Items[0].LastIndexOf(':') - 1) != resultListBox_Items[resultListBox_Items.Count - 1].Remove(resultListBox_Items[resultListBox_Items.Count - 1].LastIndexOf(':') - 1)) {

				// The block list sits at the main list's left edge with width 220. The main list
				// is moved right by 240 and narrowed by 240 to make room. The Visible checks keep
				// this shift, and the reverse shift below, from being applied twice.
				if(!secondRecordListBox.Visible) {
					//检查分段的时间记录框是否可见，若不为可见则设置主记录列表和分段的时间记录列表的位置和大小

					mainRecordListBox.Size = new Size(mainRecordListBox.Size.Width - 240, mainRecordListBox.Height);
					mainRecordListBox.Location = new Point(mainRecordListBox.Location.X + 240, mainRecordListBox.Location.Y);
					secondRecordListBox.Show();
				}

				//往分段的时间记录框内添加
				foreach(string i in resultListBox_Items)
					//检查是否已添加相同项目，若第一次添加或记录项目不相同则添加至分段的时间记录框内
					if(secondRecordListBox.Items.Count == 0 || secondRecordListBox.Items[secondRecordListBox.Items.Count - 1].ToString() != i.Remove(i.LastIndexOf(':') - 1) + "0") {
						secondRecordListBox.Items.Add(i.Remove(i.LastIndexOf(':') - 1) + "0");
					}
			} else {
				//所有记录都在同一个十分钟内

				if(secondRecordListBox.Visible) {
					//如果分段的时间记录框为可见则把主记录列表放大至原来大小并把分段的时间记录列表隐藏

					mainRecordListBox.Size = new Size(mainRecordListBox.Size.Width + 240, mainRecordListBox.Height);
					mainRecordListBox.Location = new Point(mainRecordListBox.Location.X - 240, mainRecordListBox.Location.Y);
					secondRecordListBox.Hide();
				}

				// In single-block mode the main list shows every record, so it shares recordList's
				// list object.
				mainRecordListBox_RecordList = recordList;

				//往主记录列表内添加
				foreach(string i in resultListBox_Items)
					mainRecordListBox.Items.Add(i);

			}

			GC.Collect();
		}

		/// <summary>
		/// Whole day: searches 00:00 through 23:59 with the seven-argument overload.
		/// </summary>
		private List<XmlRecord> ReaderSearchRecords(XmlReader reader, StreamReader stream, string date) {
			//在reader中查找date（格式yyyy-mm-dd）当天的所有记录

			string s_hour = "00";
			string s_min = "00";
			string e_hour = "23";
			string e_min = "59";

			return ReaderSearchRecords(reader, stream, date, s_hour, s_min, e_hour, e_min);
		}

		/// <summary>
		/// One hour: minutes 00 through 59 of the given hour.
		/// </summary>
		private List<XmlRecord> ReaderSearchRecords(XmlReader reader, StreamReader stream, string date, string hour) {
			//在reader中查找date（格式yyyy-mm-dd）时间的hour小时内的所有记录
			//hour格式为"00"至"23"

			string min1 = "00";
			string min2 = "59";

			return ReaderSearchRecords(reader, stream, date, hour, min1, hour, min2);
		}

		/// <summary>
		/// One minute: the start and end are both hour:min.
		/// </summary>
		private List<XmlRecord> ReaderSearchRecords(XmlReader reader, StreamReader stream, string date, string hour, string min) {
			//在reader中查找date（格式yyyy-mm-dd）时间的hour小时min分钟内的所有记录
			//hour格式为"00"至"23"，min格式为"00"至"59"

			return ReaderSearchRecords(reader, stream, date, hour, min, hour, min);
		}

		/// <summary>
		/// Checks the bounds, counts the records for progress, then walks every record element and
		/// keeps those whose Date plus hour:minute matches the given date and one of the listed
		/// minutes. It closes both handles itself before returning normally. A failed check returns
		/// an empty list after a message.
		/// </summary>
		private List<XmlRecord> ReaderSearchRecords(XmlReader reader, StreamReader stream, string date, string startHour, string startMin, string endHour, string endMin) {
			//在reader中查找date（格式yyyy-mm-dd）时间的startHour小时startMin分钟，至endHour小时endMin分钟内的所有记录
			//hour格式为"00"至"23"，min格式为"00"至"59"

			if(startHour == "" || startMin == "" || endHour == "" || endMin == "") {
				MessageBox.Show("时间输入不能为空。", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return new List<XmlRecord>();
			}

			int iStartHour = Convert.ToInt32(startHour);
			int iStartMin = Convert.ToInt32(startMin);
			int iEndHour = Convert.ToInt32(endHour);
			int iEndMin = Convert.ToInt32(endMin);

			// The range must not run past midnight. For example, 10:30 to 10:15 and 11:00 to 09:59
			// are both rejected.
			if(iStartHour > iEndHour) {
				MessageBox.Show("开始时间大于结束时间。", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return new List<XmlRecord>();
			} else if(iStartHour == iEndHour && iStartMin > iEndMin) {
				MessageBox.Show("开始时间大于结束时间。", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return new List<XmlRecord>();
			}

			List<string> timeList = GetTimeList(iStartHour, iStartMin, iEndHour, iEndMin);

			int all_count = 0;
			// Rewinds to the file start so the count covers the whole file.
			stream.BaseStream.Position = 0;
			while(!stream.EndOfStream) {
				//如果任务被取消则直接退出读取文件
				if(runBackgroundWorker.CancellationPending)
					return new List<XmlRecord>();

				// all_count is the number of lines containing "</record>". That number is the
				// denominator for the percentage below.
				if(stream.ReadLine().Contains("</record>"))
					++all_count;
			}
			stream.Close();




			//跳过“records”部分
			reader.ReadStartElement("records");

			List<XmlRecord> eachResult = new List<XmlRecord>();
			int count = 0;

			//遍历XML文件的每条记录
			while(reader.Read()) {
				if(runBackgroundWorker.CancellationPending)
					return eachResult;

				//判断是否为记录开头（“record”）
				if(reader.NodeType == XmlNodeType.Element && reader.Name == "record") {
					// The record's Time has its seconds removed. For example, "08:15:30" becomes
					// "08:15", so parseDate reads date, two spaces, "08:15", the same shape as the
					// strings built from timeList.
					string parseDate = reader.GetAttribute("Date");
					parseDate += "  ";
					parseDate += reader.GetAttribute("Time").Remove(reader.GetAttribute("Time").LastIndexOf(":"));


					//判断记录的时间是否与输入的时间相同，相同则解析记录内容并写入eachResult
					foreach(string i in timeList) {
						// A record's minute appears in timeList at most once, so at most one match
						// reads its details. ReadRecordDetail consumes the child groups, and
						// ReadEndElement then consumes the record's closing tag.
						if(parseDate == date + "  " + i) {
							eachResult.Add(ReadRecordDetail(ref reader));
							reader.ReadEndElement();
						}
					}

					// Every record counts toward progress, matched or not. For example, the 3rd of
					// 4 records reports (int)(0.75 * 100) = 75.
					++count;
					float read_percentage = (float)count / all_count;
					runBackgroundWorker.ReportProgress((int)(read_percentage * 100));
				}
			}

			runBackgroundWorker.ReportProgress(100);

			reader.Close();

			return eachResult;
		}

		/// <summary>
		/// Handles a multi-day range, where reader and stream k belong to day k counted from the
		/// range start. Each day's hits are added in calendar order, so recordList stays in time
		/// order across days.
		/// </summary>
		private List<XmlRecord> ReaderSearchRecords(List<XmlReader> readerList, List<StreamReader> streamList, SelectionRange dateRange, string startHour, string startMin, string endHour, string endMin) {
			//在readerList的每个XmlReader内按照dateRange的日期顺序查找时间的startHour小时startMin分钟，至endHour小时endMin分钟内的所有记录
			//hour格式为"00"至"23"，min格式为"00"至"59"

			if(startHour == "" || startMin == "" || endHour == "" || endMin == "") {
				MessageBox.Show("时间输入不能为空。", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return new List<XmlRecord>();
			}

			int count = 0;
			List<XmlRecord> result = new List<XmlRecord>();

			DateTime day;
			// The same inclusive day loop that opened the files, so count indexes the matching
			// reader.
			for(day = dateRange.Start.Date; day <= dateRange.End.Date; day = day.AddDays(1)) {
				XmlReader reader = readerList[count];
				StreamReader stream = streamList[count];

				string date = day.ToString("yyyy-MM-dd");

				// The first day's own start time runs to the end of that day, and the last day
				// begins at midnight.
				if(day == dateRange.Start.Date) {
					result.AddRange(ReaderSearchRecords(reader, stream, date, startHour, startMin, "23", "59"));
				} else if(day == dateRange.End.Date) {
					result.AddRange(ReaderSearchRecords(reader, stream, date, "00", "00", endHour, endMin));
				} else {
					result.AddRange(ReaderSearchRecords(reader, stream, date));
				}

				++count;
			}

			foreach(XmlReader i in readerList)
				i.Close();
			foreach(StreamReader i in streamList)
				i.Close();

			return result;
		}

		/// <summary>
		/// Builds a record from the element the reader sits on. Date and Time are read first, while
		/// the reader is still on the record's start tag. The four groups must follow in the fixed
		/// order battery, temperature, voltage, current. A different order makes ReadStartElement
		/// throw an XmlException, which the query reports as a bad file.
		/// </summary>
		private XmlRecord ReadRecordDetail(ref XmlReader reader) {
			//解析reader当前位置的XML记录内容并返回XmlRecord对象


			//把reader的当前读取位置设定为XML记录当前位置
			//把Date和Time存进XmlRecord对象
			XmlRecord result = new XmlRecord();
			result.Date = reader.GetAttribute("Date");
			result.Time = reader.GetAttribute("Time");

			//跳到battery，判断接下来的batteryX是否存在
			//往XmlRecord.Batteries添加XmlRecord.Battery对象
			reader.Read();
			reader.ReadStartElement("battery");
			// Each child inside the group becomes one entry, built from its Num attribute and its
			// inner XML. The first end element reached is treated as the group's closing tag, and
			// ReadEndElement consumes it.
			while(reader.Read()) {
				if(reader.NodeType == XmlNodeType.EndElement)
					break;
				result.Batteries.Add(new XmlRecord.Battery(reader.GetAttribute("Num"), reader.ReadInnerXml()));
			}
			reader.ReadEndElement();

			//跳到temperature，判断接下来的temperatureX是否存在
			//往XmlRecord.Temperatures添加XmlRecord.Temperature对象
			reader.Read();
			reader.ReadStartElement("temperature");
			while(reader.Read()) {
				if(reader.NodeType == XmlNodeType.EndElement)
					break;
				result.Temperatures.Add(new XmlRecord.Temperature(reader.GetAttribute("Num"), reader.ReadInnerXml()));
			}
			reader.ReadEndElement();

			//跳到voltage，判断接下来的voltageX是否存在
			//往XmlRecord.Voltages添加XmlRecord.Voltage对象
			reader.Read();
			reader.ReadStartElement("voltage");
			while(reader.Read()) {
				if(reader.NodeType == XmlNodeType.EndElement)
					break;
				result.Voltages.Add(new XmlRecord.Voltage(reader.GetAttribute("Num"), reader.ReadInnerXml()));
			}
			reader.ReadEndElement();

			//跳到current，判断接下来的currentX是否存在
			//往XmlRecord.Currents添加XmlRecord.Current对象
			reader.Read();
			reader.ReadStartElement("current");
			while(reader.Read()) {
				if(reader.NodeType == XmlNodeType.EndElement)
					break;
				result.Currents.Add(new XmlRecord.Current(reader.GetAttribute("Num"), reader.ReadInnerXml()));
			}
			reader.ReadEndElement();

			return result;
		}

		/// <summary>
		/// Lists every minute from start to end inclusive as "HH:mm". For example, 10:58 to 11:01
		/// gives "10:58", "10:59", "11:00", "11:01"; a whole day gives 1440 entries. The date part
		/// of the DateTime is only a carrier, and only the time is formatted.
		/// </summary>
		private List<string> GetTimeList(int startHour, int startMin, int endHour, int endMin) {
			List<string> result = new List<string>();

			DateTime startTime = new DateTime(1970, 1, 1, startHour, startMin, 0);
			DateTime endTime = new DateTime(1970, 1, 1, endHour, endMin, 0);

			for(DateTime eachTime = startTime; eachTime <= endTime; eachTime = eachTime.AddMinutes(1))
				result.Add(eachTime.ToString("HH:mm"));

			return result;
		}

		private void MainRecordListBox_SelectedIndexChanged(object sender, EventArgs e) {
			//单条记录列表选项被选中

			try {
				// Clearing the list can raise this event with SelectedIndex at -1. The indexer
				// then throws, and the empty catch drops that case, so no window opens.
				SingleRecordForm singleRecord = new SingleRecordForm(mainRecordListBox_RecordList[mainRecordListBox.SelectedIndex]);
				singleRecord.Show();
			} catch(Exception) {
			}
		}

		/// <summary>
		/// Fills the main list with the records of the chosen ten-minute block. It first clears
		/// both the list and its backing records, so they stay aligned.
		/// </summary>
		private void SecondRecordListBox_SelectedIndexChanged(object sender, EventArgs e) {
			//时间记录列表选项被选中

			mainRecordListBox_RecordList = new List<XmlRecord>();
			mainRecordListBox.Items.Clear();

			//是否选中了日志对象
			string selectedRecordString;
			try {
				// SelectedItem is null when the block list has just been cleared. The catch then
				// ends the handler with the main list left empty.
				selectedRecordString = secondRecordListBox.SelectedItem.ToString();
			} catch(Exception) {
				return;
			}

			//把最后的"0"人为去掉
			selectedRecordString = selectedRecordString.Remove(selectedRecordString.Length - 1);

			foreach(XmlRecord each in recordList)
				//检查是否包含了时间记录列表被选中的项目
				if((each.Date + "  " + each.Time).Contains(selectedRecordString)) {
					mainRecordListBox_RecordList.Add(each);
					mainRecordListBox.Items.Add(each.Date + "  " + each.Time);
				}
		}

		private void CopyAsButton_MouseClick(object sender, MouseEventArgs e) {
			//鼠标点击复制按钮

			//检查复制按钮的文字是不是"复制..."
			//检查是不是左键点击复制按钮
			if(copyAsButton.Text == "复制..." && e.Button == MouseButtons.Left)
				copyAsContextMenuStrip.Show(MousePosition.X, MousePosition.Y);
		}

		private void CopyAsButton_Click(object sender, EventArgs e) {
			//左键复制按钮

			//检查复制按钮的文字是不是"取消(&C)"
			if(copyAsButton.Text == "取消(&C)" && copyAllBackgroundWorker.IsBusy)
				copyAllBackgroundWorker.CancelAsync();
		}

		private void CopySelectedAsStringToolStripMenuItem_Click(object sender, EventArgs e) {
			//所选到剪贴板

			CopySelected(false);
		}

		private void CopySelectedAsTabFormatStringToolStripMenuItem_Click(object sender, EventArgs e) {
			//复制所选项表格格式

			CopySelected(true);
		}

		/// <summary>
		/// Copies only the records shown in the main list. In block mode that is the picked block,
		/// and it is empty until one is picked.
		/// </summary>
		private void CopySelected(bool isTabFormat) {
			//实际执行复制所选记录到剪贴板

			if(mainRecordListBox_RecordList.Count == 0) {
				MessageBox.Show("无任何记录。", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}


			string result = string.Empty;
			if(isTabFormat) {
				for(int i = 0; i < mainRecordListBox_RecordList.Count; ++i) {
					// The tab format also receives each record's position in the list.
					result += mainRecordListBox_RecordList[i].ToTabFormatString(i);
				}
			} else {
				foreach(XmlRecord i in mainRecordListBox_RecordList)
					result += i.ToString();
			}

			Clipboard.SetText(result);

			GC.Collect();
		}

		private void CopyAllAsStringToolStripMenuItem_Click(object sender, EventArgs e) {
			//全部到剪贴板

			while(copyAllBackgroundWorker.IsBusy) {
				Application.DoEvents();
				Thread.Sleep(100);
			}

			// The format flag is wrapped in a DoWorkEventArgs, and CopyAllBackgroundWorker_DoWork
			// unwraps it.
			copyAllBackgroundWorker.RunWorkerAsync(new DoWorkEventArgs(false));
		}

		private void CopyAllAsTabFormatStringToolStripMenuItem_Click(object sender, EventArgs e) {
			//复制所有记录表格格式

			while(copyAllBackgroundWorker.IsBusy) {
				Application.DoEvents();
				Thread.Sleep(100);
			}

			copyAllBackgroundWorker.RunWorkerAsync(new DoWorkEventArgs(true));
		}

		private void CopyAllBackgroundWorker_DoWork(object sender, DoWorkEventArgs e) {
			//复制任务开始

			//重置进度条
			copyAllBackgroundWorker.ReportProgress(0);

			bool isTabFormat = (bool)((DoWorkEventArgs)e.Argument).Argument;
			e.Result = CopyAllBackgroundWorker_DoWork_Task(isTabFormat);
		}

		/// <summary>
		/// Builds the text for every record in recordList. An empty string means there was nothing
		/// to copy or the copy was cancelled, and the completed handler then leaves the clipboard
		/// untouched.
		/// </summary>
		private string CopyAllBackgroundWorker_DoWork_Task(bool isTabFormat) {
			//复制任务开始，实际执行部分

			if(recordList.Count == 0) {
				MessageBox.Show("无任何记录。", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return "";
			}



			int all_count = recordList.Count;
			int count = 0;
			string result = string.Empty;
			if(isTabFormat) {
				for(int i = 0; i < recordList.Count; ++i) {
					//如果任务被取消则直接退出复制至表格格式并退出当前方法
					if(copyAllBackgroundWorker.CancellationPending)
						return string.Empty;

					result += recordList[i].ToTabFormatString(i);

					++count;
					float write_percentage = (float)count / all_count;
					// Progress is the share of records written so far, for example 50 of 200 gives
					// 25.
					copyAllBackgroundWorker.ReportProgress((int)(write_percentage * 100));
				}
			} else {
				foreach(XmlRecord i in recordList) {
					//如果任务被取消则直接退出复制并退出当前方法
					if(copyAllBackgroundWorker.CancellationPending)
						return string.Empty;

					result += i.ToString();

					++count;
					float write_percentage = (float)count / all_count;
					copyAllBackgroundWorker.ReportProgress((int)(write_percentage * 100));
				}
			}

			GC.Collect();

			return result;
		}

		private void CopyAllBackgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e) {
			//任务进度改变

			if(e.ProgressPercentage == 0) {
				//如果进度为0则代表开始，把进度条重置

				copyAsButton.Text = "取消(&C)";
				runButton.Enabled = false;
				exportAsButton.Enabled = false;

				progressBar.Value = 0;
			} else {
				progressBar.Value = e.ProgressPercentage;
			}
		}

		private void CopyAllBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
			//任务完成

			if((string)e.Result != string.Empty)
				Clipboard.SetText((string)e.Result);

			runButton.Enabled = true;
			exportAsButton.Enabled = true;

			copyAsButton.Text = "复制...";
		}

		private void ExportAsButton_MouseClick(object sender, MouseEventArgs e) {
			//鼠标点击导出按钮

			if(exportAsButton.Text == "导出...") {
				//检查导出按钮的文字是不是"导出..."
				//检查是不是左键点击导出按钮

				if(e.Button == MouseButtons.Left) {
					exportAsContextMenuStrip.Show(MousePosition.X, MousePosition.Y);
				}
			} else if(exportAsButton.Text == "取消(&C)") {
				//取消当前所有任务

				if(e.Button == MouseButtons.Left)
					if(exportAllBackgroundWorker.IsBusy)
						exportAllBackgroundWorker.CancelAsync();
			}
		}

		/// <summary>
		/// Only cancels. The export menu itself is opened from MouseClick while the caption is
		/// "导出...".
		/// </summary>
		private void ExportAsButton_Click(object sender, EventArgs e) {
			//左键导出按钮

			if(exportAsButton.Text == "取消(&C)") {
				//取消当前所有任务

				if(exportAllBackgroundWorker.IsBusy)
					exportAllBackgroundWorker.CancelAsync();
			}
		}

		private void ExportSelectedAsCsvToolStripMenuItem_Click(object sender, EventArgs e) {
			//所选到*.csv

			ExportSelectedAsCsv();
		}

		private void ExportSelectedAsCsv() {
			//实际执行所选到*.csv

			if(mainRecordListBox_RecordList.Count == 0) {
				MessageBox.Show("无任何记录。", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}


			// Colons become underscores for the suggested file name, so a Time of "08:15:30"
			// appears as "08_15_30".
			string firstRecordTime = mainRecordListBox_RecordList[0].Date + " " + mainRecordListBox_RecordList[0].Time.Replace(":", "_");
			string lastRecordTime = mainRecordListBox_RecordList[mainRecordListBox_RecordList.Count - 1].Date + " " + mainRecordListBox_RecordList[mainRecordListBox_RecordList.Count - 1].Time.Replace(":", "_");


			string path;
			SaveFileDialog saveFileWindow = new SaveFileDialog();
			saveFileWindow.FileName = "Log " + firstRecordTime + " - " + lastRecordTime + ".csv";
			saveFileWindow.Filter = "逗号分隔符 (*.csv)|*.csv|所有文件|*.*";
			if(saveFileWindow.ShowDialog(this) == DialogResult.OK)
				path = saveFileWindow.FileName;
			else
				return;


			StreamWriter streamwriter = null;

			try {
				// The folder is the path's directory part. It is created if it is missing before the
				// file is written.
				string dir = Path.GetDirectoryName(path);
				if(!Directory.Exists(dir))
					Directory.CreateDirectory(dir);


				streamwriter = File.CreateText(path);

				for(int i = 0; i < mainRecordListBox_RecordList.Count; ++i) {
					streamwriter.Write(mainRecordListBox_RecordList[i].ToCsvString(i));
				}

				streamwriter.Close();
			} catch(Exception) {
				MessageBox.Show(this, "无法创建文件\"" + path + "\"。", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
				if(streamwriter != null)
					streamwriter.Close();
			}
		}

		private void ExportAllAsCsvToolStripMenuItem_Click(object sender, EventArgs e) {
			//全部到*.csv

			while(exportAllBackgroundWorker.IsBusy) {
				Application.DoEvents();
				Thread.Sleep(100);
			}

			// The save dialog runs here on the UI thread before the worker starts, and the chosen
			// path is passed in. An empty path means no records or no file chosen, and the worker
			// then returns false without writing anything.
			exportAllBackgroundWorker.RunWorkerAsync(ExportAllBackgroundWorker_DoWork_Before());
		}

		private string ExportAllBackgroundWorker_DoWork_Before() {
			//全部到*.csv开始BackgroundWorker之前的部分

			if(recordList.Count == 0) {
				MessageBox.Show("无任何记录。", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return string.Empty;
			}


			string firstRecordTime = recordList[0].Date + " " + recordList[0].Time.Replace(":", "_");
			string lastRecordTime = recordList[recordList.Count - 1].Date + " " + recordList[recordList.Count - 1].Time.Replace(":", "_");

			string result = string.Empty;
			SaveFileDialog saveFileWindow = new SaveFileDialog();
			saveFileWindow.FileName = "Log " + firstRecordTime + " - " + lastRecordTime + ".csv";
			saveFileWindow.Filter = "逗号分隔符 (*.csv)|*.csv|所有文件|*.*";
			if(saveFileWindow.ShowDialog(this) == DialogResult.OK)
				result = saveFileWindow.FileName;
			else
				return string.Empty;

			return result;
		}

		private void ExportAllBackgroundWorker_DoWork(object sender, DoWorkEventArgs e) {
			//任务开始

			string path = (string)e.Argument;

			//重置进度条
			exportAllBackgroundWorker.ReportProgress(0);

			e.Result = ExportAllBackgroundWorker_DoWork_Task(path);
		}

		private bool ExportAllBackgroundWorker_DoWork_Task(string csvFilePath) {
			//任务开始，实际执行部分

			if(csvFilePath == string.Empty)
				return false;

			StreamWriter streamwriter = null;

			try {
				string dir = Path.GetDirectoryName(csvFilePath);
				if(!Directory.Exists(dir))
					Directory.CreateDirectory(dir);

				int all_count = recordList.Count;
				int count = 0;
				streamwriter = File.CreateText(csvFilePath);
				for(int i = 0; i < recordList.Count; ++i) {
					//如果任务被取消则直接退出创建文件并退出当前方法
					if(exportAllBackgroundWorker.CancellationPending)
						break;

					streamwriter.Write(recordList[i].ToCsvString(i));

					++count;
					float write_percentage = (float)count / all_count;
					exportAllBackgroundWorker.ReportProgress((int)(write_percentage * 100));
				}
				streamwriter.Close();
			} catch(Exception) {
				MessageBox.Show("无法创建文件\"" + csvFilePath + "\"。", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
				if(streamwriter != null)
					streamwriter.Close();

				return false;
			}

			return true;
		}

		private void ExportAllBackgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e) {
			//任务进度改变

			if(e.ProgressPercentage == 0) {
				//如果进度为0则代表开始，把进度条重置

				exportAsButton.Text = "取消(&C)";
				runButton.Enabled = false;
				copyAsButton.Enabled = false;

				progressBar.Value = 0;
			} else {
				progressBar.Value = e.ProgressPercentage;
			}
		}

		private void ExportAllBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
			//任务完成

			runButton.Enabled = true;
			copyAsButton.Enabled = true;

			exportAsButton.Text = "导出...";
		}

		private void HelpAndAboutButton_Click(object sender, EventArgs e) {
			//点击帮助和设置按钮

			HelpAndAboutForm helpAndAboutWindow = new HelpAndAboutForm();
			// The handler reloads the log directory after the dialog closes, so a changed setting
			// applies to the next query.
			helpAndAboutWindow.FormClosed += HelpAndAboutForm_FormClosed;//绑定FormClosed事件
			helpAndAboutWindow.ShowDialog(this);
		}

		private void HelpAndAboutForm_FormClosed(object sender, FormClosedEventArgs e) {
			//帮助和设置窗体关闭事件

			//重新读取配置文件的日志目录
			logFileDir = (new Config()).LogFileDir;
		}

		private void MainForm_KeyDown(object sender, KeyEventArgs e) {
			//按键按下

			//回车执行查询
			if(e.KeyCode == Keys.Return) {
				if(runButton.Text == "查询(&S)") {
					RunButton_Click(sender, new EventArgs());
				}
			//esc键取消当前所有任务
			} else if(e.KeyCode == Keys.Escape) {
				// Escape goes through each button's own handler, so only tasks showing a cancel
				// caption are cancelled.
				if(runButton.Text == "取消(&C)") {
					RunButton_Click(sender, new EventArgs());
				}

				if(copyAsButton.Text == "取消(&C)") {
					CopyAsButton_Click(sender, new EventArgs());
				}

				if(exportAsButton.Text == "取消(&C)") {
					ExportAsButton_Click(sender, new EventArgs());
				}
			//按下ctrl键打开所有复制/导出菜单栏
			} else if(e.KeyCode == Keys.ControlKey) {
				// Opens the combined copy and export menu at the copy button's top-left corner.
				allContextMenuStrip.Show(copyAsButton, new Point(0, 0));
			//F1打开帮助和设置窗口
			} else if(e.KeyCode == Keys.F1) {
				HelpAndAboutButton_Click(sender, new EventArgs());
			}
		}
	}
}
