namespace XmlLogReader {
	partial class MainForm {
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		/// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
		protected override void Dispose(bool disposing) {
			if(disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows 窗体设计器生成的代码

		/// <summary>
		/// 设计器支持所需的方法 - 不要
		/// 使用代码编辑器修改此方法的内容。
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			this.datePickMonthCalendar = new System.Windows.Forms.MonthCalendar();
			this.startHourComboBox = new System.Windows.Forms.ComboBox();
			this.startMinComboBox = new System.Windows.Forms.ComboBox();
			this.runButton = new System.Windows.Forms.Button();
			this.mainRecordListBox = new System.Windows.Forms.ListBox();
			this.startHourLabel = new System.Windows.Forms.Label();
			this.startMinLabel = new System.Windows.Forms.Label();
			this.exportAsButton = new System.Windows.Forms.Button();
			this.timeSpanCheckBox = new System.Windows.Forms.CheckBox();
			this.endHourComboBox = new System.Windows.Forms.ComboBox();
			this.endMinComboBox = new System.Windows.Forms.ComboBox();
			this.endHourLabel = new System.Windows.Forms.Label();
			this.endMinLabel = new System.Windows.Forms.Label();
			this.helpAndAboutButton = new System.Windows.Forms.Button();
			this.progressBar = new System.Windows.Forms.ProgressBar();
			this.resultLabel = new System.Windows.Forms.Label();
			this.secondRecordListBox = new System.Windows.Forms.ListBox();
			this.copyAsButton = new System.Windows.Forms.Button();
			this.runBackgroundWorker = new System.ComponentModel.BackgroundWorker();
			this.copyAllBackgroundWorker = new System.ComponentModel.BackgroundWorker();
			this.copyAsContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.copySelectedAsStringToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.copyAllAsStringToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.copySelectedAsTabFormatStringToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.copyAllAsTabFormatStringToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.exportAsContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.exportSelectedAsCsvToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.exportAllAsCsvToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.exportAllBackgroundWorker = new System.ComponentModel.BackgroundWorker();
			this.allContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.allCopySelectedAsStringToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.allCopyAllAsStringToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.allCopySelectedAsTabFormatStringToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.allCopyAllAsTabFormatStringToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.allExportSelectedAsCsvToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.allExportAllAsCsvToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.copyAsContextMenuStrip.SuspendLayout();
			this.exportAsContextMenuStrip.SuspendLayout();
			this.allContextMenuStrip.SuspendLayout();
			this.SuspendLayout();
			// 
			// datePickMonthCalendar
			// 
			this.datePickMonthCalendar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
			this.datePickMonthCalendar.CalendarDimensions = new System.Drawing.Size(1, 2);
			this.datePickMonthCalendar.Location = new System.Drawing.Point(20, 50);
			this.datePickMonthCalendar.MaxDate = new System.DateTime(2099, 12, 31, 0, 0, 0, 0);
			this.datePickMonthCalendar.MaxSelectionCount = 1;
			this.datePickMonthCalendar.MinDate = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
			this.datePickMonthCalendar.Name = "datePickMonthCalendar";
			this.datePickMonthCalendar.TabIndex = 0;
			// 
			// startHourComboBox
			// 
			this.startHourComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.startHourComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.startHourComboBox.FormattingEnabled = true;
			this.startHourComboBox.Location = new System.Drawing.Point(20, 450);
			this.startHourComboBox.Name = "startHourComboBox";
			this.startHourComboBox.Size = new System.Drawing.Size(65, 29);
			this.startHourComboBox.TabIndex = 1;
			this.startHourComboBox.SelectedIndexChanged += new System.EventHandler(this.StartHourComboBox_SelectedIndexChanged);
			// 
			// startMinComboBox
			// 
			this.startMinComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.startMinComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.startMinComboBox.FormattingEnabled = true;
			this.startMinComboBox.Location = new System.Drawing.Point(139, 450);
			this.startMinComboBox.Name = "startMinComboBox";
			this.startMinComboBox.Size = new System.Drawing.Size(65, 29);
			this.startMinComboBox.TabIndex = 3;
			// 
			// runButton
			// 
			this.runButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.runButton.Location = new System.Drawing.Point(140, 560);
			this.runButton.Name = "runButton";
			this.runButton.Size = new System.Drawing.Size(100, 40);
			this.runButton.TabIndex = 10;
			this.runButton.Text = "查询(&S)";
			this.runButton.UseVisualStyleBackColor = true;
			this.runButton.Click += new System.EventHandler(this.RunButton_Click);
			// 
			// mainRecordListBox
			// 
			this.mainRecordListBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.mainRecordListBox.ColumnWidth = 240;
			this.mainRecordListBox.FormattingEnabled = true;
			this.mainRecordListBox.IntegralHeight = false;
			this.mainRecordListBox.ItemHeight = 21;
			this.mainRecordListBox.Location = new System.Drawing.Point(260, 50);
			this.mainRecordListBox.MultiColumn = true;
			this.mainRecordListBox.Name = "mainRecordListBox";
			this.mainRecordListBox.Size = new System.Drawing.Size(980, 550);
			this.mainRecordListBox.TabIndex = 13;
			this.mainRecordListBox.SelectedIndexChanged += new System.EventHandler(this.MainRecordListBox_SelectedIndexChanged);
			// 
			// startHourLabel
			// 
			this.startHourLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.startHourLabel.Location = new System.Drawing.Point(91, 453);
			this.startHourLabel.Name = "startHourLabel";
			this.startHourLabel.Size = new System.Drawing.Size(30, 23);
			this.startHourLabel.TabIndex = 2;
			this.startHourLabel.Text = "时";
			// 
			// startMinLabel
			// 
			this.startMinLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.startMinLabel.Location = new System.Drawing.Point(210, 453);
			this.startMinLabel.Name = "startMinLabel";
			this.startMinLabel.Size = new System.Drawing.Size(30, 23);
			this.startMinLabel.TabIndex = 4;
			this.startMinLabel.Text = "分";
			// 
			// exportAsButton
			// 
			this.exportAsButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.exportAsButton.Location = new System.Drawing.Point(1140, 625);
			this.exportAsButton.Name = "exportAsButton";
			this.exportAsButton.Size = new System.Drawing.Size(100, 40);
			this.exportAsButton.TabIndex = 16;
			this.exportAsButton.Text = "导出...";
			this.exportAsButton.UseVisualStyleBackColor = true;
			this.exportAsButton.Click += new System.EventHandler(this.ExportAsButton_Click);
			this.exportAsButton.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ExportAsButton_MouseClick);
			// 
			// timeSpanCheckBox
			// 
			this.timeSpanCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.timeSpanCheckBox.AutoSize = true;
			this.timeSpanCheckBox.Location = new System.Drawing.Point(20, 485);
			this.timeSpanCheckBox.Name = "timeSpanCheckBox";
			this.timeSpanCheckBox.Size = new System.Drawing.Size(144, 25);
			this.timeSpanCheckBox.TabIndex = 5;
			this.timeSpanCheckBox.Text = "按时间段查询(&T)";
			this.timeSpanCheckBox.UseVisualStyleBackColor = true;
			this.timeSpanCheckBox.CheckedChanged += new System.EventHandler(this.TimeSpanCheckBox_CheckedChanged);
			// 
			// endHourComboBox
			// 
			this.endHourComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.endHourComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.endHourComboBox.FormattingEnabled = true;
			this.endHourComboBox.Location = new System.Drawing.Point(20, 516);
			this.endHourComboBox.Name = "endHourComboBox";
			this.endHourComboBox.Size = new System.Drawing.Size(65, 29);
			this.endHourComboBox.TabIndex = 6;
			// 
			// endMinComboBox
			// 
			this.endMinComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.endMinComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.endMinComboBox.FormattingEnabled = true;
			this.endMinComboBox.Location = new System.Drawing.Point(139, 516);
			this.endMinComboBox.Name = "endMinComboBox";
			this.endMinComboBox.Size = new System.Drawing.Size(65, 29);
			this.endMinComboBox.TabIndex = 8;
			// 
			// endHourLabel
			// 
			this.endHourLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.endHourLabel.Location = new System.Drawing.Point(91, 519);
			this.endHourLabel.Name = "endHourLabel";
			this.endHourLabel.Size = new System.Drawing.Size(30, 23);
			this.endHourLabel.TabIndex = 7;
			this.endHourLabel.Text = "时";
			// 
			// endMinLabel
			// 
			this.endMinLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.endMinLabel.Location = new System.Drawing.Point(210, 519);
			this.endMinLabel.Name = "endMinLabel";
			this.endMinLabel.Size = new System.Drawing.Size(30, 23);
			this.endMinLabel.TabIndex = 9;
			this.endMinLabel.Text = "分";
			// 
			// helpAndAboutButton
			// 
			this.helpAndAboutButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.helpAndAboutButton.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.helpAndAboutButton.Location = new System.Drawing.Point(1140, 10);
			this.helpAndAboutButton.Name = "helpAndAboutButton";
			this.helpAndAboutButton.Size = new System.Drawing.Size(100, 30);
			this.helpAndAboutButton.TabIndex = 17;
			this.helpAndAboutButton.Text = "帮助和设置";
			this.helpAndAboutButton.UseVisualStyleBackColor = true;
			this.helpAndAboutButton.Click += new System.EventHandler(this.HelpAndAboutButton_Click);
			// 
			// progressBar
			// 
			this.progressBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.progressBar.Location = new System.Drawing.Point(20, 625);
			this.progressBar.Name = "progressBar";
			this.progressBar.Size = new System.Drawing.Size(950, 40);
			this.progressBar.TabIndex = 14;
			// 
			// resultLabel
			// 
			this.resultLabel.AutoSize = true;
			this.resultLabel.Location = new System.Drawing.Point(256, 20);
			this.resultLabel.Name = "resultLabel";
			this.resultLabel.Size = new System.Drawing.Size(74, 21);
			this.resultLabel.TabIndex = 11;
			this.resultLabel.Text = "查询结果";
			// 
			// secondRecordListBox
			// 
			this.secondRecordListBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left))));
			this.secondRecordListBox.FormattingEnabled = true;
			this.secondRecordListBox.IntegralHeight = false;
			this.secondRecordListBox.ItemHeight = 21;
			this.secondRecordListBox.Location = new System.Drawing.Point(260, 50);
			this.secondRecordListBox.Name = "secondRecordListBox";
			this.secondRecordListBox.Size = new System.Drawing.Size(220, 550);
			this.secondRecordListBox.TabIndex = 12;
			this.secondRecordListBox.SelectedIndexChanged += new System.EventHandler(this.SecondRecordListBox_SelectedIndexChanged);
			// 
			// copyAsButton
			// 
			this.copyAsButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.copyAsButton.Location = new System.Drawing.Point(1020, 625);
			this.copyAsButton.Name = "copyAsButton";
			this.copyAsButton.Size = new System.Drawing.Size(100, 40);
			this.copyAsButton.TabIndex = 15;
			this.copyAsButton.Text = "复制...";
			this.copyAsButton.UseVisualStyleBackColor = true;
			this.copyAsButton.Click += new System.EventHandler(this.CopyAsButton_Click);
			this.copyAsButton.MouseClick += new System.Windows.Forms.MouseEventHandler(this.CopyAsButton_MouseClick);
			// 
			// runBackgroundWorker
			// 
			this.runBackgroundWorker.WorkerReportsProgress = true;
			this.runBackgroundWorker.WorkerSupportsCancellation = true;
			this.runBackgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.RunBackgroundWorker_DoWork);
			this.runBackgroundWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.RunBackgroundWorker_ProgressChanged);
			this.runBackgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.RunBackgroundWorker_RunWorkerCompleted);
			// 
			// copyAllBackgroundWorker
			// 
			this.copyAllBackgroundWorker.WorkerReportsProgress = true;
			this.copyAllBackgroundWorker.WorkerSupportsCancellation = true;
			this.copyAllBackgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.CopyAllBackgroundWorker_DoWork);
			this.copyAllBackgroundWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.CopyAllBackgroundWorker_ProgressChanged);
			this.copyAllBackgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.CopyAllBackgroundWorker_RunWorkerCompleted);
			// 
			// copyAsContextMenuStrip
			// 
			this.copyAsContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.copySelectedAsStringToolStripMenuItem,
            this.copyAllAsStringToolStripMenuItem,
            this.copySelectedAsTabFormatStringToolStripMenuItem,
            this.copyAllAsTabFormatStringToolStripMenuItem});
			this.copyAsContextMenuStrip.Name = "copyAsContextMenuStrip";
			this.copyAsContextMenuStrip.Size = new System.Drawing.Size(299, 92);
			// 
			// copySelectedAsStringToolStripMenuItem
			// 
			this.copySelectedAsStringToolStripMenuItem.Name = "copySelectedAsStringToolStripMenuItem";
			this.copySelectedAsStringToolStripMenuItem.Size = new System.Drawing.Size(298, 22);
			this.copySelectedAsStringToolStripMenuItem.Text = "所选到剪贴板";
			this.copySelectedAsStringToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C)));
			this.copySelectedAsStringToolStripMenuItem.Click += new System.EventHandler(this.CopySelectedAsStringToolStripMenuItem_Click);
			// 
			// copyAllAsStringToolStripMenuItem
			// 
			this.copyAllAsStringToolStripMenuItem.Name = "copyAllAsStringToolStripMenuItem";
			this.copyAllAsStringToolStripMenuItem.Size = new System.Drawing.Size(298, 22);
			this.copyAllAsStringToolStripMenuItem.Text = "全部到剪贴板";
			this.copyAllAsStringToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.C)));
			this.copyAllAsStringToolStripMenuItem.Click += new System.EventHandler(this.CopyAllAsStringToolStripMenuItem_Click);
			// 
			// copySelectedAsTabFormatStringToolStripMenuItem
			// 
			this.copySelectedAsTabFormatStringToolStripMenuItem.Name = "copySelectedAsTabFormatStringToolStripMenuItem";
			this.copySelectedAsTabFormatStringToolStripMenuItem.Size = new System.Drawing.Size(298, 22);
			this.copySelectedAsTabFormatStringToolStripMenuItem.Text = "所选到剪贴板（表格格式）";
			this.copySelectedAsTabFormatStringToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.T)));
			this.copySelectedAsTabFormatStringToolStripMenuItem.Click += new System.EventHandler(this.CopySelectedAsTabFormatStringToolStripMenuItem_Click);
			// 
			// copyAllAsTabFormatStringToolStripMenuItem
			// 
			this.copyAllAsTabFormatStringToolStripMenuItem.Name = "copyAllAsTabFormatStringToolStripMenuItem";
			this.copyAllAsTabFormatStringToolStripMenuItem.Size = new System.Drawing.Size(298, 22);
			this.copyAllAsTabFormatStringToolStripMenuItem.Text = "全部到剪贴板（表格格式）";
			this.copyAllAsTabFormatStringToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.T)));
			this.copyAllAsTabFormatStringToolStripMenuItem.Click += new System.EventHandler(this.CopyAllAsTabFormatStringToolStripMenuItem_Click);
			// 
			// exportAsContextMenuStrip
			// 
			this.exportAsContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.exportSelectedAsCsvToolStripMenuItem,
            this.exportAllAsCsvToolStripMenuItem});
			this.exportAsContextMenuStrip.Name = "exportAsContextMenuStrip";
			this.exportAsContextMenuStrip.Size = new System.Drawing.Size(221, 48);
			// 
			// exportSelectedAsCsvToolStripMenuItem
			// 
			this.exportSelectedAsCsvToolStripMenuItem.Name = "exportSelectedAsCsvToolStripMenuItem";
			this.exportSelectedAsCsvToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
			this.exportSelectedAsCsvToolStripMenuItem.Text = "所选到 *.csv";
			this.exportSelectedAsCsvToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.E)));
			this.exportSelectedAsCsvToolStripMenuItem.Click += new System.EventHandler(this.ExportSelectedAsCsvToolStripMenuItem_Click);
			// 
			// exportAllAsCsvToolStripMenuItem
			// 
			this.exportAllAsCsvToolStripMenuItem.Name = "exportAllAsCsvToolStripMenuItem";
			this.exportAllAsCsvToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
			this.exportAllAsCsvToolStripMenuItem.Text = "全部到 *.csv";
			this.exportAllAsCsvToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.E)));
			this.exportAllAsCsvToolStripMenuItem.Click += new System.EventHandler(this.ExportAllAsCsvToolStripMenuItem_Click);
			// 
			// exportAllBackgroundWorker
			// 
			this.exportAllBackgroundWorker.WorkerReportsProgress = true;
			this.exportAllBackgroundWorker.WorkerSupportsCancellation = true;
			this.exportAllBackgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.ExportAllBackgroundWorker_DoWork);
			this.exportAllBackgroundWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.ExportAllBackgroundWorker_ProgressChanged);
			this.exportAllBackgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.ExportAllBackgroundWorker_RunWorkerCompleted);
			// 
			// allContextMenuStrip
			// 
			this.allContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.allCopySelectedAsStringToolStripMenuItem,
            this.allCopyAllAsStringToolStripMenuItem,
            this.allCopySelectedAsTabFormatStringToolStripMenuItem,
            this.allCopyAllAsTabFormatStringToolStripMenuItem,
            this.allExportSelectedAsCsvToolStripMenuItem,
            this.allExportAllAsCsvToolStripMenuItem});
			this.allContextMenuStrip.Name = "allContextMenuStrip";
			this.allContextMenuStrip.Size = new System.Drawing.Size(299, 158);
			// 
			// allCopySelectedAsStringToolStripMenuItem
			// 
			this.allCopySelectedAsStringToolStripMenuItem.Name = "allCopySelectedAsStringToolStripMenuItem";
			this.allCopySelectedAsStringToolStripMenuItem.Size = new System.Drawing.Size(298, 22);
			this.allCopySelectedAsStringToolStripMenuItem.Text = "所选到剪贴板";
			this.allCopySelectedAsStringToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C)));
			this.allCopySelectedAsStringToolStripMenuItem.Click += new System.EventHandler(this.CopySelectedAsStringToolStripMenuItem_Click);
			// 
			// allCopyAllAsStringToolStripMenuItem
			// 
			this.allCopyAllAsStringToolStripMenuItem.Name = "allCopyAllAsStringToolStripMenuItem";
			this.allCopyAllAsStringToolStripMenuItem.Size = new System.Drawing.Size(298, 22);
			this.allCopyAllAsStringToolStripMenuItem.Text = "全部到剪贴板";
			this.allCopyAllAsStringToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.C)));
			this.allCopyAllAsStringToolStripMenuItem.Click += new System.EventHandler(this.CopyAllAsStringToolStripMenuItem_Click);
			// 
			// allCopySelectedAsTabFormatStringToolStripMenuItem
			// 
			this.allCopySelectedAsTabFormatStringToolStripMenuItem.Name = "allCopySelectedAsTabFormatStringToolStripMenuItem";
			this.allCopySelectedAsTabFormatStringToolStripMenuItem.Size = new System.Drawing.Size(298, 22);
			this.allCopySelectedAsTabFormatStringToolStripMenuItem.Text = "所选到剪贴板（表格格式）";
			this.allCopySelectedAsTabFormatStringToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.T)));
			this.allCopySelectedAsTabFormatStringToolStripMenuItem.Click += new System.EventHandler(this.CopySelectedAsTabFormatStringToolStripMenuItem_Click);
			// 
			// allCopyAllAsTabFormatStringToolStripMenuItem
			// 
			this.allCopyAllAsTabFormatStringToolStripMenuItem.Name = "allCopyAllAsTabFormatStringToolStripMenuItem";
			this.allCopyAllAsTabFormatStringToolStripMenuItem.Size = new System.Drawing.Size(298, 22);
			this.allCopyAllAsTabFormatStringToolStripMenuItem.Text = "全部到剪贴板（表格格式）";
			this.allCopyAllAsTabFormatStringToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.T)));
			this.allCopyAllAsTabFormatStringToolStripMenuItem.Click += new System.EventHandler(this.CopyAllAsTabFormatStringToolStripMenuItem_Click);
			// 
			// allExportSelectedAsCsvToolStripMenuItem
			// 
			this.allExportSelectedAsCsvToolStripMenuItem.Name = "allExportSelectedAsCsvToolStripMenuItem";
			this.allExportSelectedAsCsvToolStripMenuItem.Size = new System.Drawing.Size(298, 22);
			this.allExportSelectedAsCsvToolStripMenuItem.Text = "所选到 *.csv";
			this.allExportSelectedAsCsvToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.E)));
			this.allExportSelectedAsCsvToolStripMenuItem.Click += new System.EventHandler(this.ExportSelectedAsCsvToolStripMenuItem_Click);
			// 
			// allExportAllAsCsvToolStripMenuItem
			// 
			this.allExportAllAsCsvToolStripMenuItem.Name = "allExportAllAsCsvToolStripMenuItem";
			this.allExportAllAsCsvToolStripMenuItem.Size = new System.Drawing.Size(298, 22);
			this.allExportAllAsCsvToolStripMenuItem.Text = "全部到 *.csv";
			this.allExportAllAsCsvToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.E)));
			this.allExportAllAsCsvToolStripMenuItem.Click += new System.EventHandler(this.ExportAllAsCsvToolStripMenuItem_Click);
			// 
			// MainForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size(1264, 681);
			this.Controls.Add(this.copyAsButton);
			this.Controls.Add(this.secondRecordListBox);
			this.Controls.Add(this.resultLabel);
			this.Controls.Add(this.progressBar);
			this.Controls.Add(this.helpAndAboutButton);
			this.Controls.Add(this.endMinLabel);
			this.Controls.Add(this.endHourLabel);
			this.Controls.Add(this.endMinComboBox);
			this.Controls.Add(this.endHourComboBox);
			this.Controls.Add(this.timeSpanCheckBox);
			this.Controls.Add(this.exportAsButton);
			this.Controls.Add(this.startMinLabel);
			this.Controls.Add(this.startHourLabel);
			this.Controls.Add(this.mainRecordListBox);
			this.Controls.Add(this.runButton);
			this.Controls.Add(this.startMinComboBox);
			this.Controls.Add(this.startHourComboBox);
			this.Controls.Add(this.datePickMonthCalendar);
			this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.MinimumSize = new System.Drawing.Size(960, 540);
			this.Name = "MainForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "运行日志查询";
			this.Load += new System.EventHandler(this.MainForm_Load);
			this.Shown += new System.EventHandler(this.MainForm_Shown);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MainForm_KeyDown);
			this.copyAsContextMenuStrip.ResumeLayout(false);
			this.exportAsContextMenuStrip.ResumeLayout(false);
			this.allContextMenuStrip.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.MonthCalendar datePickMonthCalendar;
		private System.Windows.Forms.ComboBox startHourComboBox;
		private System.Windows.Forms.ComboBox startMinComboBox;
		private System.Windows.Forms.Button runButton;
		private System.Windows.Forms.ListBox mainRecordListBox;
		private System.Windows.Forms.Label startHourLabel;
		private System.Windows.Forms.Label startMinLabel;
		private System.Windows.Forms.Button exportAsButton;
		private System.Windows.Forms.CheckBox timeSpanCheckBox;
		private System.Windows.Forms.ComboBox endHourComboBox;
		private System.Windows.Forms.ComboBox endMinComboBox;
		private System.Windows.Forms.Label endHourLabel;
		private System.Windows.Forms.Label endMinLabel;
		private System.Windows.Forms.Button helpAndAboutButton;
		private System.Windows.Forms.ProgressBar progressBar;
		private System.Windows.Forms.Label resultLabel;
		private System.Windows.Forms.ListBox secondRecordListBox;
		private System.Windows.Forms.Button copyAsButton;
		private System.ComponentModel.BackgroundWorker runBackgroundWorker;
		private System.ComponentModel.BackgroundWorker copyAllBackgroundWorker;
		private System.Windows.Forms.ContextMenuStrip copyAsContextMenuStrip;
		private System.Windows.Forms.ToolStripMenuItem copySelectedAsStringToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem copyAllAsStringToolStripMenuItem;
		private System.Windows.Forms.ContextMenuStrip exportAsContextMenuStrip;
		private System.Windows.Forms.ToolStripMenuItem exportSelectedAsCsvToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem exportAllAsCsvToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem copySelectedAsTabFormatStringToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem copyAllAsTabFormatStringToolStripMenuItem;
		private System.ComponentModel.BackgroundWorker exportAllBackgroundWorker;
		private System.Windows.Forms.ContextMenuStrip allContextMenuStrip;
		private System.Windows.Forms.ToolStripMenuItem allCopySelectedAsStringToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem allCopyAllAsStringToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem allCopyAllAsTabFormatStringToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem allCopySelectedAsTabFormatStringToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem allExportSelectedAsCsvToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem allExportAllAsCsvToolStripMenuItem;
	}
}
