namespace XmlLogReader {
	partial class HelpAndAboutForm {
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
			this.helpTextBox = new System.Windows.Forms.TextBox();
			this.logoPictureBox = new System.Windows.Forms.PictureBox();
			this.aboutLabel = new System.Windows.Forms.Label();
			this.editConfigButton = new System.Windows.Forms.Button();
			this.closeButton = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.logoPictureBox)).BeginInit();
			this.SuspendLayout();
			// 
			// helpTextBox
			// 
			this.helpTextBox.Location = new System.Drawing.Point(20, 20);
			this.helpTextBox.Multiline = true;
			this.helpTextBox.Name = "helpTextBox";
			this.helpTextBox.ReadOnly = true;
			this.helpTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.helpTextBox.Size = new System.Drawing.Size(600, 330);
			this.helpTextBox.TabIndex = 0;
			this.helpTextBox.TabStop = false;
			// 
			// logoPictureBox
			// 
			this.logoPictureBox.Image = global::XmlLogReader.Properties.Resources._1555;
			this.logoPictureBox.Location = new System.Drawing.Point(20, 370);
			this.logoPictureBox.Name = "logoPictureBox";
			this.logoPictureBox.Size = new System.Drawing.Size(64, 64);
			this.logoPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.logoPictureBox.TabIndex = 1;
			this.logoPictureBox.TabStop = false;
			// 
			// aboutLabel
			// 
			this.aboutLabel.Location = new System.Drawing.Point(100, 370);
			this.aboutLabel.Name = "aboutLabel";
			this.aboutLabel.Size = new System.Drawing.Size(520, 64);
			this.aboutLabel.TabIndex = 2;
			// 
			// editConfigButton
			// 
			this.editConfigButton.Location = new System.Drawing.Point(20, 450);
			this.editConfigButton.Name = "editConfigButton";
			this.editConfigButton.Size = new System.Drawing.Size(200, 40);
			this.editConfigButton.TabIndex = 3;
			this.editConfigButton.Text = "更改日志文件夹...";
			this.editConfigButton.UseVisualStyleBackColor = true;
			this.editConfigButton.Click += new System.EventHandler(this.EditConfigButton_Click);
			// 
			// closeButton
			// 
			this.closeButton.Location = new System.Drawing.Point(520, 450);
			this.closeButton.Name = "closeButton";
			this.closeButton.Size = new System.Drawing.Size(100, 40);
			this.closeButton.TabIndex = 4;
			this.closeButton.Text = "关闭";
			this.closeButton.UseVisualStyleBackColor = true;
			this.closeButton.Click += new System.EventHandler(this.CloseButton_Click);
			// 
			// HelpAndAboutForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.CancelButton = this.closeButton;
			this.ClientSize = new System.Drawing.Size(640, 510);
			this.Controls.Add(this.closeButton);
			this.Controls.Add(this.editConfigButton);
			this.Controls.Add(this.aboutLabel);
			this.Controls.Add(this.logoPictureBox);
			this.Controls.Add(this.helpTextBox);
			this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "HelpAndAboutForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "帮助和设置";
			((System.ComponentModel.ISupportInitialize)(this.logoPictureBox)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.TextBox helpTextBox;
		private System.Windows.Forms.PictureBox logoPictureBox;
		private System.Windows.Forms.Label aboutLabel;
		private System.Windows.Forms.Button editConfigButton;
		private System.Windows.Forms.Button closeButton;
	}
}
