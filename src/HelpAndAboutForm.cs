/*
 * Fills the help and settings dialog once its designer layout is built: a fixed help text on
 * querying, log files and shortcuts, plus the product name and version. The settings button hands
 * folder editing to Config.EditConfigFile, and the close button, which is also the Esc cancel
 * button, closes the dialog.
 */
using System;
using System.Windows.Forms;

namespace XmlLogReader {
	public partial class HelpAndAboutForm : Form {
		public HelpAndAboutForm() {
			InitializeComponent();

			// Empty entries give blank lines between the sections.
			helpTextBox.Text = string.Join(Environment.NewLine, new string[] {
				"查询方法",
				"1.在日历中选择日期。",
				"2.选择时和分：时为“不限”查询全天的记录；只选时查询该小时内的记录；时和分都选查询该分钟内的记录。",
				"3.勾选“按时间段查询”后选择开始和结束的时和分，日历中最多可选连续七天。",
				"4.点击“查询”。记录跨越多个十分钟段时，左侧列出各段，选择一段即显示该段的记录；点击一条记录打开其详情窗口。",
				"",
				"日志文件",
				"从 config.ini 中设置的文件夹读取，每天一个文件，文件名为 Log-yyyy-MM-dd.xml。点击下方“更改日志文件夹...”修改该文件夹。",
				"",
				"快捷键",
				"Enter：查询",
				"Esc：取消",
				"Ctrl：打开复制和导出菜单",
				"F1：打开本窗口",
				"Ctrl+C：所选到剪贴板",
				"Ctrl+Shift+C：全部到剪贴板",
				"Ctrl+T：所选到剪贴板（表格格式）",
				"Ctrl+Shift+T：全部到剪贴板（表格格式）",
				"Ctrl+E：所选到 *.csv",
				"Ctrl+Shift+E：全部到 *.csv"
			});

			aboutLabel.Text = Application.ProductName + Environment.NewLine + "版本 " + Application.ProductVersion;
		}

		private void EditConfigButton_Click(object sender, EventArgs e) {
			//更改日志文件夹，写入配置文件

			(new Config()).EditConfigFile();
		}

		private void CloseButton_Click(object sender, EventArgs e) {
			//关闭窗口

			Close();
		}
	}
}
