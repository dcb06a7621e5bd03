/*
 * Lets the user pick a day or a run of days and a time filter, reads the matching daily XML log
 * files from a BatLogs folder under the user's Personal special folder, and lists the records
 * found by date and time. A query runs on two nested background threads: the outer one disables
 * controls, starts the inner search thread and polls it until it ends, then re-enables the
 * controls. Copying all results to the clipboard follows the same pattern. The search overloads
 * fill the shared recordList, which the display code, the list-box handlers and the copy handlers
 * then read. Cancel requests travel through two bool fields that the worker loops poll, and the
 * worker threads set control properties directly, which the form allows by turning off the
 * cross-thread check at load.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using System.IO;
using System.Security;

namespace XmlLogReader
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Filled by the ReaderSearchRecords overloads. The single-day ones clear it and append
        /// through ReadRecordDetail, and the multi-day one replaces it with the combined days. The
        /// display, grouping and "copy all" code read from it.
        /// </summary>
        private List<XmlRecord> recordList = new List<XmlRecord>();     //查询到的所有记录
        /// <summary>
        /// Kept parallel to listBox1.Items, so item i of the list box is record i here;
        /// listBox1_SelectedIndexChanged depends on that to open the right record.
        /// </summary>
        private List<XmlRecord> listBox1_RecordList = new List<XmlRecord>();    //Listbox1显示的记录
        /// <summary>
        /// Tracks whether listBox1 is in its wide layout. The 240-pixel shift in the search code is
        /// applied or undone only when this flag disagrees with the layout wanted, so repeated
        /// queries do not move the list box further.
        /// </summary>
        private bool listBox2_Hided = true;         //listbox2是否隐藏
        /// <summary>
        /// Set by the UI thread when a query is cancelled and polled by every loop in the
        /// ReaderSearchRecords overloads, which then stop early; cleared by
        /// button1_Click_BackgroundWorker before each search starts.
        /// </summary>
        private bool button1_Click_BackgroundWorker_Task_Abort = false;
        /// <summary>
        /// Same role for the "copy all" task: set by button2_Click on cancel, cleared by
        /// button2_Click_BackgroundWorker_Task at its start, and polled once per copied record.
        /// </summary>
        private bool button2_Click_BackgroundWorker_Task_Abort = false;

        public Form1()
        {
            InitializeComponent();
        }


        //初始化
        #region
        private void Form1_Load(object sender, EventArgs e)
        {
            comboBox_Init();

            // listBox2 holds ten-minute groups and is shown only once a query spans more than one
            // group.
            listBox2.Hide();
            listBox2.Enabled = false;

            // The worker threads read and set control properties directly; with this check off,
            // Windows Forms does not raise its cross-thread InvalidOperationException for those
            // calls.
            Control.CheckForIllegalCrossThreadCalls = false;
        }


        /// <summary>
        /// Fills the four time combo boxes with zero-padded two-digit values, so a chosen hour such
        /// as 9 reads "09" and matches the text of the records' Time attribute in the string
        /// comparisons of the search overloads. Only the start pair gets the "不限" (no limit) entry.
        /// The end pair starts blank and disabled because it is used only for time-span queries.
        /// </summary>
        private void comboBox_Init()
        {
            #region
            comboBox1.Items.Add("不限");
            for (int i = 0; i < 24; i++)
            {
                if (i < 10)
                {
                    comboBox1.Items.Add("0" + Convert.ToString(i));
                }
                else
                {
                    comboBox1.Items.Add(Convert.ToString(i));
                }
            }
            comboBox1.Text = "不限";
            comboBox2.Items.Add("不限");
            for (int i = 0; i < 60; i++)
            {
                if (i < 10)
                {
                    comboBox2.Items.Add("0" + Convert.ToString(i));
                }
                else
                {
                    comboBox2.Items.Add(Convert.ToString(i));
                }
            }
            comboBox2.Text = "不限";

            for (int i = 0; i < 24; i++)
            {
                if (i < 10)
                {
                    comboBox3.Items.Add("0" + Convert.ToString(i));
                }
                else
                {
                    comboBox3.Items.Add(Convert.ToString(i));
                }
            }
            // The end hour and minute start empty; they become usable only when checkBox1 turns on
            // time-span mode.
            comboBox3.Text = "";
            comboBox3.Enabled = false;

            for (int i = 0; i < 60; i++)
            {
                if (i < 10)
                {
                    comboBox4.Items.Add("0" + Convert.ToString(i));
                }
                else
                {
                    comboBox4.Items.Add(Convert.ToString(i));
                }
            }
            comboBox4.Text = "";
            comboBox4.Enabled = false;
            #endregion
        }


        //时选"不限"则分限定为"不限"并禁用
        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBox1.Text == "不限")
            {
                comboBox2.Text = "不限";
                comboBox2.Enabled = false;
            }
            else
            {
                comboBox2.Enabled = true;
            }
        }


        /// <summary>
        /// Switches between a single-point filter (start hour and minute, each possibly "不限", on
        /// one day) and a time-span filter (start and end times, up to seven days). In span mode
        /// every time box must hold a real value, so the "不限" entries are removed and all four
        /// boxes are cleared. The span search shows a warning if any box is still empty.
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            #region
            if (checkBox1.Checked)
            {
                comboBox1.Items.Remove("不限");
                comboBox2.Items.Remove("不限");
                comboBox1.Text = "";
                comboBox2.Text = "";
                // Copies the start values that were just cleared, so the end boxes are emptied
                // too.
                comboBox3.Text = comboBox1.Text;
                comboBox4.Text = comboBox2.Text;
                comboBox2.Enabled = true;
                comboBox3.Enabled = true;
                comboBox4.Enabled = true;

                // A multi-day selection makes button1_Click_BackgroundWorker_Task take its range
                // branch, which reads one log file per selected day.
                monthCalendar1.MaxSelectionCount = 7;
            }
            else
            {
                // Re-inserting at index 0 restores the item order built in comboBox_Init, with
                // "不限" first.
                comboBox1.Items.Insert(0, "不限");
                comboBox2.Items.Insert(0, "不限");
                // A box left blank in span mode falls back to "不限", so the single-point dispatch
                // never sees an empty hour or minute.
                if (comboBox1.Text == "")
                {
                    comboBox1.Text = "不限";
                }
                if (comboBox2.Text == "")
                {
                    comboBox2.Text = "不限";
                }
                comboBox3.Enabled = false;
                comboBox4.Enabled = false;

                // Back to single-day selection, which keeps the search in its single-file branch.
                monthCalendar1.MaxSelectionCount = 1;
            }
            #endregion
        }
        #endregion


        //查询
        #region
        private void button1_Click(object sender, EventArgs e)
        {
            #region
            // The button caption doubles as the query state: "查询记录" means idle and "取消" means a
            // query is running.
            if (button1.Text.Equals("查询记录"))
            {
                // The outer thread only waits for the search thread and restores the controls
                // afterwards, so the UI thread stays free to take the cancel click.
                Thread thread = new Thread(button1_Click_BackgroundWorker)
                {
                    IsBackground = true
                };
                thread.Start();

                button1.Text = "取消";
            }
            else if (button1.Text.Equals("取消"))
            {
                button1_Click_BackgroundWorker_Task_Abort = true;
                button1.Text = "查询记录";
                // A new query would clear the flag while this one still runs, so the button waits
                // until this one has ended.
                button1.Enabled = false;
            }
            #endregion
        }


        /// <summary>
        /// Runs on the outer query thread. It disables the result and copy controls while the
        /// search rebuilds recordList, then runs the search on a further background thread. It
        /// polls that thread every 10 ms until it has ended, then restores the caption and
        /// re-enables everything, including button1, which the cancel branch had disabled.
        /// </summary>
        private void button1_Click_BackgroundWorker()
        {
            button2.Enabled = false;
            button3.Enabled = false;
            listBox1.Enabled = false;
            listBox2.Enabled = false;

            // Cleared before the search thread starts, so a cancel from an earlier query does not
            // stop this one at once.
            button1_Click_BackgroundWorker_Task_Abort = false;
            Thread thread = new Thread(button1_Click_BackgroundWorker_Task)
            {
                IsBackground = true
            };
            thread.Start();

            while (thread.IsAlive)
            {
                //等待
                Thread.Sleep(10);
            }

            button1.Text = "查询记录";
            button1.Enabled = true;
            button2.Enabled = true;
            button3.Enabled = true;
            listBox1.Enabled = true;
            listBox2.Enabled = true;
        }


        /// <summary>
        /// Runs the search and refreshes the result lists. For a one-day selection it opens that
        /// day's file and picks the overload matching the filter controls; otherwise it opens one
        /// file per day and calls the multi-day overload. Each file is opened twice: the
        /// StreamReader is first scanned line by line to count records for the progress bar, and
        /// the XmlReader parses them. A failure to open or parse shows a message box and returns
        /// before the list boxes are touched, so they keep what they showed.
        /// </summary>
        private void button1_Click_BackgroundWorker_Task()
        {
            // Comparing the Date parts ignores any time of day in the selection.
            if (monthCalendar1.SelectionRange.Start.Date == monthCalendar1.SelectionRange.End.Date)
            {
                XmlReaderSettings settings = new XmlReaderSettings();
                settings.IgnoreComments = true;
                // The file name is "Log-" plus the day in yyyy-MM-dd form plus ".xml", inside the
                // BatLogs folder of the Personal special folder.
                string path = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\BatLogs\\" +
                              "Log-" + monthCalendar1.SelectionStart.ToString("yyyy-MM-dd") + ".xml";

                XmlReader reader;
                StreamReader stream;
                try
                {
                    reader = XmlReader.Create(path, settings);
                    stream = new StreamReader(path);
                }
                catch (FileNotFoundException)
                {
                    MessageBox.Show("找不到文件" + Environment.NewLine + path,
                                    "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                catch (DirectoryNotFoundException)
                {
                    // Cutting at the last backslash drops the file name, so the message names the
                    // folder that could not be found.
                    string s = path.Remove(path.LastIndexOf('\\'));
                    MessageBox.Show("找不到路径" + Environment.NewLine + s,
                                    "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                catch (SecurityException)
                {
                    MessageBox.Show("访问权限不够" + Environment.NewLine + path,
                                    "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }


                // The filter values are copied into locals once, before the long search starts, so
                // the search works from one set of inputs.
                string date = monthCalendar1.SelectionStart.ToString("yyyy-MM-dd");
                string comb_hours = comboBox1.Text;
                string comb_min = comboBox2.Text;
                string comb_hours2 = comboBox3.Text;
                string comb_min2 = comboBox4.Text;
                bool checkobx = checkBox1.Checked;
                try
                {
                    // In span mode on a single day, both the start and end times apply to this
                    // day. Otherwise the narrowest filter is chosen: a "不限" hour searches the
                    // whole day, an hour with a "不限" minute searches that hour, and an hour plus a
                    // minute searches that single minute.
                    if (checkobx)
                    {
                        ReaderSearchRecords(reader, stream, date, comb_hours, comb_min, comb_hours2, comb_min2);
                    }
                    else
                    {
                        if (comb_hours == "不限")
                        {
                            ReaderSearchRecords(reader, stream, date);
                        }
                        else
                        {
                            if (comb_min == "不限")
                            {
                                ReaderSearchRecords(reader, stream, date, comb_hours);
                            }
                            else
                            {
                                ReaderSearchRecords(reader, stream, date, comb_hours, comb_min);
                            }
                        }
                    }
                }
                catch (XmlException)
                {
                    // XmlException covers a malformed file as well as a missing "records",
                    // "record" or section element expected by the ReadStartElement calls.
                    MessageBox.Show("XML文件错误" + Environment.NewLine + path,
                                    "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    reader.Close();
                    stream.Close();
                    return;
                }

                reader.Close();
                stream.Close();
            }
            else
            {
                // The two lists are filled in the same day order as the loop below, and the
                // multi-day overload walks the days the same way, so index i in both lists belongs
                // to the same day.
                List<XmlReader> readerList = new List<XmlReader>();
                List<StreamReader> streamList = new List<StreamReader>();
                SelectionRange dateRange = monthCalendar1.SelectionRange;
                // The loop runs up to and including the last selected day; for example, a
                // three-day selection opens three files.
                for (DateTime currDate = dateRange.Start.Date; currDate != dateRange.End.Date.AddDays(1); currDate = currDate.AddDays(1))
                {
                    XmlReaderSettings settings = new XmlReaderSettings();
                    settings.IgnoreComments = true;
                    string path = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\BatLogs\\" +
                                  "Log-" + currDate.ToString("yyyy-MM-dd") + ".xml";

                    XmlReader reader;
                    StreamReader stream;
                    try
                    {
                        reader = XmlReader.Create(path, settings);
                        readerList.Add(reader);
                        stream = new StreamReader(path);
                        streamList.Add(stream);
                    }
                    catch (FileNotFoundException)
                    {
                        MessageBox.Show("找不到文件" + Environment.NewLine + path,
                                        "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        // A missing day aborts the whole range query. Readers already opened are
                        // closed.
                        readerList.ForEach(r => r.Close());
                        streamList.ForEach(r => r.Close());
                        return;
                    }
                    catch (DirectoryNotFoundException)
                    {
                        string s = path.Remove(path.LastIndexOf('\\'));
                        MessageBox.Show("找不到路径" + Environment.NewLine + s,
                                        "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        readerList.ForEach(r => r.Close());
                        streamList.ForEach(r => r.Close());
                        return;
                    }
                    catch (SecurityException)
                    {
                        MessageBox.Show("访问权限不够" + Environment.NewLine + path,
                                        "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        readerList.ForEach(r => r.Close());
                        streamList.ForEach(r => r.Close());
                        return;
                    }
                }


                string comb_hours = comboBox1.Text;
                string comb_min = comboBox2.Text;
                string comb_hours2 = comboBox3.Text;
                string comb_min2 = comboBox4.Text;
                try
                {
                    // The filter values go to the multi-day overload unchanged; it applies the
                    // start time only to the first day and the end time only to the last.
                    ReaderSearchRecords(readerList, streamList, dateRange, comb_hours, comb_min, comb_hours2, comb_min2);
                }
                catch (XmlException ex)
                {
                    // SourceUri names the file whose parsing failed, since several files are open
                    // in this branch.
                    MessageBox.Show("XML文件错误" + Environment.NewLine + ex.SourceUri,
                                    "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                finally
                {
                    // The finally block closes every file whether the search succeeded, failed or
                    // returned early.
                    foreach (XmlReader reader in readerList)
                    {
                        reader.Close();
                    }
                    foreach (StreamReader stream in streamList)
                    {
                        stream.Close();
                    }
                }
            }



            GC.Collect();

            listBox1.Enabled = true;
            button3.Enabled = true;
            // Both lists are rebuilt from recordList; listBox1_RecordList is reset so it stays
            // parallel to the now empty listBox1.
            listBox1.Items.Clear();
            listBox2.Items.Clear();
            listBox1_RecordList = new List<XmlRecord>();
            if (recordList.Count != 0)
            {
                List<string> tempList = new List<string>();
                foreach (XmlRecord record in recordList)
                {
                    // Each display string has the form "<Date>  <Time>" with two spaces, the same
                    // form that listBox2_SelectedIndexChanged later searches in.
                    tempList.Add(record.Date + "  " + record.Time);
                }

                //若首尾记录在同一个十分钟段内：隐藏listbox2并将列表项加入listbox1
                //否则：在listbox2中按十分钟分组并检查当前是否隐藏
                if (tempList[0].Remove(tempList[0].LastIndexOf(':') - 1) != tempList[tempList.Count - 1].Remove(tempList[tempList.Count - 1].LastIndexOf(':') - 1))
                {
                    // Makes room for listBox2: listBox1 loses 240 pixels of width and moves 240
                    // pixels right, and the flag records the shift so it is not applied twice.
                    if (listBox2_Hided)
                    {
                        listBox1.Size = new Size(listBox1.Size.Width - 240, listBox1.Height);
                        listBox1.Location = new Point(listBox1.Location.X + 240, listBox1.Location.Y);
                        listBox2.Show();
                        listBox2_Hided = false;
                    }
                    // Cutting each string one character before its last ':' keeps the date, the
                    // hour and the tens digit of the minute; appending "0" gives the ten-minute
                    // group, so "...  12:34:56" becomes "...  12:30". A group is added only when
                    // it differs from the last one added, which folds the records of one group
                    // into one entry as long as they come in time order.
                    foreach (string str in tempList)
                    {
                        if (listBox2.Items.Count == 0 || !listBox2.Items[listBox2.Items.Count - 1].ToString().Equals(str.Remove(str.LastIndexOf(':') - 1) + "0"))
                        {
                            listBox2.Items.Add(str.Remove(str.LastIndexOf(':') - 1) + "0");
                        }
                    }
                }
                else
                {
                    // Undoes the shift above, and only when listBox2 is showing.
                    if (!listBox2_Hided)
                    {
                        listBox1.Size = new Size(listBox1.Size.Width + 240, listBox1.Height);
                        listBox1.Location = new Point(listBox1.Location.X - 240, listBox1.Location.Y);
                        listBox2.Hide();
                        listBox2_Hided = true;
                    }

                    // All records fall in one group, so listBox1 shows them directly. This assigns
                    // the same list object, which keeps listBox1 parallel to recordList.
                    listBox1_RecordList = recordList;
                    foreach (string str in tempList)
                    {
                        listBox1.Items.Add(str);
                    }
                }
                GC.Collect();
            }
        }


        /// <summary>
        /// Reads every record of the file without a date or time filter. The first loop counts
        /// lines containing "&lt;/record&gt;" to get the total for the progress bar; several
        /// closing tags on one line count once. The second loop parses the records into recordList.
        /// </summary>
        private void ReaderSearchRecords(XmlReader reader, StreamReader stream)
        {
            progressBar1.Value = 0;
            float recordSum = 0;
            // Rewinds the stream so the count starts from the first line.
            stream.BaseStream.Position = 0;
            while (!stream.EndOfStream)
            {
                if (button1_Click_BackgroundWorker_Task_Abort == true)
                {
                    break;
                }
                if (stream.ReadLine().Contains("</record>"))
                {
                    recordSum++;
                }
            }

            recordList.Clear();
            // ReadStartElement consumes the root start tag and throws XmlException if the root is
            // not "records".
            reader.ReadStartElement("records");
            float searchedRecordSum = 0;    //已查询的记录数
            while (reader.Read())
            {
                if (button1_Click_BackgroundWorker_Task_Abort == true)
                {
                    break;
                }
                if (reader.NodeType == XmlNodeType.Element && reader.Name == "record")
                {
                    reader.ReadStartElement("record");

                    ReadRecordDetail(ref reader);

                    reader.ReadEndElement();

                    searchedRecordSum++;
                    // The progress bar runs from 0 to 1000, so the share of records read so far is
                    // scaled by 1000; for example, 37 of 200 records gives 0.185 and a value of
                    // 185.
                    float percentage = searchedRecordSum / recordSum;
                    progressBar1.Value = (int)(percentage * 1000);
                }
            }

            progressBar1.Value = 1000;
            reader.Close();
        }


        /// <summary>
        /// Whole-day filter: each record element whose Date attribute equals date is parsed into
        /// recordList, and the others are passed over without reading their content. Every record,
        /// matching or not, advances the progress count.
        /// </summary>
        private void ReaderSearchRecords(XmlReader reader, StreamReader stream, string date)
        {
            progressBar1.Value = 0;
            float recordSum = 0;
            stream.BaseStream.Position = 0;
            while (!stream.EndOfStream)
            {
                if (button1_Click_BackgroundWorker_Task_Abort == true)
                {
                    break;
                }
                if (stream.ReadLine().Contains("</record>"))
                {
                    recordSum++;
                }
            }
            stream.Close();

            recordList.Clear();
            reader.ReadStartElement("records");
            float searchedRecordSum = 0;    //已查询的记录数
            while (reader.Read())
            {
                if (button1_Click_BackgroundWorker_Task_Abort == true)
                {
                    break;
                }
                if (reader.NodeType == XmlNodeType.Element && reader.Name == "record")
                {
                    // This is a plain string match, so date must be written exactly as the Date
                    // attribute is.
                    if (reader.GetAttribute("Date") == date)
                    {
                        ReadRecordDetail(ref reader);

                        // After ReadRecordDetail the reader is just past the last section, so this
                        // consumes the record's end tag.
                        reader.ReadEndElement();
                    }
                    searchedRecordSum++;
                    float percentage = searchedRecordSum / recordSum;
                    progressBar1.Value = (int)(percentage * 1000);
                }
            }

            progressBar1.Value = 1000;
            reader.Close();
        }


        /// <summary>
        /// One-hour filter. A record's hour is its Time text up to the first ':', so a Time of
        /// "09:15:02" yields "09", which matches hour "09" but not "9".
        /// </summary>
        private void ReaderSearchRecords(XmlReader reader, StreamReader stream, string date, string hour)
        {
            progressBar1.Value = 0;
            float recordSum = 0;
            stream.BaseStream.Position = 0;
            while (!stream.EndOfStream)
            {
                if (button1_Click_BackgroundWorker_Task_Abort == true)
                {
                    break;
                }
                if (stream.ReadLine().Contains("</record>"))
                {
                    recordSum++;
                }
            }
            stream.Close();

            recordList.Clear();
            reader.ReadStartElement("records");
            float searchedRecordSum = 0;    //已查询的记录数
            while (reader.Read())
            {
                if (button1_Click_BackgroundWorker_Task_Abort == true)
                {
                    break;
                }
                if (reader.NodeType == XmlNodeType.Element && reader.Name == "record")
                {
                    if ((reader.GetAttribute("Date") + "  " +
                         reader.GetAttribute("Time").Remove(reader.GetAttribute("Time").IndexOf(":"))) 
                         == (date + "  " + hour))
                    {
                        ReadRecordDetail(ref reader);

                        reader.ReadEndElement();
                    }
                    searchedRecordSum++;
                    float percentage = searchedRecordSum / recordSum;
                    progressBar1.Value = (int)(percentage * 1000);
                }
            }

            progressBar1.Value = 1000;
            reader.Close();
        }


        /// <summary>
        /// One-minute filter. Cutting Time at its last ':' drops the seconds, so "09:15:02" yields
        /// "09:15", which is compared with hour + ":" + min.
        /// </summary>
        private void ReaderSearchRecords(XmlReader reader, StreamReader stream, string date, string hour, string min)
        {
            progressBar1.Value = 0;
            float recordSum = 0;
            stream.BaseStream.Position = 0;
            while (!stream.EndOfStream)
            {
                if (button1_Click_BackgroundWorker_Task_Abort == true)
                {
                    break;
                }
                if (stream.ReadLine().Contains("</record>"))
                {
                    recordSum++;
                }
            }
            stream.Close();

            recordList.Clear();
            reader.ReadStartElement("records");
            float searchedRecordSum = 0;    //已查询的记录数
            while (reader.Read())
            {
                if (button1_Click_BackgroundWorker_Task_Abort == true)
                {
                    break;
                }
                if (reader.NodeType == XmlNodeType.Element && reader.Name == "record")
                {
                    if ((reader.GetAttribute("Date") + "  " + 
                         reader.GetAttribute("Time").Remove(reader.GetAttribute("Time").LastIndexOf(":")))
                         == (date + "  " + hour + ":" + min))
                    {
                        ReadRecordDetail(ref reader);

                        reader.ReadEndElement();
                    }
                    searchedRecordSum++;
                    float percentage = searchedRecordSum / recordSum;
                    progressBar1.Value = (int)(percentage * 1000);
                }
            }

            progressBar1.Value = 1000;
            reader.Close();
        }


        /// <summary>
        /// Time-span filter for one day. It rejects empty inputs and a start later than the end,
        /// then builds every minute of the span as "HH:mm" with GetTimeList. It keeps each record
        /// whose Time, cut at its last ':', equals one of them. Both ends are inclusive to the
        /// minute, so 09:58 to 10:01 keeps records from 09:58:00 through 10:01:59.
        /// </summary>
        private void ReaderSearchRecords(XmlReader reader, StreamReader stream,
                                         string date, string startHour, string startMin, string endHour, string endMin)
        {
            progressBar1.Value = 0;
            // These warnings return before recordList.Clear, so recordList keeps its previous
            // contents.
            if (startHour == "" || startMin == "" || endHour == "" || endMin == "")
            {
                MessageBox.Show("时间输入不能为空", "错误", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The combo boxes offer only two-digit numbers, so once the empty check has passed
            // these conversions receive digits.
            int iStartHour = Convert.ToInt32(startHour);
            int iStartMin = Convert.ToInt32(startMin);
            int iEndHour = Convert.ToInt32(endHour);
            int iEndMin = Convert.ToInt32(endMin);
            // Start is compared with end by hour first, and by minute only when the hours are
            // equal, so 10:05 to 09:59 is rejected and 09:59 to 10:05 is accepted.
            if (iStartHour > iEndHour)
            {
                MessageBox.Show("开始时间大于结束时间", "错误", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (iStartHour == iEndHour && iStartMin > iEndMin)
            {
                MessageBox.Show("开始时间大于结束时间", "错误", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            List<string> timeList = GetTimeList(iStartHour, iStartMin, iEndHour, iEndMin);

            float recordSum = 0;
            stream.BaseStream.Position = 0;
            while (!stream.EndOfStream)
            {
                if (button1_Click_BackgroundWorker_Task_Abort == true)
                {
                    break;
                }
                if (stream.ReadLine().Contains("</record>"))
                {
                    recordSum++;
                }
            }
            stream.Close();

            recordList.Clear();
            reader.ReadStartElement("records");
            float searchedRecordSum = 0;    //已查询的记录数
            while (reader.Read())
            {
                if (button1_Click_BackgroundWorker_Task_Abort == true)
                {
                    break;
                }
                if (reader.NodeType == XmlNodeType.Element && reader.Name == "record")
                {
                    string temp = reader.GetAttribute("Date");
                    temp += "  ";
                    temp += reader.GetAttribute("Time").Remove(reader.GetAttribute("Time").LastIndexOf(":"));

                    // Each "HH:mm" in timeList is distinct, so at most one entry matches and a
                    // record is read once.
                    foreach (string time in timeList)
                    {
                        if (temp == (date + "  " + time))
                        {
                            ReadRecordDetail(ref reader);

                            reader.ReadEndElement();
                        }
                    }

                    searchedRecordSum++;
                    float percentage = searchedRecordSum / recordSum;
                    progressBar1.Value = (int)(percentage * 1000);
                }
            }

            progressBar1.Value = 1000;
            reader.Close();
        }


        /// <summary>
        /// Spans several days by running the single-day overloads once per day and collecting their
        /// results. The first day runs from the start time to 23:59, the last day from 00:00 to the
        /// end time, and any day in between is read whole. So a start of 22:00 and an end of 01:00
        /// three days later is accepted even though the end is earlier in the day. Each call clears
        /// recordList and refills it with that day's records, so they are copied out after each
        /// call and recordList is replaced at the end.
        /// </summary>
        private void ReaderSearchRecords(List<XmlReader> readerList, List<StreamReader> streamList, SelectionRange dateRange,
                                         string startHour, string startMin, string endHour, string endMin)
        {
            if (startHour == "" || startMin == "" || endHour == "" || endMin == "")
            {
                MessageBox.Show("时间输入不能为空", "错误", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }


            int i = 0;
            List<XmlRecord> newRecordList = new List<XmlRecord>();
            // readerList and streamList were filled in this same day order by the caller, so index
            // i tracks currDate.
            for (DateTime currDate = dateRange.Start.Date; currDate != dateRange.End.Date.AddDays(1); currDate = currDate.AddDays(1))
            {
                XmlReader reader = readerList[i];
                StreamReader stream = streamList[i];
                string date = currDate.ToString("yyyy-MM-dd");

                if (currDate == dateRange.Start.Date)   //第一天
                {
                    ReaderSearchRecords(reader, stream, date, startHour, startMin, "23", "59");
                    // j holds the count once at loop start; k walks the day's records in file
                    // order.
                    for (int j = recordList.Count, k = 0; k < j; k++)
                    {
                        newRecordList.Add(recordList[k]);
                    }
                }
                else if (currDate == dateRange.End.Date)    //最后一天
                {
                    ReaderSearchRecords(reader, stream, date, "00", "00", endHour, endMin);
                    for (int j = recordList.Count, k = 0; k < j; k++)
                    {
                        newRecordList.Add(recordList[k]);
                    }
                }
                else
                {
                    ReaderSearchRecords(reader, stream, date);
                    for (int j = recordList.Count, k = 0; k < j; k++)
                    {
                        newRecordList.Add(recordList[k]);
                    }
                }

                i++;
            }
            // The collected list replaces recordList rather than being copied into it.
            recordList = newRecordList;


            foreach (XmlReader reader in readerList)
            {
                reader.Close();
            }
            foreach (StreamReader stream in streamList)
            {
                stream.Close();
            }
        }


        /// <summary>
        /// Reads the body of one record while the reader is on its record start tag. It takes the
        /// Date and Time attributes, then the battery, temperature, voltage and current sections in
        /// that order, each holding entries with a Num attribute and a text value. A section with
        /// another name at that point makes ReadStartElement throw XmlException, which the query
        /// code catches. The finished record is appended to recordList, and the caller then
        /// consumes the record's end tag.
        /// </summary>
        private void ReadRecordDetail(ref XmlReader reader)
        {
            XmlRecord record = new XmlRecord();     //定义一条记录
            record.Date = reader.GetAttribute("Date");
            record.Time = reader.GetAttribute("Time");

            // Leaves the record tag so ReadStartElement can find the battery tag; ReadStartElement
            // itself skips whitespace to reach it.
            reader.Read();
            reader.ReadStartElement("battery");
            // ReadInnerXml leaves the reader on the node after an entry, and each pass's Read
            // moves on from there. In an indented file this steps over the whitespace between
            // entries onto the next entry. The section's closing tag ends the loop, and
            // ReadEndElement then consumes it.
            while (reader.Read())
            {
                XmlRecord.Battery detail = new XmlRecord.Battery();
                if (reader.NodeType == XmlNodeType.EndElement) break;
                detail.Num = reader.GetAttribute("Num");
                // ReadInnerXml returns the entry's content as text, including any markup; the
                // value is stored as read, not converted to a number.
                detail.Volt = reader.ReadInnerXml();
                record.Batteries.Add(detail);
            }
            reader.ReadEndElement();

            // Moves off the node ReadEndElement left the reader on, so the next section's start
            // tag can be read.
            reader.Read();
            reader.ReadStartElement("temperature");
            while (reader.Read())
            {
                XmlRecord.Temperature detail = new XmlRecord.Temperature();
                if (reader.NodeType == XmlNodeType.EndElement) break;
                detail.Num = reader.GetAttribute("Num");
                detail.Temp = reader.ReadInnerXml();
                record.Temperatures.Add(detail);
            }
            reader.ReadEndElement();

            reader.Read();
            reader.ReadStartElement("voltage");
            while (reader.Read())
            {
                XmlRecord.Voltage detail = new XmlRecord.Voltage();
                if (reader.NodeType == XmlNodeType.EndElement) break;
                detail.Num = reader.GetAttribute("Num");
                detail.Volt = reader.ReadInnerXml();
                record.Voltages.Add(detail);
            }
            reader.ReadEndElement();

            reader.Read();
            reader.ReadStartElement("current");
            while (reader.Read())
            {
                XmlRecord.Current detail = new XmlRecord.Current();
                if (reader.NodeType == XmlNodeType.EndElement) break;
                detail.Num = reader.GetAttribute("Num");
                detail.Curr = reader.ReadInnerXml();
                record.Currents.Add(detail);
            }
            reader.ReadEndElement();
            recordList.Add(record);
        }


        /// <summary>
        /// Lists every minute from start to end inclusive as zero-padded "HH:mm" text, the form a
        /// record's Time takes once its seconds are cut off. The caller has already made sure the
        /// start is not later than the end. For 09:58 to 11:01 the result is 09:58 and 09:59, then
        /// all 60 minutes of hour 10, then 11:00 and 11:01: 64 entries in all.
        /// </summary>
        private List<string> GetTimeList(int iStartHour, int iStartMin, int iEndHour, int iEndMin)
        {
            List<string> l = new List<string>();
            for (int hour = iStartHour; hour <= iEndHour; hour++)
            {
                // When start and end share an hour, only the minutes between them are listed.
                // Otherwise the first hour runs from the start minute to 59, the last hour from 0
                // to the end minute, and each hour between covers all 60 minutes.
                if (iStartHour == iEndHour)
                {
                    for (int min = iStartMin; min <= iEndMin; min++)
                    {
                        string str = string.Empty;
                        if (hour < 10)
                        {
                            str += ("0" + hour.ToString());
                        }
                        else
                        {
                            str += (hour.ToString());
                        }

                        if (min < 10)
                        {
                            str += (":0" + min.ToString());
                        }
                        else
                        {
                            str += (":" + min.ToString());
                        }
                        l.Add(str);
                    }
                }
                else
                {
                    if (hour == iStartHour)
                    {
                        for (int min = iStartMin; min <= 59; min++)
                        {
                            string str = string.Empty;

                            if (hour < 10)
                            {
                                str += ("0" + hour.ToString());
                            }
                            else
                            {
                                str += (hour.ToString());
                            }

                            if (min < 10)
                            {
                                str += (":0" + min.ToString());
                            }
                            else
                            {
                                str += (":" + min.ToString());
                            }
                            l.Add(str);
                        }
                    }
                    else if (hour == iEndHour)
                    {
                        for (int min = 0; min <= iEndMin; min++)
                        {
                            string str = string.Empty;

                            if (hour < 10)
                            {
                                str += ("0" + hour.ToString());
                            }
                            else
                            {
                                str += (hour.ToString());
                            }

                            if (min < 10)
                            {
                                str += (":0" + min.ToString());
                            }
                            else
                            {
                                str += (":" + min.ToString());
                            }
                            l.Add(str);
                        }
                    }
                    else
                    {
                        for (int min = 0; min <= 59; min++)
                        {
                            string str = string.Empty;

                            if (hour < 10)
                            {
                                str += ("0" + hour.ToString());
                            }
                            else
                            {
                                str += (hour.ToString());
                            }

                            if (min < 10)
                            {
                                str += (":0" + min.ToString());
                            }
                            else
                            {
                                str += (":" + min.ToString());
                            }
                            l.Add(str);
                        }
                    }
                }
            }
            return l;
        }
        #endregion


        //查看
        #region
        private void listBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            int selectedIndex;
            try
            {
                selectedIndex = listBox1.SelectedIndex;
            }
            catch (NullReferenceException)
            {
                return;
            }
            try
            {
                // Relies on listBox1_RecordList being parallel to listBox1.Items. When nothing is
                // selected the index is -1, so the indexer throws ArgumentOutOfRangeException,
                // which the empty catch swallows so no window opens.
                SingleRecordForm f2 = new SingleRecordForm(listBox1_RecordList[selectedIndex]);
                f2.Show();
            }
            catch (ArgumentOutOfRangeException) { }
        }


        /// <summary>
        /// Shows the records of the chosen ten-minute group in listBox1. The group text, such as
        /// "...  12:30", loses its last character to become "...  12:3". Every record whose
        /// "&lt;Date&gt;  &lt;Time&gt;" string contains it, here 12:30:00 through 12:39:59, is
        /// added to both listBox1 and listBox1_RecordList in the same order.
        /// </summary>
        private void listBox2_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Both are emptied first, so listBox1 shows nothing even when no group is selected.
            listBox1_RecordList = new List<XmlRecord>();
            listBox1.Items.Clear();

            int selectedIndex;
            try
            {
                selectedIndex = listBox2.SelectedIndex;
            }
            catch (NullReferenceException)
            {
                return;
            }

            string selected;
            // With no selection the index is -1, and the items indexer throws
            // ArgumentOutOfRangeException, which ends the handler with listBox1 left empty.
            try
            {
                selected = listBox2.Items[selectedIndex].ToString();
            }
            catch (ArgumentOutOfRangeException)
            {
                return;
            }
            selected = selected.Remove(selected.Length - 1);

            foreach (XmlRecord record in recordList)
            {
                if ((record.Date + "  " + record.Time).Contains(selected))
                {
                    listBox1_RecordList.Add(record);
                    listBox1.Items.Add(record.Date + "  " + record.Time);
                }
            }
        }
        #endregion


        //复制文本
        #region
        private void button2_Click(object sender, EventArgs e)
        {
            // Uses the same caption-as-state toggle as button1_Click. On cancel the button stays
            // disabled until button2_Click_BackgroundWorker has seen the task end and re-enables
            // it.
            if (button2.Text.Equals("复制全部到剪贴板"))
            {
                Thread thread = new Thread(button2_Click_BackgroundWorker)
                {
                    IsBackground = true
                };
                thread.Start();

                button2.Text = "取消";
            }
            else if (button2.Text.Equals("取消"))
            {
                button2_Click_BackgroundWorker_Task_Abort = true;
                button2.Text = "复制全部到剪贴板";
                button2.Enabled = false;
            }
        }


        /// <summary>
        /// Outer thread for "copy all". It keeps button1 disabled so no new query replaces
        /// recordList during the copy, runs the copy on its own thread and polls it every 10 ms.
        /// </summary>
        private void button2_Click_BackgroundWorker()
        {
            button1.Enabled = false;

            Thread thread = new Thread(button2_Click_BackgroundWorker_Task)
            {
                IsBackground = true
            };
            // Clipboard.SetText in the task needs a single-threaded apartment; on other threads it
            // throws ThreadStateException.
            thread.SetApartmentState(ApartmentState.STA);   //此行代码必须
            thread.Start();

            while (thread.IsAlive)
            {
                //等待
                Thread.Sleep(10);
            }

            button1.Enabled = true;
            button2.Text = "复制全部到剪贴板";
            button2.Enabled = true;
        }


        /// <summary>
        /// Formats every record in recordList as text and puts it on the clipboard. Each record
        /// becomes its date and time followed by four titled blocks: battery voltages in V,
        /// temperatures in ℃, total voltages in V and currents in A. Each block has one "序号" line
        /// per entry, and a blank line separates records. Progress is reported per record on the
        /// same 0–1000 scale as the search.
        /// </summary>
        private void button2_Click_BackgroundWorker_Task()
        {
            // The flag is cleared here, on the task thread, before the first check in the loop.
            button2_Click_BackgroundWorker_Task_Abort = false;

            progressBar1.Value = 0;
            if (recordList.Count == 0)
            {
                MessageBox.Show("无任何记录", "错误", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            float recordSum = recordList.Count;
            float copiedRecordSum = 0;

            string copiedText = string.Empty;
            for (int i = 0; i < recordList.Count; i++)
            {
                // A cancel returns before Clipboard.SetText, so the clipboard keeps what it held
                // and the partial text is dropped.
                if (button2_Click_BackgroundWorker_Task_Abort == true)
                {
                    return;
                }
                XmlRecord r = recordList[i];
                // The header uses the same "<Date>  <Time>" form as the list boxes.
                copiedText += r.Date + "  " + r.Time + Environment.NewLine;
                copiedText += (Environment.NewLine + "电池信息：" + Environment.NewLine);
                foreach (XmlRecord.Battery b in r.Batteries)
                {
                    copiedText += ("序号：" + b.Num +
                                   "\t\t电压：" + b.Volt + " V" + Environment.NewLine);
                }
                copiedText += (Environment.NewLine + "温度信息：" + Environment.NewLine);
                foreach (XmlRecord.Temperature temperature in r.Temperatures)
                {
                    copiedText += ("序号：" + temperature.Num +
                                   "\t\t温度：" + temperature.Temp + " ℃" + Environment.NewLine);
                }
                copiedText += (Environment.NewLine + "总电压：" + Environment.NewLine);
                foreach (XmlRecord.Voltage voltage in r.Voltages)
                {
                    copiedText += ("序号：" + voltage.Num +
                                   "\t\t电压：" + voltage.Volt + " V" + Environment.NewLine);
                }
                copiedText += (Environment.NewLine + "总电流：" + Environment.NewLine);
                foreach (XmlRecord.Current current in r.Currents)
                {
                    copiedText += ("序号：" + current.Num +
                                   "\t\t电流：" + current.Curr + " A" + Environment.NewLine);
                }
                copiedText += (Environment.NewLine + Environment.NewLine);

                copiedRecordSum++;
                float percentage = copiedRecordSum / recordSum;
                progressBar1.Value = (int)(percentage * 1000);
            }
            progressBar1.Value = 1000;

            Clipboard.SetText(copiedText);
            GC.Collect();
        }


        /// <summary>
        /// Copies only the records shown in listBox1, that is listBox1_RecordList, in the same text
        /// format as the "copy all" task. It runs inside the click handler, with no worker thread,
        /// cancel or progress bar.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            // After a multi-group query listBox1 stays empty until a group is picked in listBox2,
            // so this warning also appears in that case.
            if (listBox1_RecordList.Count == 0)
            {
                MessageBox.Show("无任何记录", "错误", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            string copiedText = string.Empty;
            for (int i = 0; i < listBox1_RecordList.Count; i++)
            {
                XmlRecord r = listBox1_RecordList[i];
                copiedText += r.Date + "  " + r.Time + Environment.NewLine;
                copiedText += (Environment.NewLine + "电池信息：" + Environment.NewLine);
                foreach (XmlRecord.Battery b in r.Batteries)
                {
                    copiedText += ("序号：" + b.Num +
                                   "\t\t电压：" + b.Volt + " V" + Environment.NewLine);
                }
                copiedText += (Environment.NewLine + "温度信息：" + Environment.NewLine);
                foreach (XmlRecord.Temperature temperature in r.Temperatures)
                {
                    copiedText += ("序号：" + temperature.Num +
                                   "\t\t温度：" + temperature.Temp + " ℃" + Environment.NewLine);
                }
                copiedText += (Environment.NewLine + "总电压：" + Environment.NewLine);
                foreach (XmlRecord.Voltage voltage in r.Voltages)
                {
                    copiedText += ("序号：" + voltage.Num +
                                   "\t\t电压：" + voltage.Volt + " V" + Environment.NewLine);
                }
                copiedText += (Environment.NewLine + "总电流：" + Environment.NewLine);
                foreach (XmlRecord.Current current in r.Currents)
                {
                    copiedText += ("序号：" + current.Num +
                                   "\t\t电流：" + current.Curr + " A" + Environment.NewLine);
                }
                copiedText += (Environment.NewLine + Environment.NewLine);
            }

            Clipboard.SetText(copiedText);
            GC.Collect();
        }
        #endregion


        //帮助和关于
        private void button0_Click(object sender, EventArgs e)
        {
            // ShowDialog with this form as owner blocks input to the main window until the help
            // window closes.
            HelpAndAboutForm about = new HelpAndAboutForm();  //新建窗口
            about.ShowDialog(this);             //显示窗口
        }
    }
}
