/*
 * Keeps one setting, the log file folder, in a small XML file under the user's application data
 * folder, and asks the user for it through a folder dialog. Settings travel as a flat string array
 * of name/value pairs: even indices hold element names and odd indices hold their values.
 * LoadConfigFile and EditConfigFile drive the flow. They read the file with ReadConfigFile,
 * rewrite it with WriteConfigFile when it is missing or unreadable, and report failures through
 * message boxes. The array built in InitializeParameters is shared by every method. It is both the
 * template for parsing and the source of defaults.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Xml;

namespace XmlLogReader
{
    public class Config
    {
        private string configFilePath;
        private string logFileDirDefault;
        /// <summary>
        /// Name/value pairs where [0] is the element name "filedir" and [1] is the folder; reading
        /// and writing both need an even length.
        /// </summary>
        private string[] configsDefault;

        /// <summary>
        /// Paths are set here because every other member reads configFilePath or configsDefault.
        /// </summary>
        public Config()
        {
            InitializeParameters();
        }

        /// <summary>
        /// 日志文件目录（LoadConfigFile() 的 [1]）
        /// </summary>
        public string LogFileDir { get => LoadConfigFile()[1]; }

        private void InitializeParameters()
        {
            // Built with backslash separators, which WriteConfigFile relies on when it cuts the
            // path at the last backslash to find the folder to create.
            configFilePath = System.Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\TELMEVIA\\XmlLogReader\\config.ini";
            logFileDirDefault = System.Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\BatLogs";
            configsDefault = new string[2];
            configsDefault[0] = "filedir";
            configsDefault[1] = logFileDirDefault;
        }

        /// <summary>
        /// 读取配置文件，若不存在则引导创建
        /// </summary>
        /// <returns></returns>
        public string[] LoadConfigFile()
        {
            // No copy is made, so returnConfigs and configsDefault are the same array. A value
            // stored at [1] below also becomes what SelectLogFileDir and the parameterless
            // WriteConfigFile see later.
            string[] returnConfigs = configsDefault;

            if (File.Exists(configFilePath))
            {
                returnConfigs = ReadConfigFile();
                if (returnConfigs == null)
                {
                    MessageBox.Show("配置文件\"" + configFilePath + "\"错误，将自动重新创建。", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);

                    if (WriteConfigFile())
                    {
                        // After the file is rewritten with defaults, loading starts over so the
                        // returned values come from the rewritten file.
                        returnConfigs = LoadConfigFile();
                    }
                    else
                    {
                        returnConfigs = configsDefault;
                        MessageBox.Show("写入配置文件\"" + configFilePath + "\"失败。", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            else
            {
                // With no file present the user picks the folder; an empty string means the dialog
                // was cancelled.
                string selectLogfileDir = SelectLogFileDir();
                if (selectLogfileDir != string.Empty)
                {
                    returnConfigs[1] = selectLogfileDir;
                    if(!WriteConfigFile(returnConfigs))
                    {
                        MessageBox.Show("写入配置文件\"" + configFilePath + "\"失败。", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    MessageBox.Show("将使用默认路径\"" + returnConfigs[1] + "\"。", "注意", MessageBoxButtons.OK, MessageBoxIcon.Information);

                    // Saves the defaults so the next load finds a file and does not open the
                    // dialog again.
                    if (!WriteConfigFile())
                    {
                        MessageBox.Show("写入配置文件\"" + configFilePath + "\"失败。", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            // In every branch the result holds at least the default pair, so callers such as
            // LogFileDir can index [1] even after a failed write.
            return returnConfigs;
        }

        /// <summary>
        /// 修改配置文件
        /// </summary>
        /// <returns>修改成功</returns>
        public bool EditConfigFile()
        {
            // The result is true when the file ends up written with either the chosen folder or,
            // after a cancel, the values it already held.
            string[] readConfigs = configsDefault;
            
            if (File.Exists(configFilePath))
            {
                readConfigs = ReadConfigFile();
                if (readConfigs == null)
                {
                    MessageBox.Show("配置文件\"" + configFilePath + "\"错误，将自动重新创建。", "错误", MessageBoxButtons.OK, MessageBoxIcon.Information);

                    if (WriteConfigFile())
                    {
                        // After the file is rebuilt, the edit starts over so the user still gets
                        // the folder dialog, and its result is returned.
                        return EditConfigFile();
                    }
                    else
                    {
                        readConfigs = configsDefault;
                        MessageBox.Show("写入配置文件\"" + configFilePath + "\"失败。", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                }
                else
                {
                    string selectLogfileDir = SelectLogFileDir();
                    if (selectLogfileDir != string.Empty)
                    {
                        readConfigs[1] = selectLogfileDir;
                        if(!WriteConfigFile(readConfigs))
                        {
                            MessageBox.Show("写入配置文件\"" + configFilePath + "\"失败。", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return false;
                        }
                    }
                    else
                    {
                        // A cancelled dialog still rewrites the values just read, so a cancelled
                        // edit reports success.
                        if(!WriteConfigFile(readConfigs))
                        {
                            MessageBox.Show("写入配置文件\"" + configFilePath + "\"失败。", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return false;
                        }
                    }
                }
            }
            else
            {
                MessageBox.Show("配置文件\"" + configFilePath + "\"丢失，将自动重新创建。", "错误", MessageBoxButtons.OK, MessageBoxIcon.Information);
                
                if (WriteConfigFile())
                {
                    // This runs the edit again on the file just created, so the user is asked for
                    // a folder, and returns its result.
                    return EditConfigFile();
                }
                else
                {
                    MessageBox.Show("写入配置文件\"" + configFilePath + "\"失败。", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// 选择文件夹
        /// </summary>
        /// <returns></returns>
        private string SelectLogFileDir()
        {
            FolderBrowserDialog dialog = new FolderBrowserDialog();
            dialog.Description = "请选择日志文件路径：";
            dialog.ShowNewFolderButton = true;
            // The dialog opens at configsDefault[1]. After a read or an earlier choice, that slot
            // holds the current folder rather than the Documents default.
            dialog.SelectedPath = configsDefault[1];

            if (dialog.ShowDialog() == DialogResult.OK)
            {
                return dialog.SelectedPath;
            }
            else
            {
                // The empty string is the cancel marker that both callers test for.
                return string.Empty;
            }
        }        

        /// <summary>
        /// 读取配置文件,并返回 configs 数组
        /// </summary>
        /// <returns>若配置文件为空或有错误，返回 null</returns>
        private string[] ReadConfigFile()
        {
            if (!File.Exists(configFilePath))
            {
                return null;
            }
            // Parsing fills configsDefault itself. Element names come from the even entries, so
            // the file must list them in this order.
            string[] returnConfigs = configsDefault;

            XmlReader configFileReader = null;
            StreamReader configStreamReader = null;
            try
            {
                configStreamReader = new StreamReader(configFilePath);
                configFileReader = XmlReader.Create(configStreamReader, new XmlReaderSettings() { IgnoreComments = true });
                // ReadStartElement throws when the next element has a different name. Any layout
                // other than a config root holding a filedir element therefore ends in the catch
                // with a null result.
                configFileReader.ReadStartElement("config");
                // With the two-entry array this loop runs once, for i = 0. It reads the element
                // named by configsDefault[0] into configsDefault[1].
                for (int i = 0; i < configsDefault.Length / 2; i++)
                {
                    configFileReader.ReadStartElement(returnConfigs[2 * i]);
                    returnConfigs[2 * i + 1] = configFileReader.ReadContentAsString();
                    configFileReader.ReadEndElement();
                }
                configFileReader.ReadEndElement();
                
                configFileReader.Close();
                configStreamReader.Close();
            }
            catch (System.Exception)
            {
                if (configFileReader != null)
                {
                    configFileReader.Close();
                }
                if (configStreamReader != null)
                {
                    configStreamReader.Close();
                }
                // Any parse or I/O failure becomes null, and callers treat that as a broken file
                // to recreate.
                return null;
            }
            return returnConfigs;
        }

        /// <summary>
        /// 写入配置文件（使用默认configs配置）
        /// </summary>
        /// <returns>创建文件成功</returns>
        private bool WriteConfigFile()
        {
            return WriteConfigFile(configsDefault);
        }

        /// <summary>
        /// 写入配置文件（使用自定义configs配置）
        /// </summary>
        /// <param name="configs"></param>
        /// <returns>创建文件成功</returns>
        private bool WriteConfigFile(string[] configs)
        {
            // This check runs before the try block, so the exception reaches the caller instead of
            // becoming false.
            if (configs.Length % 2 != 0) //参数异常
            {
                throw new ArgumentException();
            }

            XmlWriter configFileWriter = null;
            StreamWriter configStreamWriter = null;
            try
            {
                // Keeps everything before the last backslash, so a path ending in
                // XmlLogReader\config.ini yields its XmlLogReader folder. CreateDirectory also
                // creates any missing parents.
                string configFileDir = configFilePath.Remove(configFilePath.LastIndexOf("\\"));
                if (!Directory.Exists(configFileDir))
                {
                    Directory.CreateDirectory(configFileDir);
                }

                // CreateText replaces any existing file, so older content is discarded.
                configStreamWriter = File.CreateText(configFilePath);
                configFileWriter = XmlWriter.Create(configStreamWriter, new XmlWriterSettings() { Indent = true, Encoding = Encoding.UTF8 });
                configFileWriter.WriteStartDocument();
                configFileWriter.WriteStartElement("config");
                for (int i = 0; i < configs.Length / 2; i++)
                {
                    // Each pair becomes one child element. For example, {"filedir", "D:\Logs"}
                    // writes a filedir element containing D:\Logs inside config.
                    configFileWriter.WriteElementString(configs[2 * i], configs[2 * i + 1]);
                }
                configFileWriter.WriteEndElement();
                configFileWriter.WriteEndDocument();

                configFileWriter.Close();
                configStreamWriter.Close();
            }
            catch (System.Exception)
            {
                if (configFileWriter != null)
                {
                    configFileWriter.Close();
                }
                if (configStreamWriter != null)
                {
                    configStreamWriter.Close();
                }
                // Any write failure returns false; callers then show an error and keep their
                // in-memory values.
                return false;
            }
            return true;
        }
    }
}
