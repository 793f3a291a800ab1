namespace IxvaRo
{
	partial class DownloadInstall
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DownloadInstall));
			this.file_name = new System.Windows.Forms.Label();
			this.download_progressbar = new System.Windows.Forms.ProgressBar();
			this.restart_or_start = new System.Windows.Forms.Button();
			this.cancel = new System.Windows.Forms.Button();
			this.label_rate = new System.Windows.Forms.Label();
			this.time_remaining = new System.Windows.Forms.Label();
			this.cid = new System.Windows.Forms.Label();
			this.name_update_field = new System.Windows.Forms.NumericUpDown();
			this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
			this.exit = new System.Windows.Forms.Button();
			this.percent = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.name_update_field)).BeginInit();
			this.SuspendLayout();
			// 
			// file_name
			// 
			this.file_name.AutoSize = true;
			this.file_name.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.file_name.ForeColor = System.Drawing.Color.Black;
			this.file_name.Location = new System.Drawing.Point(12, 10);
			this.file_name.Name = "file_name";
			this.file_name.Size = new System.Drawing.Size(98, 17);
			this.file_name.TabIndex = 0;
			this.file_name.Text = "File: VARIABLE";
			// 
			// download_progressbar
			// 
			this.download_progressbar.Location = new System.Drawing.Point(15, 53);
			this.download_progressbar.Maximum = 400;
			this.download_progressbar.Name = "download_progressbar";
			this.download_progressbar.Size = new System.Drawing.Size(305, 25);
			this.download_progressbar.Step = 1;
			this.download_progressbar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
			this.download_progressbar.TabIndex = 3;
			// 
			// restart_or_start
			// 
			this.restart_or_start.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.restart_or_start.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
			this.restart_or_start.Location = new System.Drawing.Point(15, 120);
			this.restart_or_start.Name = "restart_or_start";
			this.restart_or_start.Size = new System.Drawing.Size(80, 24);
			this.restart_or_start.TabIndex = 6;
			this.restart_or_start.Text = "Restart";
			this.restart_or_start.UseVisualStyleBackColor = true;
			this.restart_or_start.Click += new System.EventHandler(this.restart_or_start_Click);
			// 
			// cancel
			// 
			this.cancel.Enabled = false;
			this.cancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cancel.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
			this.cancel.Location = new System.Drawing.Point(128, 120);
			this.cancel.Name = "cancel";
			this.cancel.Size = new System.Drawing.Size(80, 24);
			this.cancel.TabIndex = 7;
			this.cancel.Text = "Cancel";
			this.cancel.UseVisualStyleBackColor = true;
			this.cancel.Click += new System.EventHandler(this.cancel_Click);
			// 
			// label_rate
			// 
			this.label_rate.AutoSize = true;
			this.label_rate.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label_rate.ForeColor = System.Drawing.Color.Black;
			this.label_rate.Location = new System.Drawing.Point(12, 80);
			this.label_rate.Name = "label_rate";
			this.label_rate.Size = new System.Drawing.Size(64, 17);
			this.label_rate.TabIndex = 1;
			this.label_rate.Text = "0.00 kb/s";
			// 
			// time_remaining
			// 
			this.time_remaining.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.time_remaining.ForeColor = System.Drawing.Color.Black;
			this.time_remaining.Location = new System.Drawing.Point(178, 80);
			this.time_remaining.Name = "time_remaining";
			this.time_remaining.Size = new System.Drawing.Size(142, 17);
			this.time_remaining.TabIndex = 2;
			this.time_remaining.Text = "00::00::00 Remaining";
			this.time_remaining.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// cid
			// 
			this.cid.AutoSize = true;
			this.cid.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cid.ForeColor = System.Drawing.Color.Black;
			this.cid.Location = new System.Drawing.Point(188, 10);
			this.cid.Name = "cid";
			this.cid.Size = new System.Drawing.Size(34, 17);
			this.cid.TabIndex = 4;
			this.cid.Text = "CID:";
			this.cid.Visible = false;
			// 
			// name_update_field
			// 
			this.name_update_field.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.name_update_field.Location = new System.Drawing.Point(225, 8);
			this.name_update_field.Maximum = new decimal(new int[] {
			100000,
			0,
			0,
			0});
			this.name_update_field.Name = "name_update_field";
			this.name_update_field.ReadOnly = true;
			this.name_update_field.Size = new System.Drawing.Size(95, 25);
			this.name_update_field.TabIndex = 5;
			this.name_update_field.Visible = false;
			// 
			// exit
			// 
			this.exit.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.exit.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.exit.Location = new System.Drawing.Point(240, 120);
			this.exit.Name = "exit";
			this.exit.Size = new System.Drawing.Size(80, 24);
			this.exit.TabIndex = 8;
			this.exit.Text = "Exit";
			this.exit.UseVisualStyleBackColor = true;
			this.exit.Click += new System.EventHandler(this.exit_Click);
			// 
			// percent
			// 
			this.percent.AutoSize = true;
			this.percent.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.percent.Location = new System.Drawing.Point(12, 35);
			this.percent.Name = "percent";
			this.percent.Size = new System.Drawing.Size(24, 15);
			this.percent.TabIndex = 9;
			this.percent.Text = "0%";
			// 
			// DownloadInstall
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.MediumSeaGreen;
			this.ClientSize = new System.Drawing.Size(334, 166);
			this.Controls.Add(this.percent);
			this.Controls.Add(this.exit);
			this.Controls.Add(this.name_update_field);
			this.Controls.Add(this.cid);
			this.Controls.Add(this.time_remaining);
			this.Controls.Add(this.label_rate);
			this.Controls.Add(this.cancel);
			this.Controls.Add(this.restart_or_start);
			this.Controls.Add(this.download_progressbar);
			this.Controls.Add(this.file_name);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "DownloadInstall";
			this.Text = "Downloading...";
			((System.ComponentModel.ISupportInitialize)(this.name_update_field)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.Label file_name;
		private System.Windows.Forms.ProgressBar download_progressbar;
		private System.Windows.Forms.Button restart_or_start;
		private System.Windows.Forms.Button cancel;
		private System.Windows.Forms.Label label_rate;
		private System.Windows.Forms.Label time_remaining;
		private System.Windows.Forms.Label cid;
		private System.Windows.Forms.NumericUpDown name_update_field;
		private System.ComponentModel.BackgroundWorker backgroundWorker1;
		private System.Windows.Forms.Button exit;
		private System.Windows.Forms.Label percent;
	}
}
