namespace IxvaRo
{
    partial class Loader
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Loader));
            this.connectToDesk = new System.Windows.Forms.Button();
            this.deskNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.loaderLabel = new System.Windows.Forms.Label();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.advancedCheckbox = new System.Windows.Forms.CheckBox();
            this.ipBlock0 = new System.Windows.Forms.TextBox();
            this.ipBlock1 = new System.Windows.Forms.TextBox();
            this.ipBlock2 = new System.Windows.Forms.TextBox();
            this.ipBlock3 = new System.Windows.Forms.TextBox();
            this.ipPort = new System.Windows.Forms.TextBox();
            this.portLabel = new System.Windows.Forms.Label();
            this.localCheckBox = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.deskNumericUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // connectToDesk
            // 
            this.connectToDesk.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.connectToDesk.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.connectToDesk.Location = new System.Drawing.Point(45, 170);
            this.connectToDesk.Name = "connectToDesk";
            this.connectToDesk.Size = new System.Drawing.Size(312, 30);
            this.connectToDesk.TabIndex = 5;
            this.connectToDesk.Text = "Connect to Selected Help Desk";
            this.connectToDesk.UseVisualStyleBackColor = true;
            this.connectToDesk.Click += new System.EventHandler(this.connectToDesk_Click);
            // 
            // deskNumericUpDown
            // 
            this.deskNumericUpDown.Font = new System.Drawing.Font("Segoe UI", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.deskNumericUpDown.Location = new System.Drawing.Point(155, 93);
            this.deskNumericUpDown.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.deskNumericUpDown.Name = "deskNumericUpDown";
            this.deskNumericUpDown.Size = new System.Drawing.Size(95, 43);
            this.deskNumericUpDown.TabIndex = 0;
            this.deskNumericUpDown.Tag = "";
            this.deskNumericUpDown.KeyDown += new System.Windows.Forms.KeyEventHandler(this.deskNumericUpDown_KeyDown);
            // 
            // loaderLabel
            // 
            this.loaderLabel.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.loaderLabel.BackColor = System.Drawing.Color.Transparent;
            this.loaderLabel.Font = new System.Drawing.Font("Segoe UI", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.loaderLabel.ForeColor = System.Drawing.Color.Black;
            this.loaderLabel.Location = new System.Drawing.Point(0, 25);
            this.loaderLabel.Name = "loaderLabel";
            this.loaderLabel.Size = new System.Drawing.Size(403, 43);
            this.loaderLabel.TabIndex = 3;
            this.loaderLabel.Text = "Enter Help Desk Number:";
            this.loaderLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // advancedCheckbox
            // 
            this.advancedCheckbox.AutoSize = true;
            this.advancedCheckbox.BackColor = System.Drawing.Color.Transparent;
            this.advancedCheckbox.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.advancedCheckbox.ForeColor = System.Drawing.Color.Black;
            this.advancedCheckbox.Location = new System.Drawing.Point(12, 206);
            this.advancedCheckbox.Name = "advancedCheckbox";
            this.advancedCheckbox.Size = new System.Drawing.Size(187, 21);
            this.advancedCheckbox.TabIndex = 6;
            this.advancedCheckbox.Text = "Use Advanced Connection";
            this.advancedCheckbox.UseVisualStyleBackColor = false;
            this.advancedCheckbox.Visible = false;
            this.advancedCheckbox.CheckedChanged += new System.EventHandler(this.advanced_checkbox_CheckedChanged);
            // 
            // ipBlock0
            // 
            this.ipBlock0.Enabled = false;
            this.ipBlock0.Font = new System.Drawing.Font("Segoe UI", 20.25F, System.Drawing.FontStyle.Bold);
            this.ipBlock0.Location = new System.Drawing.Point(26, 93);
            this.ipBlock0.MaxLength = 3;
            this.ipBlock0.Name = "ipBlock0";
            this.ipBlock0.Size = new System.Drawing.Size(62, 43);
            this.ipBlock0.TabIndex = 0;
            this.ipBlock0.Visible = false;
            this.ipBlock0.TextChanged += new System.EventHandler(this.ipBlock0_TextChanged);
            this.ipBlock0.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.ipBlock0_PreviewKeyDown);
            // 
            // ipBlock1
            // 
            this.ipBlock1.Enabled = false;
            this.ipBlock1.Font = new System.Drawing.Font("Segoe UI", 20.25F, System.Drawing.FontStyle.Bold);
            this.ipBlock1.Location = new System.Drawing.Point(94, 93);
            this.ipBlock1.MaxLength = 3;
            this.ipBlock1.Name = "ipBlock1";
            this.ipBlock1.Size = new System.Drawing.Size(62, 43);
            this.ipBlock1.TabIndex = 1;
            this.ipBlock1.Visible = false;
            this.ipBlock1.TextChanged += new System.EventHandler(this.ipBlock1_TextChanged);
            this.ipBlock1.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.ipBlock1_PreviewKeyDown);
            // 
            // ipBlock2
            // 
            this.ipBlock2.Enabled = false;
            this.ipBlock2.Font = new System.Drawing.Font("Segoe UI", 20.25F, System.Drawing.FontStyle.Bold);
            this.ipBlock2.Location = new System.Drawing.Point(162, 93);
            this.ipBlock2.MaxLength = 3;
            this.ipBlock2.Name = "ipBlock2";
            this.ipBlock2.Size = new System.Drawing.Size(62, 43);
            this.ipBlock2.TabIndex = 2;
            this.ipBlock2.Visible = false;
            this.ipBlock2.TextChanged += new System.EventHandler(this.ipBlock2_TextChanged);
            this.ipBlock2.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.ipBlock2_PreviewKeyDown);
            // 
            // ipBlock3
            // 
            this.ipBlock3.Enabled = false;
            this.ipBlock3.Font = new System.Drawing.Font("Segoe UI", 20.25F, System.Drawing.FontStyle.Bold);
            this.ipBlock3.Location = new System.Drawing.Point(230, 93);
            this.ipBlock3.MaxLength = 3;
            this.ipBlock3.Name = "ipBlock3";
            this.ipBlock3.Size = new System.Drawing.Size(62, 43);
            this.ipBlock3.TabIndex = 3;
            this.ipBlock3.Visible = false;
            this.ipBlock3.TextChanged += new System.EventHandler(this.ipBlock3_TextChanged);
            this.ipBlock3.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.ipBlock3_PreviewKeyDown);
            // 
            // ipPort
            // 
            this.ipPort.Enabled = false;
            this.ipPort.Font = new System.Drawing.Font("Segoe UI", 20.25F, System.Drawing.FontStyle.Bold);
            this.ipPort.Location = new System.Drawing.Point(298, 93);
            this.ipPort.MaxLength = 4;
            this.ipPort.Name = "ipPort";
            this.ipPort.Size = new System.Drawing.Size(78, 43);
            this.ipPort.TabIndex = 4;
            this.ipPort.Visible = false;
            this.ipPort.TextChanged += new System.EventHandler(this.ipPort_TextChanged);
            this.ipPort.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.ipPort_PreviewKeyDown);
            // 
            // portLabel
            // 
            this.portLabel.AutoSize = true;
            this.portLabel.BackColor = System.Drawing.Color.Transparent;
            this.portLabel.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.portLabel.Location = new System.Drawing.Point(295, 73);
            this.portLabel.Name = "portLabel";
            this.portLabel.Size = new System.Drawing.Size(38, 17);
            this.portLabel.TabIndex = 7;
            this.portLabel.Text = "Port:";
            this.portLabel.Visible = false;
            // 
            // localCheckBox
            // 
            this.localCheckBox.AutoSize = true;
            this.localCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.localCheckBox.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.localCheckBox.ForeColor = System.Drawing.Color.Black;
            this.localCheckBox.Location = new System.Drawing.Point(259, 206);
            this.localCheckBox.Name = "localCheckBox";
            this.localCheckBox.Size = new System.Drawing.Size(133, 21);
            this.localCheckBox.TabIndex = 8;
            this.localCheckBox.Text = "Local Connection";
            this.localCheckBox.UseVisualStyleBackColor = false;
            this.localCheckBox.Visible = false;
            this.localCheckBox.CheckedChanged += new System.EventHandler(this.localCheckBox_CheckedChanged);
            // 
            // Loader
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.MediumSeaGreen;
            this.ClientSize = new System.Drawing.Size(404, 241);
            this.Controls.Add(this.localCheckBox);
            this.Controls.Add(this.portLabel);
            this.Controls.Add(this.ipPort);
            this.Controls.Add(this.ipBlock3);
            this.Controls.Add(this.ipBlock2);
            this.Controls.Add(this.ipBlock1);
            this.Controls.Add(this.ipBlock0);
            this.Controls.Add(this.advancedCheckbox);
            this.Controls.Add(this.loaderLabel);
            this.Controls.Add(this.connectToDesk);
            this.Controls.Add(this.deskNumericUpDown);
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "Loader";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "IxvaRo";
            this.TopMost = true;
            ((System.ComponentModel.ISupportInitialize)(this.deskNumericUpDown)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Button connectToDesk;
        private System.Windows.Forms.NumericUpDown deskNumericUpDown;
        private System.Windows.Forms.Label loaderLabel;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.Windows.Forms.CheckBox advancedCheckbox;
        private System.Windows.Forms.TextBox ipBlock0;
        private System.Windows.Forms.TextBox ipBlock1;
        private System.Windows.Forms.TextBox ipBlock2;
        private System.Windows.Forms.TextBox ipBlock3;
        private System.Windows.Forms.TextBox ipPort;
        private System.Windows.Forms.Label portLabel;
        private System.Windows.Forms.CheckBox localCheckBox;
    }
}
