namespace XmlLogReader
{
    partial class SingleRecordForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SingleRecordForm));
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.voltageLabel = new System.Windows.Forms.Label();
            this.temperatureLabel = new System.Windows.Forms.Label();
            this.currentTextBox = new System.Windows.Forms.TextBox();
            this.voltageTextBox = new System.Windows.Forms.TextBox();
            this.batteryTextBox = new System.Windows.Forms.TextBox();
            this.temperatureTextBox = new System.Windows.Forms.TextBox();
            this.batteryLabel = new System.Windows.Forms.Label();
            this.currentLabel = new System.Windows.Forms.Label();
            this.tabFromatCheckBox = new System.Windows.Forms.CheckBox();
            this.copyButton = new System.Windows.Forms.Button();
            this.tableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.ColumnCount = 3;
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.34481F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.34483F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.31037F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel.Controls.Add(this.voltageLabel, 2, 0);
            this.tableLayoutPanel.Controls.Add(this.temperatureLabel, 1, 0);
            this.tableLayoutPanel.Controls.Add(this.currentTextBox, 2, 3);
            this.tableLayoutPanel.Controls.Add(this.voltageTextBox, 2, 1);
            this.tableLayoutPanel.Controls.Add(this.batteryTextBox, 0, 1);
            this.tableLayoutPanel.Controls.Add(this.temperatureTextBox, 1, 1);
            this.tableLayoutPanel.Controls.Add(this.batteryLabel, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.currentLabel, 2, 2);
            this.tableLayoutPanel.Controls.Add(this.tabFromatCheckBox, 2, 4);
            this.tableLayoutPanel.Controls.Add(this.copyButton, 2, 5);
            this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 6;
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel.Size = new System.Drawing.Size(784, 561);
            this.tableLayoutPanel.TabIndex = 0;
            // 
            // voltageLabel
            // 
            this.voltageLabel.AutoSize = true;
            this.voltageLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.voltageLabel.Location = new System.Drawing.Point(527, 5);
            this.voltageLabel.Margin = new System.Windows.Forms.Padding(5);
            this.voltageLabel.Name = "voltageLabel";
            this.voltageLabel.Size = new System.Drawing.Size(252, 25);
            this.voltageLabel.TabIndex = 5;
            this.voltageLabel.Text = "总电压";
            this.voltageLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // temperatureLabel
            // 
            this.temperatureLabel.AutoSize = true;
            this.temperatureLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.temperatureLabel.Location = new System.Drawing.Point(261, 0);
            this.temperatureLabel.Margin = new System.Windows.Forms.Padding(0);
            this.temperatureLabel.Name = "temperatureLabel";
            this.temperatureLabel.Size = new System.Drawing.Size(261, 35);
            this.temperatureLabel.TabIndex = 3;
            this.temperatureLabel.Text = "温度";
            this.temperatureLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // currentTextBox
            // 
            this.currentTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.currentTextBox.BackColor = System.Drawing.SystemColors.Window;
            this.currentTextBox.Location = new System.Drawing.Point(527, 278);
            this.currentTextBox.Margin = new System.Windows.Forms.Padding(5);
            this.currentTextBox.Multiline = true;
            this.currentTextBox.Name = "currentTextBox";
            this.currentTextBox.ReadOnly = true;
            this.currentTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.currentTextBox.Size = new System.Drawing.Size(252, 193);
            this.currentTextBox.TabIndex = 8;
            // 
            // voltageTextBox
            // 
            this.voltageTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.voltageTextBox.BackColor = System.Drawing.SystemColors.Window;
            this.voltageTextBox.Location = new System.Drawing.Point(527, 40);
            this.voltageTextBox.Margin = new System.Windows.Forms.Padding(5);
            this.voltageTextBox.Multiline = true;
            this.voltageTextBox.Name = "voltageTextBox";
            this.voltageTextBox.ReadOnly = true;
            this.voltageTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.voltageTextBox.Size = new System.Drawing.Size(252, 193);
            this.voltageTextBox.TabIndex = 6;
            // 
            // batteryTextBox
            // 
            this.batteryTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.batteryTextBox.BackColor = System.Drawing.SystemColors.Window;
            this.batteryTextBox.Location = new System.Drawing.Point(5, 40);
            this.batteryTextBox.Margin = new System.Windows.Forms.Padding(5);
            this.batteryTextBox.Multiline = true;
            this.batteryTextBox.Name = "batteryTextBox";
            this.batteryTextBox.ReadOnly = true;
            this.tableLayoutPanel.SetRowSpan(this.batteryTextBox, 5);
            this.batteryTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.batteryTextBox.Size = new System.Drawing.Size(251, 516);
            this.batteryTextBox.TabIndex = 2;
            // 
            // temperatureTextBox
            // 
            this.temperatureTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.temperatureTextBox.BackColor = System.Drawing.SystemColors.Window;
            this.temperatureTextBox.Location = new System.Drawing.Point(266, 40);
            this.temperatureTextBox.Margin = new System.Windows.Forms.Padding(5);
            this.temperatureTextBox.Multiline = true;
            this.temperatureTextBox.Name = "temperatureTextBox";
            this.temperatureTextBox.ReadOnly = true;
            this.tableLayoutPanel.SetRowSpan(this.temperatureTextBox, 5);
            this.temperatureTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.temperatureTextBox.Size = new System.Drawing.Size(251, 516);
            this.temperatureTextBox.TabIndex = 4;
            // 
            // batteryLabel
            // 
            this.batteryLabel.AutoSize = true;
            this.batteryLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.batteryLabel.Location = new System.Drawing.Point(5, 5);
            this.batteryLabel.Margin = new System.Windows.Forms.Padding(5);
            this.batteryLabel.Name = "batteryLabel";
            this.batteryLabel.Size = new System.Drawing.Size(251, 25);
            this.batteryLabel.TabIndex = 1;
            this.batteryLabel.Text = "单体电压";
            this.batteryLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // currentLabel
            // 
            this.currentLabel.AutoSize = true;
            this.currentLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.currentLabel.Location = new System.Drawing.Point(527, 243);
            this.currentLabel.Margin = new System.Windows.Forms.Padding(5);
            this.currentLabel.Name = "currentLabel";
            this.currentLabel.Size = new System.Drawing.Size(252, 25);
            this.currentLabel.TabIndex = 7;
            this.currentLabel.Text = "总电流";
            this.currentLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tabFromatCheckBox
            // 
            this.tabFromatCheckBox.AutoSize = true;
            this.tabFromatCheckBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabFromatCheckBox.Location = new System.Drawing.Point(527, 481);
            this.tabFromatCheckBox.Margin = new System.Windows.Forms.Padding(5);
            this.tabFromatCheckBox.Name = "tabFromatCheckBox";
            this.tabFromatCheckBox.Size = new System.Drawing.Size(252, 25);
            this.tabFromatCheckBox.TabIndex = 9;
            this.tabFromatCheckBox.Text = "表格格式(&T)";
            this.tabFromatCheckBox.UseVisualStyleBackColor = true;
            // 
            // copyButton
            // 
            this.copyButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.copyButton.Location = new System.Drawing.Point(527, 516);
            this.copyButton.Margin = new System.Windows.Forms.Padding(5);
            this.copyButton.Name = "copyButton";
            this.copyButton.Size = new System.Drawing.Size(252, 40);
            this.copyButton.TabIndex = 1;
            this.copyButton.Text = "复制到剪贴板";
            this.copyButton.UseVisualStyleBackColor = true;
            this.copyButton.Click += new System.EventHandler(this.CopyButton_Click);
            // 
            // SingleRecordForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(784, 561);
            this.Controls.Add(this.tableLayoutPanel);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(2);
            this.MinimumSize = new System.Drawing.Size(640, 480);
            this.Name = "SingleRecordForm";
            this.Text = "记录详情";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SingleRecordForm_KeyDown);
            this.tableLayoutPanel.ResumeLayout(false);
            this.tableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        private System.Windows.Forms.Label currentLabel;
        private System.Windows.Forms.Label voltageLabel;
        private System.Windows.Forms.Label temperatureLabel;
        private System.Windows.Forms.TextBox currentTextBox;
        private System.Windows.Forms.TextBox voltageTextBox;
        private System.Windows.Forms.TextBox batteryTextBox;
        private System.Windows.Forms.TextBox temperatureTextBox;
        private System.Windows.Forms.Label batteryLabel;
        private System.Windows.Forms.CheckBox tabFromatCheckBox;
        private System.Windows.Forms.Button copyButton;
    }
}
