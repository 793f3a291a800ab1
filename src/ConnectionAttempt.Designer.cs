namespace IxvaRo
{
    partial class ConnectionAttempt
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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConnectionAttempt));
            this.connecting_label = new System.Windows.Forms.Label();
            this.cancel = new System.Windows.Forms.Button();
            this.connection_timer = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // connecting_label
            // 
            this.connecting_label.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.connecting_label.Font = new System.Drawing.Font("Segoe UI", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.connecting_label.ForeColor = System.Drawing.Color.Black;
            this.connecting_label.Location = new System.Drawing.Point(12, 1);
            this.connecting_label.Name = "connecting_label";
            this.connecting_label.Size = new System.Drawing.Size(375, 74);
            this.connecting_label.TabIndex = 1;
            this.connecting_label.Text = "Connecting to help desk...";
            this.connecting_label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cancel
            // 
            this.cancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cancel.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cancel.Location = new System.Drawing.Point(158, 88);
            this.cancel.Name = "cancel";
            this.cancel.Size = new System.Drawing.Size(80, 24);
            this.cancel.TabIndex = 2;
            this.cancel.Text = "Cancel";
            this.cancel.UseVisualStyleBackColor = true;
            this.cancel.Click += new System.EventHandler(this.cancel_Click);
            // 
            // connection_timer
            // 
            this.connection_timer.Interval = 500;
            this.connection_timer.Tick += new System.EventHandler(this.connection_timer_Tick);
            // 
            // ConnectionAttempt
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.MediumSeaGreen;
            this.ClientSize = new System.Drawing.Size(399, 131);
            this.ControlBox = false;
            this.Controls.Add(this.connecting_label);
            this.Controls.Add(this.cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ConnectionAttempt";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Connecting...";
            this.TopMost = true;
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Label connecting_label;
        private System.Windows.Forms.Button cancel;
        private System.Windows.Forms.Timer connection_timer;
    }
}
