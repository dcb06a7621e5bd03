/*
 * Shows one record in a detail window: the constructor adds the record's date and time to the
 * title and fills four read-only text boxes by cutting the record's ToString text at the heading
 * labels. The copy button and Ctrl+C put the whole record on the clipboard, as plain text or, when
 * the table box is checked, as a tab-separated header row plus value row.
 */
using System;
using System.Windows.Forms;

namespace XmlLogReader
{
    public partial class SingleRecordForm : Form
    {
        /// <summary>
        /// Kept so each copy renders the record again.
        /// </summary>
        private XmlRecord record;

        public SingleRecordForm(XmlRecord xmlRecord)
        {
            InitializeComponent();

            this.record = xmlRecord;
            this.Text = this.Text + "  -  " + record.Date + "  " + record.Time;

            TextBox_Init();
        }

        /// <summary>
        /// For each section: find its heading (the label text, which must match the heading
        /// ToString writes), drop up to and including the next line break, then cut at the next
        /// section's heading. The current section, being last, ends at the final line break.
        /// </summary>
        private void TextBox_Init()
        {
            string batteryStr, temperatureStr, voltageStr, currentStr;

            string recordStr = record.ToString();
            try
            {
                batteryStr = recordStr;
                batteryStr = batteryStr.Substring(batteryStr.IndexOf(this.batteryLabel.Text));
                // Skips past the heading line and its line break.
                batteryStr = batteryStr.Substring(batteryStr.IndexOf(Environment.NewLine) + Environment.NewLine.Length);
                batteryStr = batteryStr.Remove(batteryStr.IndexOf(this.temperatureLabel.Text));
                temperatureStr = recordStr;
                temperatureStr = temperatureStr.Substring(temperatureStr.IndexOf(this.temperatureLabel.Text));
                temperatureStr = temperatureStr.Substring(temperatureStr.IndexOf(Environment.NewLine) + Environment.NewLine.Length);
                temperatureStr = temperatureStr.Remove(temperatureStr.IndexOf(this.voltageLabel.Text));
                voltageStr = recordStr;
                voltageStr = voltageStr.Substring(voltageStr.IndexOf(this.voltageLabel.Text));
                voltageStr = voltageStr.Substring(voltageStr.IndexOf(Environment.NewLine) + Environment.NewLine.Length);
                voltageStr = voltageStr.Remove(voltageStr.IndexOf(this.currentLabel.Text));
                currentStr = recordStr;
                currentStr = currentStr.Substring(currentStr.IndexOf(this.currentLabel.Text));
                currentStr = currentStr.Substring(currentStr.IndexOf(Environment.NewLine) + Environment.NewLine.Length);
                currentStr = currentStr.Remove(currentStr.LastIndexOf(Environment.NewLine));
            }
            catch (Exception)
            {
                // A missing heading makes IndexOf return -1 and Substring or Remove throw; after
                // this box the text boxes stay empty.
                MessageBox.Show("记录有误。", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            this.batteryTextBox.Text = batteryStr;
            this.temperatureTextBox.Text = temperatureStr;
            this.voltageTextBox.Text = voltageStr;
            this.currentTextBox.Text = currentStr;
        }

        private void CopyButton_Click(object sender, EventArgs e)
        {
            string str;
            if (tabFromatCheckBox.Checked)
            {
                // Index 0 makes the tab format start with its header row, so the clipboard gets a
                // two-row table.
                str = record.ToTabFormatString(index: 0);
            }
            else
            {
                str = record.ToString();
            }
            Clipboard.SetText(str);
        }

        private void SingleRecordForm_KeyDown(object sender, KeyEventArgs e)
        {
            // The form has KeyPreview set, so this sees Ctrl+C even while a text box has focus.
            if (e.Control && e.KeyCode == Keys.C)
            {
                CopyButton_Click(sender, new EventArgs());
            }
        }
    }
}
