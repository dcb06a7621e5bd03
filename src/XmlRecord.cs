/*
 * Holds one log record, a date, a time and four lists of numbered readings, and renders it three
 * ways. ToString gives sectioned text whose headings SingleRecordForm searches for.
 * ToTabFormatString gives one tab-separated value row, preceded by a header row only when index is
 * 0, so a caller joining several records passes 0 for the first and another value for the rest.
 * ToCsvString reuses the tab form with commas and, in the header, English section names.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace XmlLogReader
{
    public class XmlRecord
    {
        private string date;
        private string time;
        private List<Battery> batteries;
        private List<Temperature> temperatures;
        private List<Voltage> voltages;
        private List<Current> currents;

        /// <summary>
        /// Empty lists let the renderers loop before any reading is added; null date and time
        /// concatenate as empty text.
        /// </summary>
        public XmlRecord()
        {
            this.batteries = new List<Battery>();
            this.temperatures = new List<Temperature>();
            this.voltages = new List<Voltage>();
            this.currents = new List<Current>();
        }

        /// <summary>
        /// Stores the caller's list objects themselves, so later changes to them show in this
        /// record; a null list makes every renderer throw.
        /// </summary>
        public XmlRecord(string date, string time, List<Battery> batteries, List<Temperature> temperatures, List<Voltage> voltages, List<Current> currents)
        {
            this.date = date;
            this.time = time;
            this.batteries = batteries;
            this.temperatures = temperatures;
            this.voltages = voltages;
            this.currents = currents;
        }

        public string Date { get => date; set => date = value; }
        public string Time { get => time; set => time = value; }
        public List<Battery> Batteries { get => batteries; set => batteries = value; }
        public List<Temperature> Temperatures { get => temperatures; set => temperatures = value; }
        public List<Voltage> Voltages { get => voltages; set => voltages = value; }
        public List<Current> Currents { get => currents; set => currents = value; }

        /// <summary>
        /// Layout: a "date time" line, then per section a blank line, its heading and one "number,
        /// tab, value, unit" line per reading, closed by two extra line breaks. Renaming a heading
        /// here needs the matching label in SingleRecordForm changed too.
        /// </summary>
        public override string ToString()
        {
            string str = string.Empty;
            str += Date + " " + Time + System.Environment.NewLine;
            str += System.Environment.NewLine + "单体电压" + System.Environment.NewLine;
            foreach (Battery battery in Batteries)
            {
                str += battery.Num + "\t" + battery.Volt + " V" + System.Environment.NewLine;
            }
            str += System.Environment.NewLine + "温度" + System.Environment.NewLine;
            foreach (Temperature temperature in Temperatures)
            {
                str += temperature.Num + "\t" + temperature.Temp + " ℃" + System.Environment.NewLine;
            }
            str += System.Environment.NewLine + "总电压" + System.Environment.NewLine;
            foreach (Voltage voltage in Voltages)
            {
                str += voltage.Num + "\t" + voltage.Volt + " V" + System.Environment.NewLine;
            }
            str += System.Environment.NewLine + "总电流" + System.Environment.NewLine;
            foreach (Current current in Currents)
            {
                str += current.Num + "\t" + current.Curr + " A" + System.Environment.NewLine;
            }

            str += System.Environment.NewLine + System.Environment.NewLine;
            return str;
        }

        public string ToTabFormatString(int index)
        {
            string str = string.Empty;

            // One date column plus, per section, a heading column and one column per reading:
            // readings + 5. Example with 2 batteries and one of each other: sum = 10.
            int sum = 2 + batteries.Count + 1 + temperatures.Count + 1 + voltages.Count + 1 + currents.Count;

            // Each heading index is the previous one plus that section's reading count plus one;
            // reading k sits at heading + 1 + k, undone below by i - (heading + 1). Example:
            // headings at 1, 4, 6, 8; batteries at 2 and 3.
            int batteryLabelIndex = 1;
            int temperatureLabelIndex = 1 + batteries.Count + 1;
            int voltageLabelIndex = 1 + batteries.Count + 1 + temperatures.Count + 1;
            int currentLabelIndex = 1 + batteries.Count + 1 + temperatures.Count + 1 + voltages.Count + 1;

            // Add the label row only before the record passed in the first time.
            // Skip that in the rest of invoking time for each record.
            if (index == 0)
            {
                // Column 0 stays empty above the date; heading columns get the section name,
                // reading columns the reading's number, and every cell, the last included, is
                // followed by a tab.
                for (int i = 0; i < sum; i++)
                {
                    if (i >= batteryLabelIndex && i < temperatureLabelIndex)
                    {
                        if (i == batteryLabelIndex)
                        {
                            str += "单体电压";
                        }
                        else
                        {
                            str += batteries[i - (batteryLabelIndex + 1)].Num;
                        }
                    }
                    if (i >= temperatureLabelIndex && i < voltageLabelIndex)
                    {
                        if (i == temperatureLabelIndex)
                        {
                            str += "温度";
                        }
                        else
                        {
                            str += temperatures[i - (temperatureLabelIndex + 1)].Num;
                        }
                    }
                    if (i >= voltageLabelIndex && i < currentLabelIndex)
                    {
                        if (i == voltageLabelIndex)
                        {
                            str += "总电压";
                        }
                        else
                        {
                            str += voltages[i - (voltageLabelIndex + 1)].Num;
                        }
                    }
                    if (i >= currentLabelIndex && i < sum)
                    {
                        if (i == currentLabelIndex)
                        {
                            str += "总电流";
                        }
                        else
                        {
                            str += currents[i - (currentLabelIndex + 1)].Num;
                        }
                    }
                    str += "\t";
                }
                str += System.Environment.NewLine;
            }

            // Same columns: column 0 holds "date time", heading columns stay empty and reading
            // columns hold the bare value with no unit, so each value sits under its number.
            // Example: date time, empty, two battery values, empty, temperature, empty, voltage,
            // empty, current.
            for (int i = 0; i < sum; i++)
            {
                if (i == 0)
                {
                    str += Date + " " + Time;
                }
                if (i >= batteryLabelIndex && i < temperatureLabelIndex)
                {
                    if (i != batteryLabelIndex)
                    {
                        str += batteries[i - (batteryLabelIndex + 1)].Volt;
                    }
                }
                if (i >= temperatureLabelIndex && i < voltageLabelIndex)
                {
                    if (i != temperatureLabelIndex)
                    {
                        str += temperatures[i - (temperatureLabelIndex + 1)].Temp;
                    }
                }
                if (i >= voltageLabelIndex && i < currentLabelIndex)
                {
                    if (i != voltageLabelIndex)
                    {
                        str += voltages[i - (voltageLabelIndex + 1)].Volt;
                    }
                }
                if (i >= currentLabelIndex && i < sum)
                {
                    if (i != currentLabelIndex)
                    {
                        str += currents[i - (currentLabelIndex + 1)].Curr;
                    }
                }
                str += "\t";
            }
            str += System.Environment.NewLine;
            return str;
        }

        public string ToCsvString(int index)
        {
            // Every tab, including each row's trailing one, becomes a comma.
            string str = ToTabFormatString(index: index).Replace("\t", ",");

            // Only index 0 has a header row to rename; Replace still scans the whole string, value
            // row included.
            if (index == 0)
            {
                str = str.Replace("单体电压", "Single Voltage");
                str = str.Replace("温度", "Temperature");
                str = str.Replace("总电压", "Voltage");
                str = str.Replace("总电流", "Current");
            }
            return str;
        }

        /// <summary>
        /// The reading types keep number and value as given text; nothing is parsed or checked
        /// before rendering.
        /// </summary>
        public class Battery
        {
            private string num;
            private string volt;

            public Battery()
            {
            }

            public Battery(string num, string volt)
            {
                this.num = num;
                this.volt = volt;
            }

            public string Num { get => num; set => num = value; }
            public string Volt { get => volt; set => volt = value; }
        }

        /// <summary>
        /// Value in Temp; ToString adds the ℃ unit.
        /// </summary>
        public class Temperature
        {
            private string num;
            private string temp;

            public Temperature()
            {
            }

            public Temperature(string num, string temp)
            {
                this.num = num;
                this.temp = temp;
            }

            public string Num { get => num; set => num = value; }
            public string Temp { get => temp; set => temp = value; }
        }

        /// <summary>
        /// Same shape as Battery, listed under the 总电压 heading.
        /// </summary>
        public class Voltage
        {
            private string num;
            private string volt;

            public Voltage()
            {
            }

            public Voltage(string num, string volt)
            {
                this.num = num;
                this.volt = volt;
            }

            public string Num { get => num; set => num = value; }
            public string Volt { get => volt; set => volt = value; }
        }

        /// <summary>
        /// Value in Curr; ToString adds the A unit.
        /// </summary>
        public class Current
        {
            private string num;
            private string curr;

            public Current()
            {
            }

            public Current(string num, string curr)
            {
                this.num = num;
                this.curr = curr;
            }

            public string Num { get => num; set => num = value; }
            public string Curr { get => curr; set => curr = value; }
        }
    }
}
